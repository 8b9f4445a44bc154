using System;
using System.Data.Entity;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.UnitsOfWork;

using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Lookup values live in the tables registered in HIFIS_LookupTables. Each table has a
    /// companion "&lt;TableName&gt;_SP" table with one row per subscribed organization (LookupID,
    /// OrgID, Sequence). These methods use their own HIFISEntities contexts and direct SQL, so
    /// their writes do not wait for UnitOfWork.SaveChanges.
    /// </summary>
    internal class LookupTablesBusinessRules : BaseBusinessRules
    {
        //DESCRIPTION:      Constructor for LookupTablesBusinessRules
        //                  Calls base constructor, so that it can assign correct UnitOfWork to this class

        internal LookupTablesBusinessRules(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        internal List<LookupTable> GetLookupTablesList()
        {
            HIFISEntities context = new HIFISEntities();
            // Only tables with ExcludeYN 'N' are listed.
            var result = from lookupTables in context.Database.SqlQuery<LookupTable>(@"SELECT LookupTablesID, KeyNameE, KeyNameF, ModuleUsedIn FROM HIFIS_LookupTables WHERE ExcludeYN='N'")
                         select lookupTables;
            return result.ToList();
        }

        //DESCRIPTION:      Returns a specific lookup table

        internal LookupTable GetLookupTable(int lookupTablesID, bool excludeUnsubscribed, Authentication authentication, int? orgID = null)
        {

            LookupTable lookuptable;


            try
            {
                HIFISEntities context = new HIFISEntities();

                // Left Outer Join Will return lookups subscribed and unsubscribed.

                DataRepository<HIFIS_LookupTables> lookupRepository = new DataRepository<HIFIS_LookupTables>(this.UnitOfWork);
                IQueryable<HIFIS_LookupTables> lookupresults = lookupRepository.Get(lt => lt.LookupTablesID == lookupTablesID);

                // Any failure, including an unregistered lookupTablesID, makes the method return
                // null.
                lookuptable = LookupTablesMapper.ToWCF(lookupresults.FirstOrDefault());

                // orgID defaults to the caller's current organization. Values with no _SP row for
                // that organization come back with a null OrgID, which is what excludeUnsubscribed
                // tests.
                String sqlString = string.Format("SELECT a.*, b.* FROM {0} a LEFT OUTER JOIN {1} b ON a.ID=b.LookupID AND b.OrgID={2}", lookuptable.TableName, lookuptable.TableName + "_SP", orgID ?? authentication.CurrentOrgID);


                lookuptable.Lookups = context.Database.SqlQuery<GenericTableLookUp>(sqlString).ToList();

                if (excludeUnsubscribed)
                    lookuptable.Lookups = lookuptable.Lookups.Where(l => l.OrgID != null).ToList(); ;


                // In LINQ to Objects a null Sequence sorts before every numbered one.
                lookuptable.Lookups = lookuptable.Lookups.OrderBy(l => l.Sequence).ToList();


                // ADD ROLL UP NAME FOR EACH ROLL UP ID
                foreach (GenericTableLookUp lookup in lookuptable.Lookups)
                    if (lookup.RollUpID != null)
                        lookup.RollUpName = context.Database.SqlQuery<String>("SELECT " + (BaseTableMapper.isEnglish(authentication) ? "NameE" : "NameF") + " FROM " + lookuptable.TableName + " WHERE ID = " + lookup.RollUpID.Value.ToString()).FirstOrDefault();

                return lookuptable;
            }
            catch
            {
                return null;
            }

        }



        //DESCRIPTION:      Returns all values for a specific lookup table

        internal List<GenericTableLookUp> GetLookupTableValues(string tableName, bool includeInactive)
        {
            HIFISEntities context = new HIFISEntities();

            // only table names registered as lookup tables are queried
            HIFIS_LookupTables lookupTableRecord = context.HIFIS_LookupTables.Where(lt => lt.TableName.Equals(tableName)).FirstOrDefault();
            tableName = lookupTableRecord.TableName;

            // make sure to return "stratum" with the select *
            List<GenericTableLookUp> genericTableLookUps = context.Database.SqlQuery<GenericTableLookUp>($"SELECT * FROM {tableName}{(includeInactive ? "" : " WHERE ActiveYN = 'Y'")}").ToList();

            // Subscriber lists are filled only for tables with ExcludeYN 'N'.
            if (lookupTableRecord.ExcludeYN.Equals("N"))
                foreach (GenericTableLookUp lookup in genericTableLookUps)
                    lookup.SubscribedOrgs = context.Database.SqlQuery<OrgLookupDetails>($"SELECT OrgID, Sequence FROM {tableName}_SP WHERE LookupID = " + lookup.ID.ToString()).ToList();

            return genericTableLookUps;
        }


        //DESCRIPTION:      Returns the ID of the lookup table with the given table name

        internal int GetLookupTablesID(string tableName)
        {
            HIFISEntities context = new HIFISEntities();

            // First throws if the table name is not registered.
            return context.HIFIS_LookupTables.Where(lt => lt.TableName.Equals(tableName)).First().LookupTablesID;
        }


        //DESCRIPTION:      Gets a list of strings that contain table names for all strat specific tables


        internal List<String> GetExludedTables()
        {
            HIFISEntities context = new HIFISEntities();

            return context.HIFIS_LookupTables.Where(lt => lt.ExcludeYN.Equals("Y")).Select(lt => lt.TableName).ToList();
        }



        //DESCRIPTION:      Created order by sequence after all values have been subscribed to or unsubscribed from

        private void ReOrderSequence(int lookupTableID, int OrgID, Authentication authentication)
        {
            try
            {
                LookupTable lookup = GetLookupTable(lookupTableID, true, authentication, OrgID);

                if (lookup.Lookups.Any(l => l.Sequence != null)) // if at least one of the subscribed values has a sequence in the existing order
                {


                    foreach (GenericTableLookUp order in lookup.Lookups.Where(l => l.Sequence == null))
                    {
                        // current maximum sequence for subscribed values
                        order.Sequence = lookup.Lookups.Max(l => l.Sequence);
                        // new current max
                        order.Sequence++;
                    
                    }

                    // update the order of all the lookup values
                    UpdateLookupTableOrder(lookup, OrgID, authentication);
                }

            }
            catch
            {

            }
        }


        //DESCRIPTION:      Updates sequence for any values currently subscribed to based on their order in the given list
        //                  UI MUST SEND ORDERED LIST

        internal WCFValidationResult UpdateLookupTableOrder(LookupTable lookupTable, int OrgID, Authentication authentication)
        {
            WCFValidationResult returnValue = new WCFValidationResult(false);


            try
            {
                HIFISEntities context = new HIFISEntities();

                string tableName = GetLookupTableName(context, lookupTable.LookupTablesID) + "_SP";

                // The list is re-sorted by Sequence and then numbered 1..n, which closes gaps.
                // Example: sequences 5, 10, 12 become 1, 2, 3. Only one organization's rows
                // change.
                lookupTable.Lookups = lookupTable.Lookups.OrderBy(l => l.Sequence).ToList();

                for (int i = 0; i < lookupTable.Lookups.Count(); i++)
                    context.Database.ExecuteSqlCommand("UPDATE " + tableName + " SET Sequence = " + (i + 1).ToString() + " WHERE LookupID = " + lookupTable.Lookups[i].ID + " AND OrgID=" + OrgID.ToString());


            }
            catch (Exception ex)
            {


                Helper.FormatErrorMessageValidationResults(ref returnValue, ex);
            }


            return returnValue;
        }


        //DESCRIPTION:      Updates subscription flags

        internal WCFValidationResult SubscribeToLookup(int lookupTableID, Int16 lookupID, Boolean subscribe, int OrgID, Authentication authentication)
        {
            WCFValidationResult returnValue = new WCFValidationResult(false);

            try
            {
                HIFISEntities context = new HIFISEntities();

                string tableName = GetLookupTableName(context, lookupTableID) + "_SP";

                if (subscribe)
                {
                    if (context.Database.SqlQuery<int>("SELECT COUNT(*) FROM " + tableName + " WHERE LookupID = " + lookupID + " AND OrgID = " + OrgID).FirstOrDefault() <= 0)
                        context.Database.ExecuteSqlCommand("INSERT INTO " + tableName + " (LookupID, OrgID) VALUES (@p0, @p1)", lookupID, OrgID);
                }
                else
                {
                    context.Database.ExecuteSqlCommand("DELETE FROM " + tableName + " WHERE LookupID = @p0 AND OrgID = @p1", lookupID, OrgID);
                }

                // Runs after both subscribing and unsubscribing, so a removed value's gap is
                // closed as well.
                ReOrderSequence(lookupTableID, OrgID, authentication);
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref returnValue, ex);
            }


            return returnValue;
        }

        //DESCRIPTION:      Returns a single value from the lookup table with the supplied ID

        internal GenericTableLookUp GetLookoutValue(int lookupTablesID, Int16 lookupID, Authentication authentication)
        {
            HIFISEntities context = new HIFISEntities();

            string tableName = GetLookupTableName(context, lookupTablesID);

            GenericTableLookUp returnvalue = context.Database.SqlQuery<GenericTableLookUp>("SELECT * FROM " + tableName + " WHERE ID = '" + lookupID + "'").FirstOrDefault();

            return returnvalue;
        }

        //DESCRIPTION:      Inserts a value into the table given an ID of BIT that drives the lookup tables

        internal WCFValidationResult InsertLookupTableValue(int lookupTablesID, GenericTableLookUp lookup, Boolean subscribe, Authentication authentication)
        {
            WCFValidationResult returnValue = new WCFValidationResult(false);

            try
            {
                HIFISEntities context = new HIFISEntities();

                string tableName = GetLookupTableName(context, lookupTablesID);

                // The new value is active and owned by the current organization. SCOPE_IDENTITY
                // returns a numeric value, so it is read as decimal and then narrowed to the Int16
                // that lookup IDs use in this class.
                decimal ID = context.Database.SqlQuery<decimal>($"INSERT INTO {tableName} (NameE, NameF, Stratum, RollUpID, OwnerOrgID, ActiveYN) VALUES (@p0,@p1,@p2,@p3,@p4,'Y'); SELECT SCOPE_IDENTITY();", lookup.NameE, lookup.NameF, lookup.Stratum, lookup.RollUpID, authentication.CurrentOrgID).FirstOrDefault();


   
                UpdateCustomFields(context, lookupTablesID, lookup, (Int16)ID, authentication);

                // The current organization is subscribed before the reorder, so the new value gets
                // the next sequence.
                if (subscribe) SubscribeToLookup(lookupTablesID, (Int16)ID, subscribe, authentication.CurrentOrgID, authentication);

                ReOrderSequence(lookupTablesID, authentication.CurrentOrgID, authentication);


                // SelectedSPs must not be null. Each listed organization is subscribed separately,
                // and each call reorders only that organization.
                if (lookup.SelectedSPs.Count > 0) // if a list of OrgIDs is provided to subscribe to
                {
                    foreach (Int32 CurSPId in lookup.SelectedSPs)
                    {
                        SubscribeToLookup(lookupTablesID, (Int16)ID, true, CurSPId, authentication);
                    }

                }
            }
            catch (Exception ex)
            {                
                Helper.FormatErrorMessageValidationResults(ref returnValue, ex);
            }


            return returnValue;
        }


        //DESCRIPTION:      Updates a lookup table value. Multiple fields are updated with a single SQL statement
        //                  rather than through repository objects.

        internal WCFValidationResult UpdateLookupTableValue(int lookupTablesID, GenericTableLookUp lookup, Authentication authentication)
        {
            WCFValidationResult returnValue = new WCFValidationResult(false);

            try
            {
                HIFISEntities context = new HIFISEntities();

                string tableName = GetLookupTableName(context, lookupTablesID);


                // Updating multiple fields in the lookup table.
                context.Database.ExecuteSqlCommand("UPDATE " + tableName + " SET NameE=@p0, NameF=@p1, Stratum=@p2, RollUpID=@p3 WHERE ID=@p4 AND (OwnerOrgID is NULL OR OwnerOrgID=@p5);", lookup.NameE, lookup.NameF, lookup.Stratum, lookup.RollUpID, lookup.ID, authentication.CurrentOrgID);



                UpdateCustomFields(context, lookupTablesID, lookup, lookup.ID, authentication);

                ReOrderSequence(lookupTablesID, authentication.CurrentOrgID, authentication);

            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref returnValue, ex);
            }


            return returnValue;
        }

        //DESCRIPTION:      Updates the list of service providers subscribed to a lookup value. 
        //                  For use by Lookup Table Admin to subscribe orgs on behalf of the service provider itself

        internal WCFValidationResult UpdateSubscriptions(int lookupTablesID, GenericTableLookUp lookup, Boolean subscribe, Authentication authentication)
        {
            WCFValidationResult returnValue = new WCFValidationResult(false);

            try
            {
                SubscribeToLookup(lookupTablesID, lookup.ID, subscribe, authentication.CurrentOrgID, authentication);

                // The current organization is left out of this list so that SelectedSPs alone does
                // not unsubscribe it.
                List<Int32> currentlySubscribedOrgIDs = GetLookupValueSubscribedOrgIDs(lookupTablesID, lookup.ID, authentication).Where(id => id != authentication.CurrentOrgID).ToList();

                // subscribe selected OrgIDs
                // unsubscribe unselected OrgIDs

                // unsubscribing
                foreach (Int32 orgID in currentlySubscribedOrgIDs.Where(orgID => !lookup.SelectedSPs.Contains(orgID)).ToList())
                {
                    SubscribeToLookup(lookupTablesID, lookup.ID, false, orgID, authentication);
                }

                // subscribing
                List<Int32> orgsToSubscribe = lookup.SelectedSPs.Where(orgID => !currentlySubscribedOrgIDs.Contains(orgID)).ToList();

                if (orgsToSubscribe.Count > 0)
                {
                    foreach (Int32 orgID in orgsToSubscribe)
                    {
                        SubscribeToLookup(lookupTablesID, lookup.ID, true, orgID, authentication);
                    }
                }



                ReOrderSequence(lookupTablesID, authentication.CurrentOrgID, authentication);


            }
            catch (Exception ex)
            {


                Helper.FormatErrorMessageValidationResults(ref returnValue, ex);
            }


            return returnValue;
        }

        //DESCRIPTION:      Toggles the placeableYN field in HIFIS_HouseTypes to control whether clients can be placed here


        internal WCFValidationResult TogglePlaceableFlag(int lookupTableID, Int16 lookupID, String placeableYN, Authentication authentication)
        {
            WCFValidationResult returnValue = new WCFValidationResult(false);

            try
            {
                // Only userID 1 may change the flag. Anyone else gets ValidationResultCode.Unknown
                // and nothing is updated.
                if (authentication.userID == 1)
                {
                    HIFISEntities context = new HIFISEntities();
                    context.Database.ExecuteSqlCommand("UPDATE HIFIS_HouseTypes SET placeableYN=@p0 WHERE ID=@p1;", placeableYN, lookupID);
                }
                else
                    returnValue.ValidationResultCode = ValidationResultCode.Unknown;
                


            }
            catch (Exception ex)
            {


                Helper.FormatErrorMessageValidationResults(ref returnValue, ex);
            }


            return returnValue;
        }


        //DESCRIPTION:      Activates or deactivates a lookup table value (lookup values are deactivated, not deleted)

        internal WCFValidationResult SetLookupTableValueActive(int lookupTablesID, Int16 lookupID, Boolean active, Authentication authentication)
        {
            WCFValidationResult returnValue = new WCFValidationResult(false);

            try
            {
                HIFISEntities context = new HIFISEntities();

                string tableName = GetLookupTableName(context, lookupTablesID);

                // Values are deactivated, never deleted. The same owner rule as
                // UpdateLookupTableValue applies.
                context.Database.ExecuteSqlCommand("UPDATE " + tableName + " SET ActiveYN=@p0 WHERE ID=@p1 AND (OwnerOrgID is NULL OR OwnerOrgID=@p2);", active ? "Y" : "N", lookupID, authentication.CurrentOrgID);
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref returnValue, ex);
            }


            return returnValue;
        }


        //DESCRIPTION:      Gets a list of OrgIDs that subscribe to a lookup value

        internal List<Int32> GetLookupValueSubscribedOrgIDs(int lookupTablesID, Int16 lookupID, Authentication authentication)
        {
            HIFISEntities context = new HIFISEntities();

            string tableName = GetLookupTableName(context, lookupTablesID) + "_SP";


            // table shuold be populated with correct info by insert and update table values
            // OrgID should always be that of the service provider entering the value

            return context.Database.SqlQuery<Int32>("SELECT OrgID FROM " + tableName + " WHERE LookupID = '" + lookupID + "'").ToList();

        }

        //DESCRIPTION:      replaces the subscriptions of a service provider with those of another 
        //                  currently only accepts by OrgID so as to avoid giving views access to strat or agency managers

        internal WCFValidationResult CopyLookupSubscriptionsFromServiceProvider(int fromServiceProvider, int toServiceProvider, Authentication authentication)
        {
            WCFValidationResult returnValue = new WCFValidationResult(false);

            try
            {
                // Copying an organization onto itself would first delete all of its own
                // subscriptions, so this returns early instead.
                if (fromServiceProvider == toServiceProvider)
                    return returnValue;

                HIFISEntities context = new HIFISEntities();

                List<LookupTable> LookupTables = context.Database.SqlQuery<LookupTable>("SELECT LookupTablesID, TableName FROM HIFIS_LookupTables WHERE ExcludeYN='N'").ToList();

                // remove all subscriptions for the SP then copy the subscriptions across from one to the other
                foreach (LookupTable table in LookupTables)
                {
                    // Each table is cleared for the target and then refilled from the source with
                    // the same sequences. Tables are processed one at a time, so every finished
                    // table stays committed when a later one fails.
                    context.Database.ExecuteSqlCommand("DELETE FROM " + table.TableName + "_SP WHERE OrgID = @p0", toServiceProvider);

                    context.Database.ExecuteSqlCommand("INSERT INTO " + table.TableName + "_SP (LookupID, OrgID, Sequence) SELECT LookupID, @p0, Sequence FROM " + table.TableName + "_SP WHERE OrgID = @p1", toServiceProvider, fromServiceProvider);

                }



            }
            catch (Exception ex)
            {


                Helper.FormatErrorMessageValidationResults(ref returnValue, ex);
            }


            return returnValue;
        }

        private string GetLookupTableName(HIFISEntities context, int lookupTablesID)
        {
            // Returns null when the ID is not registered.
            string tableName = context.Database.SqlQuery<string>("SELECT TableName FROM HIFIS_LookupTables WHERE LookupTablesID=@p0", lookupTablesID).FirstOrDefault();

            return tableName;
        }

        /// <summary>
        /// Table-specific columns are keyed on fixed lookupTablesID values. Any other ID writes
        /// nothing extra.
        /// </summary>
        private void UpdateCustomFields(HIFISEntities context, int lookupTablesID, GenericTableLookUp lookup, Int16 lookupID, Authentication authentication)
        {
            

            // INSERT customization code here
            if (lookupTablesID == 11) { // Houes Types
                // Update place-able YN
                if (authentication.userName == "Admin")
                    context.Database.ExecuteSqlCommand("UPDATE HIFIS_HouseTypes SET placeableYN=@p0 WHERE ID=@p1;", lookup.placeableYN, lookupID);
            } else if (lookupTablesID == 176) // Session Activities Types
            {
                // Update Declared Outcome Type
                context.Database.ExecuteSqlCommand("UPDATE HIFIS_SessionActivitiesTypes SET DesiredOutcomeTypeID=@p0 WHERE ID=@p1;", lookup.DesiredOutcomeTypeID, lookupID);
            } else if (lookupTablesID == 26) // Group Role Types
            {
                // Update Group Type ID
                context.Database.ExecuteSqlCommand("UPDATE HIFIS_GroupRoleTypes SET GroupTypeID=@p0 WHERE ID=@p1;", lookup.GroupTypeID, lookupID);
            }
        }
        
    }
}
