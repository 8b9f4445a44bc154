/*
 * Widens a custom-link search so it also matches rows whose lookup-dropdown field shows a name
 * containing the search text, in the current culture's language.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.DOMAIN.Classes;
using System;
using System.Linq;
using System.Data;
using HIFIS.ENUMS;
using NLog;
using System.Data.SqlClient;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Linq.Expressions;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class CustomTablesBusinessRules : BaseBusinessRules
    {
        #region private methods

        /// <summary>
        /// Reads the lookup table name from the database at once, then returns filteredQuery plus
        /// the matching baseQuery rows, still as an unexecuted query.
        /// </summary>
        IQueryable<HIFIS_CustomLinks> applyLkpTableFiltering(IQueryable<HIFIS_CustomLinks> baseQuery,
           IQueryable<HIFIS_CustomLinks> filteredQuery, int iFieldPosition, CustomTableFilters ctfilters, Authentication authentication)
        {
            // Runs immediately: the table name comes from the field at iFieldPosition on the first
            // link's custom table.
            string lkpTable = baseQuery.Select(l => l.HIFIS_CustomTables.HIFIS_CustomFields.Where(c => c.Position == iFieldPosition).FirstOrDefault().HIFIS_LookupTables.TableName).FirstOrDefault();
            var lkpList = GetLookupQuery(lkpTable);
            // Only "en-CA" searches NameE; every other culture value searches NameF.
            if (authentication.CurrentCulture == "en-CA")
            {
                // Stored values are joined to lookup rows by treating NumericValue as the lookup
                // ID, and ID is cast to int? so both keys match in type. A null NumericValue never
                // joins. Union drops links already in filteredQuery, so repeated calls do not
                // duplicate rows.
                filteredQuery = filteredQuery.Union(
                   baseQuery.Where(s =>
                       s.HIFIS_CustomData.Join(
                           lkpList,
                           cdata => cdata.NumericValue,
                           lkp => (int?)lkp.ID,
                           (cdata, lkp) => new CustomDataWithLookup<HIFIS_CustomData, LkpTables>(cdata, lkp)
                       ).Any(cd => cd.Data.HIFIS_CustomFields.FieldTypeID == (int)ENUMS.CommonClasses.CustomTableFieldTypes.LookupTablesDropDown
                                   && cd.Data.HIFIS_CustomFields.Position == iFieldPosition
                                   && cd.Lookup.NameE.Contains(ctfilters.StringSearch)
                       )
                   )
                );
            }
            else
            {
                filteredQuery = filteredQuery.Union(
                  baseQuery.Where(s =>
                      s.HIFIS_CustomData.Join(
                          lkpList,
                          cdata => cdata.NumericValue,
                          lkp => (int?)lkp.ID,
                          (cdata, lkp) => new CustomDataWithLookup<HIFIS_CustomData, LkpTables>(cdata, lkp)
                      ).Any(cd => cd.Data.HIFIS_CustomFields.FieldTypeID == (int)ENUMS.CommonClasses.CustomTableFieldTypes.LookupTablesDropDown
                                  && cd.Data.HIFIS_CustomFields.Position == iFieldPosition
                                  && cd.Lookup.NameF.Contains(ctfilters.StringSearch)
                      )
                  )
               );
            }
            return filteredQuery;
        }
        #endregion private methods
    }
}
