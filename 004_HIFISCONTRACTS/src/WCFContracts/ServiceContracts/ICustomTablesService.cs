/*
 * Declares the WCF contract for custom tables, organised in regions for tables, fields, dropdowns,
 * field data and records, each addressed by its own integer key (module type, table, field,
 * dropdown, data or link ID). Reads return the data contracts themselves, while every write,
 * including duplicate, layout, subscribe, sequence and sort, returns a WCFValidationResult. Every
 * operation takes an Authentication argument, but its place in the parameter list shifts from
 * method to method, so callers must follow each signature exactly as declared.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// Perfoms operations on Custom Tables
    /// </summary>
    [ServiceContract]
    public interface ICustomTablesService
    {
        #region CustomTable
        /// <summary>
        /// Returns only a bool, so a caller can test a module type for custom tables without
        /// fetching the full list from GetCustomTableListByModule.
        /// </summary>
        [OperationContract]
        bool CheckModuleHasCustomTables(short moduleTypeID, Authentication authentication);

        /// <summary>
        /// The module type key is a short here and in every other module operation in this
        /// contract, so callers holding an int must cast it.
        /// </summary>
        [OperationContract]
        List<CustomTable> GetCustomTableListByModule(short moduleTypeID, Authentication authentication, bool includeInactive);

        /// <summary>
        /// Takes the same arguments as GetCustomTableListByModule plus refID, and returns a plain
        /// CustomTable list, whereas GetCustomTableRecordList returns the
        /// CustomTablesForModuleAndRecord wrapper.
        /// </summary>
        [OperationContract]
        List<CustomTable> GetCustomTableListAndRecordsByModule(short moduleTypeID, Authentication authentication, bool includeInactive, int refID);

        [OperationContract]
        List<CustomTable> GetCustomTableList(Authentication authentication, bool includeInactive);

        /// <summary>
        /// This flag is named includeInactiveFields, not includeInactive; WCF wraps parameters by
        /// name in the message, so renaming a parameter changes what clients must send.
        /// </summary>
        [OperationContract]
        CustomTable SelectCustomTable(int customTableID, Authentication authentication, bool includeInactiveFields);

        [OperationContract]
        WCFValidationResult InsertCustomTable(CustomTable wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateCustomTable(CustomTable wcf, Authentication authentication);

        /// <summary>
        /// Like Insert and Update, duplication takes the whole CustomTable object rather than an
        /// ID.
        /// </summary>
        [OperationContract]
        WCFValidationResult DuplicateCustomTable(CustomTable wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult DeleteCustomTable(int customTableID, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateCustomTableLayout(CustomTable wcf, Authentication authentication);

        /// <summary>
        /// Both organisation IDs are int, so the compiler cannot catch a call that swaps fromOrgID
        /// and toOrgID.
        /// </summary>
        [OperationContract]
        WCFValidationResult SubscribeToCustomTables(int fromOrgID, int toOrgID, Authentication authentication);
        #endregion CustomTable

        #region Fields
        /// <summary>
        /// Parameter names in this region start with a capital letter; keep them unchanged, since
        /// they are part of the wire message.
        /// </summary>
        [OperationContract]
        List<CustomTableField> GetCustomTableFieldList(int CustomTableID, Authentication authentication, bool includeInactive);

        [OperationContract]
        CustomTableField SelectCustomTableField(int CustomTableFieldID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertCustomTableField(CustomTableField wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateCustomTableField(CustomTableField wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult DeleteCustomTableField(int CustomTableFieldID, Authentication authentication);
        #endregion Fields

        #region Dropdowns
        [OperationContract]
        List<ListItem> GetCTAllowedLookupTablesList(Authentication authentication);

        [OperationContract]
        List<ListItem> GetCTLocationList(Authentication authentication);

        /// <summary>
        /// Dropdown entries are listed per field ID, with the same trailing includeInactive flag as
        /// the table and field lists.
        /// </summary>
        [OperationContract]
        List<CustomTableFieldDropdown> GetCustomTableFieldDropdownList(int fieldID, Authentication authentication, bool includeInactive);

        [OperationContract]
        CustomTableFieldDropdown SelectCustomTableFieldDropdown(int CustomTableFieldDropdownID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertCustomTableFieldDropdown(CustomTableFieldDropdown wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateCustomTableFieldDropdown(CustomTableFieldDropdown wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult DeleteCustomTableFieldDropdown(int CustomTableFieldDropdownID, Authentication authentication);

        /// <summary>
        /// This is the only write here that takes a list, carrying several dropdowns in one call;
        /// AlphaSortDropdowns below needs only the field ID.
        /// </summary>
        [OperationContract]
        WCFValidationResult UpdateDropdownSequence(List<CustomTableFieldDropdown> wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult AlphaSortDropdowns(int fieldID, Authentication authentication);
        #endregion Dropdowns

        #region Data
        /// <summary>
        /// Unlike the other list reads, this one takes no key at all besides authentication.
        /// </summary>
        [OperationContract]
        List<CustomTableFieldData> GetCustomTableFieldDataList(Authentication authentication);

        [OperationContract]
        CustomTableFieldData SelectCustomTableFieldData(int CustomTableFieldDataID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertCustomTableFieldData(CustomTableFieldData wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateCustomTableFieldData(CustomTableFieldData wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult DeleteCustomTableFieldData(int CustomTableFieldDataID, Authentication authentication);
        #endregion Data

        #region Records
        [OperationContract]
        CustomTablesForModuleAndRecord GetCustomTableRecordList(int recordID, short moduleType, Authentication authentication, bool includeInactive);

        /// <summary>
        /// Returns the same wrapper as GetCustomTableRecordList but also takes a customTableID, and
        /// its flag is named includeInactiveFields.
        /// </summary>
        [OperationContract]
        CustomTablesForModuleAndRecord GetCustomTableRecordListUsingCustomTableID(int customTableID, int recordID, short moduleType, Authentication authentication, bool includeInactiveFields);

        /// <summary>
        /// The only paged read in this contract, combining table, record and module keys with
        /// CustomTableFilters and a Pagination into a PagedList of CustomTableRecord.
        /// </summary>
        [OperationContract]
        PagedList<CustomTableRecord> GetCustomTableListPaginated(int customTableID, int recordID, short moduleTypeID, bool includeInactiveFields, CustomTableFilters ctfilters, Pagination pagination, Authentication authentication);

        /// <summary>
        /// Single records are selected and deleted by customTableLinkID, not by the recordID the
        /// list reads take.
        /// </summary>
        [OperationContract]
        CustomTableRecord SelectCustomTableRecord(int customTableLinkID, Authentication authentication, bool includeInactiveFields);

        [OperationContract]
        WCFValidationResult InsertCustomTableRecord(CustomTableRecord wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateCustomTableRecord(CustomTableRecord wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult DeleteCustomTableRecord(int customTableLinkID, Authentication authentication);
        #endregion Records

        /// <summary>
        /// Returns ListItem entries, the same shape as the lookup lists
        /// GetCTAllowedLookupTablesList and GetCTLocationList.
        /// </summary>
        [OperationContract]
        List<ListItem> GetModuleTypesList(Authentication authentication);
    }
}
