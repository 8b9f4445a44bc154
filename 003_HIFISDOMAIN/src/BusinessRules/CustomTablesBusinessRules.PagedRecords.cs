/*
 * Builds one page of custom-table records that are linked to a given primary record, for the
 * caller's current organization. A base query over custom links is counted unfiltered, then passed
 * through applyFilters and applyOrdering and counted again. The ordered query is then skipped and
 * taken to get the page. Each page row is projected in the query to its table, its eligible field
 * IDs and its data values. It is then mapped in memory to a CustomTableRecord with a WCF table and
 * a field name in the caller's language.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using NLog;
using System.Security.Claims;
using System.Security;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class CustomTablesBusinessRules : BaseBusinessRules
    {

        /// <summary>
        /// Returns a PagedList whose FullCount, FilteredCount and List come from three separate
        /// executions of the deferred query: two counts and then the page itself. ctfilters must
        /// not be null, because MaxFieldPosition is read from it before any query runs.
        /// </summary>
        internal PagedList<CustomTableRecord> GetCustomTableListPaginated(int customTableID, int recordID,
            short moduleTypeID, bool includeInactiveFields,
            CustomTableFilters ctfilters, Pagination pagination,
            Authentication authentication)
        {
            // The organization comes from the user cache for this authentication. A link is
            // returned only if its custom table is assigned to that organization, is active, has
            // the given module type and is tied to recordID.
            int currentOrgID = HIFISUserCache.GetUserVitals(authentication).CurrentOrgID;

       

            // Field type IDs in this list are left out of both the field list and the record data
            // of each row, so only the other field types count toward the MaxFieldPosition cap.
            List<int> customDisplayFieldTypesList = new int[] { 16, 17, 18, 19, 20, 21 }.ToList();

            // List is filled only after both counts. Its query runs once, at ToList, and
            // everything after AsEnumerable runs in memory on loaded objects. That in-memory part
            // is the mapping to WCF types and the choice of English or French field name.
            PagedList<CustomTableRecord> results = new PagedList<CustomTableRecord>();

            //store the maximum position of the "Non-Display" type of fields (So Display fields will starting after it)
            int iMaxFldPos = ctfilters.MaxFieldPosition;


            //Delayed Excution for pagination 
            var filteredJoinedTablesRecords =
                 drCustomLinks.Get(cl => cl.CustomTableID == customTableID && cl.HIFIS_CustomTables.ActiveYN == "Y" && cl.HIFIS_CustomTables.ModuleTypeID == moduleTypeID && cl.PrimaryID == recordID && cl.HIFIS_CustomTables.HIFIS_Org_CustomTables.Any(o => o.OrganizationID == currentOrgID));


            // Counted before filtering, so FullCount is the number of links matching the table,
            // module, record and organization, whatever ctfilters holds.
            results.FullCount = filteredJoinedTablesRecords.Count();

            // Filtering and ordering build on the same deferred query. Ordering comes before Skip
            // so that pages follow the chosen order.
            var filteredRecords = applyFilters(filteredJoinedTablesRecords, ctfilters, authentication);
            filteredRecords = applyOrdering(filteredRecords, ctfilters, authentication);
            // FilteredCount is the total the caller pages through. For example, with 40 filtered
            // rows, Page 20 and Take 10 yield rows 21 to 30.
            results.FilteredCount = filteredRecords.Count();



            //final paginated query. pagination.Page = skip , Take = number of records to get
            var paginatedRecords = filteredRecords.Skip(pagination.Page).Take(pagination.Take);

            //NORMAL WAY WITHOUT Including normal lists in include;
            results.List = paginatedRecords//get all rows or the pagination rows if paginated (skip and take)
                           .Select(s => new
                           {
                               customLinkID = s.CustomLinkID,
                               customTable = (HIFIS_CustomTables)s.HIFIS_CustomTables,
                               customTableID = (int)s.CustomTableID,
                               recordID = (int)s.PrimaryID,
                               customTableFields = s.HIFIS_CustomTables.HIFIS_CustomFields.Where(cf => (includeInactiveFields ? true : cf.ActiveYN == "Y") && !customDisplayFieldTypesList.Contains((int)cf.FieldTypeID) && cf.Position != null).OrderBy(cf => cf.Position).Take(iMaxFldPos).Select(cf => new { fieldID = cf.CustomFieldID }),
                               recordData = s.HIFIS_CustomData.Where(cd => (includeInactiveFields ? true : cd.HIFIS_CustomFields.ActiveYN == "Y") && cd.HIFIS_CustomFields.Position != null && !customDisplayFieldTypesList.Contains((int)cd.HIFIS_CustomFields.FieldTypeID)).OrderBy(cf => cf.HIFIS_CustomFields.Position).Take(iMaxFldPos).Select(cd => new
                               {
                                   customTableFieldID = cd.CustomFieldID,
                                   position = (int?)cd.HIFIS_CustomFields.Position,
                                   customTableFieldDataID = cd.CustomDataID,
                                   customTableLinkID = cd.CustomLinkID,
                                   fieldTypeID = cd.HIFIS_CustomFields.FieldTypeID,
                                   booleanValue = (cd.BooleanValue.HasValue ? cd.BooleanValue.Value : false),
                                   customTableFieldDropdownID = cd.CustomLinkID,
                                   dateValue = cd.DateValue,
                                   timeValue = cd.TimeValue,
                                   decimalValue = cd.DecimalValue,
                                   documentID = cd.DocumentID,
                                   numericValue = cd.NumericValue,
                                   textValue = cd.TextValue,
                                   multiSelectValue = cd.HIFIS_CustomDataDropDownSelected,
                                   attachmentDisplay = cd.HIFIS_Documents == null ? (AttachmentDisplay)null : new AttachmentDisplay() { DocumentID = cd.HIFIS_Documents.DocumentID, DocumentName = cd.HIFIS_Documents.Name, MIMEType = cd.HIFIS_Documents.MIMEType },
                                   lookupTableName = cd.HIFIS_CustomFields.HIFIS_LookupTables.TableName,
                                   fieldNameE = cd.HIFIS_CustomFields.NameE,
                                   fieldNameF = cd.HIFIS_CustomFields.NameF,
                               })
                           }).AsEnumerable().Select(p => new CustomTableRecord
                           {
                               CustomTableLinkID = p.customLinkID,
                               CustomTable = CustomTablesMapper.ToWCF(p.customTable, authentication, includeInactiveFields, true),
                               CustomTableID = p.customTableID,
                               RecordID = p.recordID,
                               CustomTableFields = p.customTableFields.Select(cf => new CustomTableFieldDisplay() { CustomTableFieldID = cf.fieldID }).ToList(),
                               RecordData = p.recordData.Select(cd => new CustomTableFieldData()
                               {
                                   CustomTableFieldID = cd.customTableFieldID,
                                   Position = cd.position,
                                   CustomTableFieldDataID = cd.customTableFieldDataID,
                                   CustomTableLinkID = cd.customTableLinkID,
                                   FieldTypeID = cd.fieldTypeID,
                                   BooleanValue = cd.booleanValue,
                                   CustomTableFieldDropdownID = cd.customTableFieldDropdownID,
                                   DateValue = cd.dateValue,
                                   TimeValue = cd.timeValue,
                                   DecimalValue = cd.decimalValue,
                                   DocumentID = cd.documentID,
                                   NumericValue = cd.numericValue,
                                   TextValue = cd.textValue,
                                   MultiSelectValue = cd.multiSelectValue.Select(m => m.CustomLookUpID).ToList(),
                                   AttachmentDisplay = cd.attachmentDisplay,
                                   LookupTableName = cd.lookupTableName,
                                   FieldName = BaseTableMapper.isEnglish(authentication) ? cd.fieldNameE : cd.fieldNameF,
                               }).ToList()
                           }).ToList();


            // Each record lists at most MaxFieldPosition field IDs and data entries, ordered by
            // field Position. Fields with no Position are skipped, and so are inactive fields
            // unless includeInactiveFields is set. With a cap of 5 and 8 eligible fields, only the
            // five lowest positions appear.
            return results;
        }


    }
}
