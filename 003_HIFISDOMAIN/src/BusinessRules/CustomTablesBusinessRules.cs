using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class CustomTablesBusinessRules : BaseBusinessRules
    {



        #region Class Variables 

        private DataRepository<HIFIS_CustomTables> drCustomTables;
        private DataRepository<HIFIS_Org_CustomTables> drOrgCustomTables;
        private DataRepository<HIFIS_CustomFields> drCustomFields;
        private DataRepository<HIFIS_CustomLookUps> drCustomLookUps;
        private DataRepository<HIFIS_CustomData> drCustomData;
        private DataRepository<HIFIS_CustomLinks> drCustomLinks;
        private DataRepository<HIFIS_ModuleTypes> drModuleTypes;


        private DataRepository<HIFIS_LookupTables> drLookupTables;
        private DataRepository<HIFIS_Places> drPlaces;
        private DataRepository<HIFIS_Organizations> drOrganizations;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor to initialize the custom tables business rule class and define local variables
        /// </summary>
        /// <param name="unitOfWork">unit of work reference to pass back to constructor</param>
        internal CustomTablesBusinessRules(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {

            // Every repository is built on the same unit of work. A single UnitOfWork.SaveChanges
            // therefore commits changes made through any of them together.
            drCustomTables = new DataRepository<HIFIS_CustomTables>(unitOfWork);
            drOrgCustomTables = new DataRepository<HIFIS_Org_CustomTables>(unitOfWork);
            drCustomFields = new DataRepository<HIFIS_CustomFields>(unitOfWork);
            drCustomLookUps = new DataRepository<HIFIS_CustomLookUps>(unitOfWork);
            drCustomData = new DataRepository<HIFIS_CustomData>(unitOfWork);
            drCustomLinks = new DataRepository<HIFIS_CustomLinks>(unitOfWork);
            drModuleTypes = new DataRepository<HIFIS_ModuleTypes>(unitOfWork);
            drLookupTables = new DataRepository<HIFIS_LookupTables>(unitOfWork);
            drPlaces = new DataRepository<HIFIS_Places>(unitOfWork);
            drOrganizations = new DataRepository<HIFIS_Organizations>(unitOfWork);


        }



        #endregion




        #region CustomTablesWCF

        //------------------------------------------------------------
        /// <summary>
        /// Check OrgID Module Pairing to see if they have any Custom Tables
        /// </summary>
        /// <param name="moduleTypeID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal bool CheckModuleHasCustomTables(Int16 moduleTypeID, Authentication authentication)
        {

            // Takes the org from the authentication object directly, while the other lookups here
            // read CurrentOrgID from HIFISUserCache. Only active tables of the module that the org
            // subscribes to count.
            return drCustomTables.Get(
                c =>
                 c.HIFIS_Org_CustomTables.Any(o => o.OrganizationID == authentication.CurrentOrgID)
                ).Where(
                    ct =>
                        ct.ModuleTypeID == moduleTypeID
                        && ct.ActiveYN == "Y"
                   ).Any();
        }



        /// <summary>
        /// Get CustomTable List By module type.
        /// </summary>
        /// <param name="moduleTypeID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>

        internal List<CustomTable> GetCustomTableListByModule(Int16 moduleTypeID, Authentication authentication, bool includeInactive)
        {

            // The org ID is resolved once so the query below compares against a plain int.
            int currentOrgId = HIFISUserCache.GetUserVitals(authentication).CurrentOrgID;



            List<CustomTable> wcfCustomTable = new List<CustomTable>();

            //Iqueryable Object for List of Query
            List<HIFIS_CustomTables> efCustomTables = new List<HIFIS_CustomTables>();

            // ToList runs the query before mapping, because ToWCF is an in-memory C# method. Only
            // active tables are returned. includeInactive affects only what the mapper includes.
            efCustomTables = drCustomTables.Get(
                    c =>
                        c.HIFIS_Org_CustomTables.Any(o => o.OrganizationID == currentOrgId)
                ).Where(
                    ct =>
                        ct.ModuleTypeID == moduleTypeID
                        && ct.ActiveYN == "Y"

                ).ToList();


            // Maps each table with its final argument true; GetCustomTableListAndRecordsByModule
            // passes false.
            efCustomTables.ForEach(m => wcfCustomTable.Add(CustomTablesMapper.ToWCF(m, authentication, includeInactive, true)));


            return wcfCustomTable;
        }






        /// <summary>
        /// For Displaying custom tables and putting then in a tab (Refid needed)
        /// </summary>
        /// <param name="moduleTypeID"></param>
        /// <param name="refID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal List<CustomTable> GetCustomTableListAndRecordsByModule(Int16 moduleTypeID, Authentication authentication, bool includeInactive, int refID)
        {

            int currentOrgId = HIFISUserCache.GetUserVitals(authentication).CurrentOrgID;


            //Instantiate wcf objects

            List<CustomTable> wcfCustomTable = new List<CustomTable>();
            //Iqueryable Object for List of Query
            List<HIFIS_CustomTables> efCustomTables = new List<HIFIS_CustomTables>();

            // Same org, module and active filter as GetCustomTableListByModule.
            efCustomTables = drCustomTables.Get(
                    c =>
                        c.HIFIS_Org_CustomTables.Any(o => o.OrganizationID == currentOrgId)
                ).Where(
                    ct =>
                        ct.ModuleTypeID == moduleTypeID
                        && ct.ActiveYN == "Y"

                ).ToList();

            //Cycle through and in the end should have all the fields that we need.
            foreach (HIFIS_CustomTables foreachCT in efCustomTables)
            {


                // Records carries only the module and record ID here. No record rows are loaded by
                // this method.
                CustomTable foreachWCFCT = CustomTablesMapper.ToWCF(foreachCT, authentication, includeInactive, false);
                foreachWCFCT.Records = new CustomTablesForModuleAndRecord();
                foreachWCFCT.Records.ModuleType = moduleTypeID;
                foreachWCFCT.Records.RecordID = refID;

                wcfCustomTable.Add(foreachWCFCT);

            }

            return wcfCustomTable;
        }




        /// <summary>
        /// Get list of custom tables by home, encounter and other, you are able to apply filters of show inactive
        /// </summary>
        /// <param name="recordID"></param>
        /// <param name="moduleType"></param>
        /// <param name="authentication"></param>
        /// <param name="includeInactiveFields"></param>
        /// <returns></returns>
        internal CustomTablesForModuleAndRecord GetCustomTableRecordList(int recordID, short moduleType, Authentication authentication, bool includeInactiveFields)
        {

            CustomTablesForModuleAndRecord wcfCTModuleAndRecord = new CustomTablesForModuleAndRecord();
            int currentOrgId = HIFISUserCache.GetUserVitals(authentication).CurrentOrgID;

            // ToList is needed before Select because LanguagePicker picks the English or French
            // name in memory and cannot run in SQL.
            List<ListItem> wcfCustomTablesList = drCustomTables.Get(ct => ct.HIFIS_Org_CustomTables.Any(o => o.OrganizationID == currentOrgId) && ct.ActiveYN == "Y" && ct.ModuleTypeID == moduleType).ToList().Select(ct => new ListItem() { Label = BaseTableMapper.LanguagePicker(ct.NameE, ct.NameF, authentication), Value = ct.CustomTableID }).ToList();

            wcfCTModuleAndRecord.ModuleType = moduleType;
            wcfCTModuleAndRecord.RecordID = recordID;
            wcfCTModuleAndRecord.CustomTablesList = wcfCustomTablesList;

            return wcfCTModuleAndRecord;
        }



        /// <summary>
        /// Get CustomTable List by module id and record id, and customtableid, then use the provided CT ID to figure out which CT record to fetch.
        /// </summary>
        /// <param name="customTableID"></param>
        /// <param name="recordID"></param>
        /// <param name="moduleType"></param>
        /// <param name="authentication"></param>
        /// <param name="includeInactiveFields"></param>
        /// <returns></returns>
        internal CustomTablesForModuleAndRecord GetCustomTableRecordListUsingCustomTableID(int customTableID, int recordID, short moduleType, Authentication authentication, bool includeInactiveFields)
        {
            CustomTablesForModuleAndRecord wcfCTModuleAndRecord = new CustomTablesForModuleAndRecord();
            int currentOrgId = HIFISUserCache.GetUserVitals(authentication).CurrentOrgID;

            // Filtering on customTableID as well leaves this list with at most one item.
            List<ListItem> wcfCustomTablesList = drCustomTables.Get(ct => ct.HIFIS_Org_CustomTables.Any(o => o.OrganizationID == currentOrgId) && ct.ActiveYN == "Y" && ct.ModuleTypeID == moduleType && ct.CustomTableID == customTableID).ToList().Select(ct => new ListItem() { Label = BaseTableMapper.LanguagePicker(ct.NameE, ct.NameF, authentication), Value = ct.CustomTableID }).ToList();

            wcfCTModuleAndRecord.ModuleType = moduleType; wcfCTModuleAndRecord.RecordID = recordID; wcfCTModuleAndRecord.CustomTablesList = wcfCustomTablesList;

            // Runs one query per listed table. Tables with no link for recordID come back null and
            // are dropped, so RecordsList is empty when the record has no data.
            List<HIFIS_CustomTables> hifisCustomTable = wcfCustomTablesList.Select(ctfm => drCustomTables.Get(ct => ct.CustomTableID == (int)ctfm.Value && ct.HIFIS_CustomLinks.Any(cl => cl.PrimaryID == recordID)).FirstOrDefault()).Where(ct => ct != null).ToList();



            if (hifisCustomTable == null)
            {
                wcfCTModuleAndRecord.RecordsList = null;
            }
            else
            {
                wcfCTModuleAndRecord.RecordsList = hifisCustomTable.Select(er => CustomTablesMapper.ToWCFDisplay(er, recordID, authentication, includeInactiveFields)).ToList();
            }


            return wcfCTModuleAndRecord;

        }

        /// <summary>
        /// Gets the CT List based off all
        /// </summary>
        /// <param name="authentication"></param>
        /// <param name="includeInactive"></param>
        /// <returns></returns>
        internal List<CustomTable> GetCustomTableList(Authentication authentication, bool includeInactive)
        {

            int currentOrgId = HIFISUserCache.GetUserVitals(authentication).CurrentOrgID;



            List<CustomTable> wcfCustomTable = new List<CustomTable>();

            //Iqueryable Object for List of Query
            List<HIFIS_CustomTables> efCustomTables = new List<HIFIS_CustomTables>();

            // Unlike the module lookups, includeInactive here also decides whether inactive tables
            // themselves are returned.
            efCustomTables = drCustomTables.Get(
                    c =>
                        c.HIFIS_Org_CustomTables.Any(o => o.OrganizationID == currentOrgId)
                        && (includeInactive ||
                            c.ActiveYN == "Y")
                ).ToList();


            efCustomTables.ForEach(m => wcfCustomTable.Add(CustomTablesMapper.ToWCF(m, authentication, includeInactive, true)));


            return wcfCustomTable;
        }




        /// <summary>
        /// get custom table
        /// </summary>
        /// <param name="customTableID"></param>
        /// <param name="authentication"></param>
        /// <param name="includeInactiveFields"></param>
        /// <returns></returns>
        internal CustomTable SelectCustomTable(int customTableID, Authentication authentication, bool includeInactiveFields)
        {
            // The org subscriptions are not on the mapped object. They are read from the link rows
            // and attached as SelectedSPs.
            HIFIS_CustomTables efCustomTable = drCustomTables.GetByID(customTableID);
            CustomTable wcfCustomTable = CustomTablesMapper.ToWCF(efCustomTable, authentication, includeInactiveFields, true);
            //Mark it with the Organization that this report is available to
            //OrganizationCustomTable
            wcfCustomTable.SelectedSPs = drOrgCustomTables.Get(
                wl => wl.CustomTableID == customTableID
                ).Select(wl => wl.OrganizationID).ToList();

            return wcfCustomTable;
        }


        internal WCFValidationResult InsertCustomTable(CustomTable wcfCustomTable, Authentication authentication)
        {
            WCFValidationResult wvr = new WCFValidationResult(false);

            Boolean isValid = HIFIS.DOMAIN.Classes.DataObjectValidator.TryValidate(wcfCustomTable, ref wvr);

            if (isValid == true)
            {
                // Mapped only after validation passes, so invalid input never reaches the
                // repositories.
                HIFIS_CustomTables efCustomTable = CustomTablesMapper.ToEF(wcfCustomTable, authentication);


                try
                {
                    //Process the selected SP to Add the record
                    foreach (Int32 officeId in wcfCustomTable.SelectedSPs)
                    {
                        // One link row per selected org. An empty SelectedSPs saves a table with
                        // no org subscriptions, which the org-filtered lookups here will not
                        // return.
                        HIFIS_Org_CustomTables efLinkOrg = new HIFIS_Org_CustomTables();
                        efLinkOrg.OrganizationID = officeId;
                        drOrgCustomTables.Add(efLinkOrg);


                    }


                    drCustomTables.Add(efCustomTable);






                    // Link rows and the table are written in this single save, so a failure leaves
                    // none of them stored.
                    UnitOfWork.SaveChanges();
                    // Read after SaveChanges so it holds the key the database assigned to the new
                    // table.
                    wvr.ObjectID = efCustomTable.CustomTableID;


                }
                catch (Exception ex)
                {
                    HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref wvr, ex);
                }
            }
            return wvr;

        }




        /// <summary>
        /// Duplicates an existing Custom Table into a new one
        /// </summary>
        /// <param name="wcfCustomTable"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult DuplicateCustomTable(CustomTable wcfCustomTable, Authentication authentication)
        {
            WCFValidationResult wvr = new WCFValidationResult(false);

            Boolean isValid = HIFIS.DOMAIN.Classes.DataObjectValidator.TryValidate(wcfCustomTable, ref wvr);

            if (isValid == true)
            {
                // InsertCustomTable saves the new table before any field is copied. An exception
                // while copying fields is reported but does not remove the new table or fields
                // already copied.
                try
                {
                    //Duplicate the custom table
                    //init the clone value
                    Int32 refCustomTableId = wcfCustomTable.CustomTableID;
                    //clear the primary key
                    wcfCustomTable.CustomTableID = 0;
                    //Save the new custom table
                    wvr = InsertCustomTable(wcfCustomTable, authentication);
                    // A later insert result replaces wvr, so on success it still holds this new
                    // table's ID for the caller.
                    Int32 newCustomTableId = (Int32)wvr.ObjectID;

                    //Get the list of custom table fields that will need to be cloned
                    List<CustomTableField> wcfCustomTableFields = GetCustomTableFieldList(refCustomTableId, authentication, true);

                    //process the iterative duplication
                    foreach (CustomTableField wcfCustomTableField in wcfCustomTableFields)
                    {
                        //Save the custom field as a clone to the new table
                        wcfCustomTableField.CustomTableID = newCustomTableId;
                        // The source field's CustomTableFieldID is left unchanged. The dropdown
                        // lookup below relies on it to read the original values.
                        WCFValidationResult wvrField = InsertCustomTableField(wcfCustomTableField, authentication);
                        Int32 cloneRefCustomTableFieldId = (Int32)wvrField.ObjectID;

                        //if has value lists then clone the tables
                        if (wcfCustomTableField.FieldTypeID == Convert.ToInt16(HIFIS.ENUMS.CommonClasses.CustomTableFieldTypes.DropDownList) || wcfCustomTableField.FieldTypeID == Convert.ToInt16(HIFIS.ENUMS.CommonClasses.CustomTableFieldTypes.LookupTablesDropDown))
                        {
                            //Get all the values to duplicate for the sent in list
                            List<CustomTableFieldDropdown> wcfDropDownsFields = GetCustomTableFieldDropdownList(wcfCustomTableField.CustomTableFieldID, authentication, true);

                            // Only DropDownList and LookupTablesDropDown fields carry value lists.
                            // Each value is re-parented to the cloned field before it is inserted.
                            foreach (CustomTableFieldDropdown wcfDropDownsField in wcfDropDownsFields)
                            {
                                //Clone the drop down value
                                wcfDropDownsField.CustomTableFieldID = cloneRefCustomTableFieldId;
                                //save the list values as cloned
                                InsertCustomTableFieldDropdown(wcfDropDownsField, authentication);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref wvr, ex);
                }
            }






            return wvr;
        }


        internal WCFValidationResult UpdateCustomTable(CustomTable wcfCustomTable, Authentication authentication)
        {
            WCFValidationResult wvr = new WCFValidationResult(false);

            Boolean isValid = HIFIS.DOMAIN.Classes.DataObjectValidator.TryValidate(wcfCustomTable, ref wvr);

            if (isValid == true)
            {
                // The mapped entity is passed to Update as a whole, so every mapped column is
                // written from the incoming object.
                HIFIS_CustomTables efCustomTable = CustomTablesMapper.ToEF(wcfCustomTable, authentication);


                try
                {
                    //Handle the record update and provide the search criteria to 
                    //       update records where things where added or removed
                    //Conditions are if there is a record of the user ID but not in the sent in record = Deleted
                    //Conditions are if there no record of the user ID in stored records but in the sent in record = Added
                    drCustomTables.Update(efCustomTable);
                    // The subscription changes are made before the save, so the table update and
                    // the org link changes commit together.
                    UpdateProvidersForCustomTableEdit(wcfCustomTable, authentication);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref wvr, ex);
                }
            }
            return wvr;

        }





        internal WCFValidationResult DeleteCustomTable(Int32 customTableID, Authentication authentication)
        {
            WCFValidationResult wvr = new WCFValidationResult(false);


            HIFIS_CustomTables efCustomTable = drCustomTables.GetByID(customTableID);


            try
            {
                // Removal happens inside the try so that database errors, for example from
                // dependent rows, come back in wvr rather than as an exception.
                drCustomTables.Remove(efCustomTable);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref wvr, ex);
            }



            return wvr;

        }


        /// <summary>
        /// Updates the layout of a custom table and the positions of its fields
        /// </summary>
        /// <param name="wcfCustomTable"></param>
        /// <returns></returns>
        internal WCFValidationResult UpdateCustomTableLayout(CustomTable wcfCustomTable)
        {

            WCFValidationResult wvr = new WCFValidationResult(false);
            try
            {

                // The tracked entity is changed in place, so only layout type, auto width and
                // field positions change. Other columns keep their stored values.
                var efCustomTable = drCustomTables.GetByID(wcfCustomTable.CustomTableID);
                // The boolean is stored as "Y" or "N", matching the other YN columns.
                efCustomTable.AutoWidthYN = wcfCustomTable.AutoWidth ? "Y" : "N";
                efCustomTable.LayoutTypeID = wcfCustomTable.LayoutTypeID;

                foreach (var field in wcfCustomTable.Fields)
                {
                    // Single throws if a sent field ID is not one of this table's fields. The
                    // catch reports it and the save below is skipped, so no position from the
                    // request is stored.
                    var efCustomField = efCustomTable.HIFIS_CustomFields.Where(f => f.CustomFieldID == field.CustomTableFieldID).Single();


                    //update its position
                    efCustomField.Position = field.Position;
                    drCustomFields.Update(efCustomField);

                }
                drCustomTables.Update(efCustomTable);
                // One save covers the table and all field positions, so the layout is stored
                // completely or not at all.
                UnitOfWork.SaveChanges();



            }
            catch (Exception ex)
            {
                HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref wvr, ex);
            }



            return wvr;





        }




        #endregion



    }
}
