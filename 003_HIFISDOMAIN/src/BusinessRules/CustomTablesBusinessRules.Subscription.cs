using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.DOMAIN.Classes;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class CustomTablesBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Subscribe the "toOrgID" to all the Custom Tables subscribed to by the "fromOrgID"
        /// </summary>
        /// <param name="fromOrgID">Organization ID to use as the source for subscriptions</param>
        /// <param name="toOrgID">Organization ID to give subscriptions to</param>
        /// <param name="authentication">Basic authentication information for the user making the changes</param>
        /// <returns>List of errors that occurred, or not errors if there was success</returns>
        internal WCFValidationResult SubscribeToCustomTables(int fromOrgID, int toOrgID, Authentication authentication)
        {
            // Starts as a success. Only the catch below replaces it with error details.
            WCFValidationResult retVal = new WCFValidationResult(true);   //Add Resulting messages to this
            List<HIFIS_CustomTables> customTables;
            try
            {
                //Get all the tables the "fromOrgID" is subscribed to and active
                customTables = drCustomTables.Get(t => t.ActiveYN.ToUpper().Equals("Y") && t.HIFIS_Org_CustomTables.Any(sp => sp.OrganizationID == fromOrgID)).ToList();

                // Supplies the user ID stamped on every table that gains the new subscription.
                UserProfile userVitals = HIFISUserCache.GetUserVitals(authentication);

                //For each table...
                foreach (HIFIS_CustomTables table in customTables)
                {
                    //...get the WCF representation...
                    CustomTable wcfTable = CustomTablesMapper.ToWCF(table, authentication);
                    //...and the selected SPs...
                    wcfTable.SelectedSPs = drOrgCustomTables.Get(ctable => ctable.CustomTableID == wcfTable.CustomTableID).Select(ctable => ctable.OrganizationID).ToList();
                    //...if the "toOrgID" is not subscribed...
                    if (!wcfTable.SelectedSPs.Any(spOrgID => spOrgID == toOrgID))
                    {
                        //...add the SP to it, update the DB...
                        wcfTable.SelectedSPs.Add(toOrgID);
                        // Audit fields change only on tables where toOrgID was actually added.
                        // Tables it already had are still passed to
                        // UpdateProvidersForCustomTableEdit.
                        table.LastUpdatedBy = userVitals.UserID;
                        table.LastUpdatedDate = DateTime.Now;
                        drCustomTables.Update(table);
                    }
                    //...and update the providers - present with notification that changes are present
                    UpdateProvidersForCustomTableEdit(wcfTable, authentication);
                }
                // Saved once after the loop. An exception on any table skips this call, so this
                // method saves none of the table updates.
                UnitOfWork.SaveChanges();

                retVal.ValidationResultCode = ValidationResultCode.Successful;
            }
            catch (Exception x)
            {
                // Exceptions are reported through retVal rather than rethrown, so callers must
                // check the result code.
                Helper.FormatErrorMessageValidationResults(ref retVal, x);
            }

            return retVal;
        }
    }
}
