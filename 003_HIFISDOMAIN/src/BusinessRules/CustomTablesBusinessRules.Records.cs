/*
 * Creates, replaces and deletes custom table records and their field values through repositories
 * that share one unit of work, and commits each operation with a single SaveChanges call. Insert
 * and update first pass the record to the data object validator. On any exception during
 * persistence, all three operations put the error into the returned validation result instead of
 * throwing. An update deletes all of a record's field data rows and rebuilds them from the
 * incoming record data, replacing attachments and multi-select choices along the way. A private
 * helper reconciles which organizations a custom table is linked to, and a public query lists
 * module types that are both active and open to custom tables.
 */
namespace HIFIS.DOMAIN.BusinessRules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using HIFIS.CONTRACTS.WCFContracts.DataContracts;
    using HIFIS.DATA.EntityDataModel;
    using HIFIS.DATA.Repositories;

    using Mappers;
    using Classes;

    /// <summary>
    /// Business Rules dealing with Custom Tables in HIFIS
    /// </summary>
    internal partial class CustomTablesBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Inserts a CustomTableRecord object into the database
        /// </summary>
        /// <param name="wcf">Custom Table Record Object</param>
        /// <param name="authentication">Authentication object created for current user</param>
        /// <returns>WCFValidationResponse object with information on successful save or on errors encountered</returns>
        internal WCFValidationResult InsertCustomTableRecord(CustomTableRecord wcf, Authentication authentication)
        {
            // The result starts unsuccessful and is passed by reference so the validator can
            // record errors on it; if validation fails, it is returned at the end without touching
            // the database.
            var result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                try
                {
                    //EF insert
                    var ef = CustomTablesMapper.ToEF(wcf, authentication);
                    var drCustomLink = new DataRepository<HIFIS_CustomLinks>(this.UnitOfWork);
                    drCustomLink.Add(ef);
                    this.UnitOfWork.SaveChanges();
                    // CustomLinkID is read only after SaveChanges, so a key generated by the store
                    // is already on the entity.
                    result.ObjectID = ef.CustomLinkID;
                    return result;
                }
                catch (Exception ex)
                {
                    // Exceptions are folded into the result rather than rethrown, so callers must
                    // inspect the result to detect failure.
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Updates an existing Custom Table Record's field values
        /// </summary>
        /// <param name="wcf">Custom Table Record Object</param>
        /// <param name="authentication">Authentication object created for current user</param>
        /// <returns>WCFValidationResponse object with information on successful save or on errors encountered</returns>
        internal WCFValidationResult UpdateCustomTableRecord(CustomTableRecord wcf, Authentication authentication)
        {
            var result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                try
                {
                    var drCustomDataDropDownSelected = new DataRepository<HIFIS_CustomDataDropDownSelected>(UnitOfWork);

                    // Every existing field data row for this link is removed before the rows are
                    // re-added, which makes the update a full replacement: if the record had three
                    // fields and RecordData carries two, only two rows remain after saving.
                    drCustomData.RemoveAll(cd => cd.CustomLinkID == wcf.CustomTableLinkID);

                    foreach (var recData in wcf.RecordData)
                    {
                        HIFIS_CustomData insert = new HIFIS_CustomData();
                        insert.CustomFieldID = recData.CustomTableFieldID;
                        // Each rebuilt row takes its field, data and link IDs from the incoming
                        // field data rather than from the removed rows.
                        insert.CustomDataID = recData.CustomTableFieldDataID;
                        insert.CustomLinkID = recData.CustomTableLinkID;

                        // A new attachment removes the previously linked document, if there is
                        // one, and attaches a freshly mapped document. Without a new attachment,
                        // the existing DocumentID is copied so the current document stays linked.
                        if (recData.AttachmentValue != null)
                        {
                            if (recData.DocumentID.HasValue)
                            {
                                DataRepository<HIFIS_Documents> drDocuments = new DataRepository<HIFIS_Documents>(UnitOfWork);
                                drDocuments.Remove(recData.DocumentID);
                            }
                            insert.HIFIS_Documents = CustomTablesMapper.ToEF(recData.AttachmentValue);
                        } else
                        {
                            insert.DocumentID = recData.DocumentID;
                        }
                        insert.BooleanValue = recData.BooleanValue;
                        insert.TextValue = recData.TextValue;
                        insert.NumericValue = recData.NumericValue;
                        insert.DecimalValue = recData.DecimalValue;
                        insert.DateValue = recData.DateValue;
                        insert.TimeValue = recData.TimeValue;
                        // Each selected lookup ID becomes one selection row tied to this field
                        // data ID. For example, {4, 7} yields two rows with CustomLookUpID 4 and
                        // 7, while a null list leaves the collection null.
                        insert.HIFIS_CustomDataDropDownSelected = recData.MultiSelectValue == null ? null : recData.MultiSelectValue.Select(m => new HIFIS_CustomDataDropDownSelected
                                                                                                                                    {
                                                                                                                                        CustomLookUpID = m,
                                                                                                                                        CustomDataID = recData.CustomTableFieldDataID
                                                                                                                                    }).ToList();
                        BaseTableMapper.ToEF(insert, recData, authentication);
                        drCustomData.Add(insert);
                    }
                    // One SaveChanges commits the removals, document changes and inserts together.
                    this.UnitOfWork.SaveChanges();
                    // The link row itself is not modified, so the incoming link ID is reported as
                    // the saved object.
                    result.ObjectID = wcf.CustomTableLinkID;
                    return result;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                    return result;
                }
            }
            return result;
        }
        /// <summary>
        /// Deletes a Custom Table Record, and all attached Data Fields
        /// </summary>
        /// <param name="linkID">Primary Key for the Custom Table Record</param>
        /// <param name="authentication">Authentication object created for current user</param>
        /// <returns>WCFValidationResponse object with information on successful save or on errors encountered</returns>
        internal WCFValidationResult DeleteCustomTableRecord(int linkID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                var drCustomLink = new DataRepository<HIFIS_CustomLinks>(this.UnitOfWork);
                var drDocumentDelete = new DataRepository<HIFIS_Documents>(UnitOfWork);

                // Documents are found through their field data rows, so this removal is queued
                // before those rows are removed on the next line. All three removals are committed
                // by the single SaveChanges.
                drDocumentDelete.RemoveAll(dd => dd.HIFIS_CustomData.Any(cd => cd.CustomLinkID == linkID));
                drCustomData.RemoveAll(cd => cd.CustomLinkID == linkID);
                drCustomLink.Remove(linkID);
                this.UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }
        private void UpdateProvidersForCustomTableEdit(CustomTable wcf, Authentication authentication)
        {
            // Organizations linked to the table but no longer selected are passed through
            // HasRightsTo with the user's current right, and only the organizations it returns are
            // unlinked.
            var setToRemove = new List<int>(drOrgCustomTables.Get(x => x.CustomTableID == wcf.CustomTableID && !wcf.SelectedSPs.Contains(x.OrganizationID)).Select(y => y.OrganizationID).ToList().HasRightsTo(authentication.CurrentRightID, authentication));
            drOrgCustomTables.RemoveAll(x => x.CustomTableID == wcf.CustomTableID && setToRemove.Contains(x.OrganizationID));

            // Only selected organizations not already linked are added. For example, with links
            // {1, 2, 3} and selection {2, 4}, organizations 1 and 3 are removed if permitted and 4
            // is added. Nothing is saved here; the shared unit of work must be saved later.
            var originalSetofOrgs = drOrgCustomTables.Get(x => x.CustomTableID == wcf.CustomTableID).Select(b => b.OrganizationID).ToList();
            foreach (var selSP in wcf.SelectedSPs.Except(originalSetofOrgs))
            {
                drOrgCustomTables.Add(new HIFIS_Org_CustomTables() { OrganizationID = selSP, CustomTableID = wcf.CustomTableID });
            }
        }

        /// <summary>
        /// Get a List of ListItem containing the different module types - used for Custom Report Setup
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public List<ListItem> GetModuleTypesList(Authentication authentication)
        {
            // Both flags must equal "Y" exactly; any other value excludes the module type.
            var typeList = drModuleTypes.Get(f => f.ActiveYN.Equals("Y") && f.CustomTableAllowedYN.Equals("Y")).ToList();
            var results = new List<ListItem>();

            // Each module type is mapped with the caller's authentication before being returned as
            // a list item.
            results.AddRange(typeList.Select(ef => ef.ToWCF(authentication)));

            return results;
        }
    }
}
