/*
 * Exposes the custom-table service contract by passing each call straight to a
 * CustomTablesBusinessRules object, so none of these methods holds logic of its own. Arguments are
 * forwarded as received, and the rules object's return value goes back to the caller unchanged,
 * whether it is a list, a single contract object, a paged list or a WCFValidationResult. The calls
 * cover tables, their fields, dropdown entries for a field, field data, and entries tied to a
 * record ID and module type. Nothing is stored on the service between calls beyond what
 * BaseService supplies through UnitOfWork.
 */
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Collections.Generic;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessServices
{
    /// <summary>
    /// Callers reach this class through ICustomTablesService. Because every method delegates, any
    /// change in behaviour belongs in CustomTablesBusinessRules rather than here.
    /// </summary>
    public class CustomTablesService : BaseService, ICustomTablesService
    {
        /// <summary>
        /// Builds a new rules object on every read, so each method below gets a fresh instance
        /// wrapping the service's UnitOfWork. Nothing held on one rules instance carries over to
        /// the next call, and code that read this property twice would be working with two separate
        /// objects.
        /// </summary>
        private CustomTablesBusinessRules customTablesBusinessRules
        {
            get
            {
                return new CustomTablesBusinessRules(UnitOfWork);
            }
        }

        /// <summary>
        /// Returns the rules' yes/no answer for the given module type; the service adds no check of
        /// its own.
        /// </summary>
        public bool CheckModuleHasCustomTables(short moduleTypeID, Authentication authentication)
        {
            return customTablesBusinessRules.CheckModuleHasCustomTables(moduleTypeID, authentication);
        }

        /// <summary>
        /// The includeInactive flag is passed through unchanged, so the rules class decides whether
        /// inactive tables appear.
        /// </summary>
        public List<CustomTable> GetCustomTableListByModule(short moduleTypeID, Authentication authentication, bool includeInactive)
        {
            return customTablesBusinessRules.GetCustomTableListByModule(moduleTypeID, authentication, includeInactive);
        }

        /// <summary>
        /// Takes the same arguments as GetCustomTableListByModule plus refID, which is forwarded as
        /// is so that tables can be returned together with their records.
        /// </summary>
        public List<CustomTable> GetCustomTableListAndRecordsByModule(short moduleTypeID, Authentication authentication, bool includeInactive, int refID)
        {
            return customTablesBusinessRules.GetCustomTableListAndRecordsByModule(moduleTypeID, authentication, includeInactive, refID);
        }

        /// <summary>
        /// Unlike the by-module calls, this one takes no module type, so the list is not narrowed
        /// by module at this level.
        /// </summary>
        public List<CustomTable> GetCustomTableList(Authentication authentication, bool includeInactive)
        {
            return customTablesBusinessRules.GetCustomTableList(authentication, includeInactive);
        }

        /// <summary>
        /// includeInactiveFields goes through untouched, and the result is whatever single table
        /// the rules return for the ID.
        /// </summary>
        public CustomTable SelectCustomTable(int customTableID, Authentication authentication, bool includeInactiveFields)
        {
            return customTablesBusinessRules.SelectCustomTable(customTableID, authentication, includeInactiveFields);
        }

        /// <summary>
        /// Insert, update, duplicate and delete each return the WCFValidationResult exactly as the
        /// rules produce it, so any validation messages come from the rules class.
        /// </summary>
        public WCFValidationResult InsertCustomTable(CustomTable wcf, Authentication authentication)
        {
            return customTablesBusinessRules.InsertCustomTable(wcf, authentication);
        }

        public WCFValidationResult UpdateCustomTable(CustomTable wcf, Authentication authentication)
        {
            return customTablesBusinessRules.UpdateCustomTable(wcf, authentication);
        }

        /// <summary>
        /// Takes a whole CustomTable contract, not just an ID, and hands it to the rules to make
        /// the copy.
        /// </summary>
        public WCFValidationResult DuplicateCustomTable(CustomTable wcf, Authentication authentication)
        {
            return customTablesBusinessRules.DuplicateCustomTable(wcf, authentication);
        }

        public WCFValidationResult DeleteCustomTable(int customTableID, Authentication authentication)
        {
            return customTablesBusinessRules.DeleteCustomTable(customTableID, authentication);
        }
        /// <summary>
        /// The rules call receives only the table contract.
        /// </summary>
        public WCFValidationResult UpdateCustomTableLayout(CustomTable wcf, Authentication authentication)
        {
            return customTablesBusinessRules.UpdateCustomTableLayout(wcf);
        }
        /// <summary>
        /// Passes fromOrgID and toOrgID to the rules in that order, so the argument order must be
        /// kept at both ends.
        /// </summary>
        public WCFValidationResult SubscribeToCustomTables(int fromOrgID, int toOrgID, Authentication authentication)
        {
            return customTablesBusinessRules.SubscribeToCustomTables(fromOrgID, toOrgID, authentication);
        }
        /// <summary>
        /// Fields are fetched by table ID, and includeInactive is forwarded unchanged.
        /// </summary>
        public List<CustomTableField> GetCustomTableFieldList(int customTableID, Authentication authentication, bool includeInactive)
        {
            return customTablesBusinessRules.GetCustomTableFieldList(customTableID, authentication, includeInactive);
        }

        public CustomTableField SelectCustomTableField(int customTableFieldID, Authentication authentication)
        {
            return customTablesBusinessRules.SelectCustomTableField(customTableFieldID, authentication);
        }

        /// <summary>
        /// Field insert, update and delete follow the same pattern as the table calls: the contract
        /// or ID goes in, and the rules' validation result comes back.
        /// </summary>
        public WCFValidationResult InsertCustomTableField(CustomTableField wcf, Authentication authentication)
        {
            return customTablesBusinessRules.InsertCustomTableField(wcf, authentication);
        }

        public WCFValidationResult UpdateCustomTableField(CustomTableField wcf, Authentication authentication)
        {
            return customTablesBusinessRules.UpdateCustomTableField(wcf, authentication);
        }

        public WCFValidationResult DeleteCustomTableField(int customTableFieldID, Authentication authentication)
        {
            return customTablesBusinessRules.DeleteCustomTableField(customTableFieldID, authentication);
        }
        /// <summary>
        /// Both lookups here take only the authentication and return ListItem collections built by
        /// the rules.
        /// </summary>
        public List<ListItem> GetCTAllowedLookupTablesList(Authentication authentication)
        {
            return customTablesBusinessRules.GetCTAllowedLookupTablesList(authentication);
        }
        public List<ListItem> GetCTLocationList(Authentication authentication)
        {
            return customTablesBusinessRules.GetCTLocationList(authentication);
        }

        /// <summary>
        /// Dropdown entries are fetched by field ID, and includeInactive is forwarded as is.
        /// </summary>
        public List<CustomTableFieldDropdown> GetCustomTableFieldDropdownList(int fieldID, Authentication authentication, bool includeInactive)
        {
            return customTablesBusinessRules.GetCustomTableFieldDropdownList(fieldID, authentication, includeInactive);
        }

        /// <summary>
        /// Looks up one dropdown entry by its integer key.
        /// </summary>
        public CustomTableFieldDropdown SelectCustomTableFieldDropdown(int customTableFieldDropdown, Authentication authentication)
        {
            return customTablesBusinessRules.SelectCustomTableFieldDropdown(customTableFieldDropdown, authentication);
        }

        public WCFValidationResult InsertCustomTableFieldDropdown(CustomTableFieldDropdown wcf, Authentication authentication)
        {
            return customTablesBusinessRules.InsertCustomTableFieldDropdown(wcf, authentication);
        }

        public WCFValidationResult UpdateCustomTableFieldDropdown(CustomTableFieldDropdown wcf, Authentication authentication)
        {
            return customTablesBusinessRules.UpdateCustomTableFieldDropdown(wcf, authentication);
        }

        public WCFValidationResult DeleteCustomTableFieldDropdown(int customTableFieldDropdown, Authentication authentication)
        {
            return customTablesBusinessRules.DeleteCustomTableFieldDropdown(customTableFieldDropdown, authentication);
        }

        /// <summary>
        /// Sends the full list of dropdown entries in a single call rather than one entry at a
        /// time.
        /// </summary>
        public WCFValidationResult UpdateDropdownSequence(List<CustomTableFieldDropdown> wcf, Authentication authentication)
        {
            return customTablesBusinessRules.UpdateDropdownSequence(wcf, authentication);
        }
        /// <summary>
        /// Needs only the field ID; the rules decide the new order.
        /// </summary>
        public WCFValidationResult AlphaSortDropdowns(int fieldID, Authentication authentication)
        {
            return customTablesBusinessRules.AlphaSortDropdowns(fieldID, authentication);
        }

        /// <summary>
        /// Takes no table, field or record ID, only the authentication.
        /// </summary>
        public List<CustomTableFieldData> GetCustomTableFieldDataList(Authentication authentication)
        {
            return customTablesBusinessRules.GetCustomTableFieldDataList(authentication);
        }

        public CustomTableFieldData SelectCustomTableFieldData(int customTableFieldDataID, Authentication authentication)
        {
            return customTablesBusinessRules.SelectCustomTableFieldData(customTableFieldDataID, authentication);
        }

        public WCFValidationResult InsertCustomTableFieldData(CustomTableFieldData wcf, Authentication authentication)
        {
            return customTablesBusinessRules.InsertCustomTableFieldData(wcf, authentication);
        }

        public WCFValidationResult UpdateCustomTableFieldData(CustomTableFieldData wcf, Authentication authentication)
        {
            return customTablesBusinessRules.UpdateCustomTableFieldData(wcf, authentication);
        }

        public WCFValidationResult DeleteCustomTableFieldData(int customTableFieldDataID, Authentication authentication)
        {
            return customTablesBusinessRules.DeleteCustomTableFieldData(customTableFieldDataID, authentication);
        }




        /// <summary>
        /// Takes recordID before moduleType, which is the reverse of the module-first order used by
        /// the table-list calls above.
        /// </summary>
        public CustomTablesForModuleAndRecord GetCustomTableRecordList(int recordID, short moduleType, Authentication authentication, bool includeInactive)
        {
            return customTablesBusinessRules.GetCustomTableRecordList(recordID, moduleType, authentication, includeInactive);
        }

        /// <summary>
        /// Keyed by a link ID rather than a table ID.
        /// </summary>
        public CustomTableRecord SelectCustomTableRecord(int customTableLinkID, Authentication authentication, bool includeInactiveFields)
        {
            return customTablesBusinessRules.SelectCustomTableRecord(customTableLinkID, authentication, includeInactiveFields);
        }

        /// <summary>
        /// Record insert and update pass the whole CustomTableRecord contract to the rules.
        /// </summary>
        public WCFValidationResult InsertCustomTableRecord(CustomTableRecord wcf, Authentication authentication)
        {
            return customTablesBusinessRules.InsertCustomTableRecord( wcf, authentication);
        }

        public WCFValidationResult UpdateCustomTableRecord(CustomTableRecord wcf, Authentication authentication)
        {
            return customTablesBusinessRules.UpdateCustomTableRecord( wcf, authentication);
        }

        /// <summary>
        /// Deletes by linkID, the same kind of key that SelectCustomTableRecord takes.
        /// </summary>
        public WCFValidationResult DeleteCustomTableRecord(int linkID, Authentication authentication)
        {
            return customTablesBusinessRules.DeleteCustomTableRecord( linkID, authentication);
        }



        /// <summary>
        /// Same inputs as GetCustomTableRecordList, plus a customTableID that narrows the result to
        /// one table.
        /// </summary>
        public CustomTablesForModuleAndRecord GetCustomTableRecordListUsingCustomTableID(int customTableID, int recordID , short moduleType, Authentication authentication, bool includeInactiveFields)
        {
            return customTablesBusinessRules.GetCustomTableRecordListUsingCustomTableID(customTableID, recordID, moduleType, authentication, includeInactiveFields);
        }

        /// <summary>
        /// In this paged variant, customTableID, recordID and moduleTypeID pick the rows, ctfilters
        /// and pagination are forwarded untouched, and the rules build the PagedList.
        /// </summary>
        public PagedList<CustomTableRecord> GetCustomTableListPaginated(int customTableID, int recordID, short moduleTypeID, bool includeInactiveFields, CustomTableFilters ctfilters, Pagination pagination, Authentication authentication)
        {
            return customTablesBusinessRules.GetCustomTableListPaginated(customTableID, recordID, moduleTypeID, includeInactiveFields, ctfilters, pagination, authentication);
        }
        /// <summary>
        /// Returns the module types as ListItems, using only the authentication.
        /// </summary>
        public List<ListItem> GetModuleTypesList(Authentication authentication)
        {
            return customTablesBusinessRules.GetModuleTypesList(authentication);
        }

    }
}
