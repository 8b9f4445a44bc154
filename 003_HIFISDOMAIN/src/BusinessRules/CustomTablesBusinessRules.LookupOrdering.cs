using System.Linq;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class CustomTablesBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Apply a user-selected ordering to data coming from a Lookup Table.
        /// </summary>
        /// <param name="filteredQuery">The query to order.</param>
        /// <param name="tablename">The name of the Lookup Table.</param>
        /// <param name="ctfilters">The filters passed in from the client.</param>
        /// <param name="authentication">The caller's authentication, which carries the current culture.</param>
        /// <returns>The query that was passed in, but with an ordering applied.</returns>
        private IQueryable<HIFIS_CustomLinks> applyLkpTableOrdering(IQueryable<HIFIS_CustomLinks> filteredQuery, string tablename, CustomTableFilters ctfilters, Authentication authentication)
        {
            // With no table name, the query is returned with no ordering applied.
            if (tablename == null)
                return filteredQuery;

            // Lookup tables have multiple fields, so we must go to the HIFIS_CustomFields table to find out which of those fields are being ordered on.
            int icolPosition = ctfilters.OrderFieldPosition;
            // A null OrderDescending counts as ascending.
            bool blnOrderDescending = ctfilters.OrderDescending.HasValue && ctfilters.OrderDescending.Value;

            var lkpList = GetLookupQuery(tablename);

            // There are two cultures in use, each of which has a selection of correct columns from the lookup tables and must be replaced with whichever culture was passed.
            if (authentication.CurrentCulture == "en-CA")
            {
                // Only the exact string "en-CA" sorts by NameE; every other culture, including
                // null, sorts by NameF.
                if (blnOrderDescending)
                {
                    // The cast to int? gives the lookup key the same type as the nullable
                    // NumericValue, so the two join keys match. If no custom data at icolPosition
                    // joins to a lookup entry, FirstOrDefault yields null and so does the sort
                    // key. This relies on the query provider carrying that null through rather
                    // than throwing.
                    filteredQuery = filteredQuery
                        .OrderByDescending(s => s.HIFIS_CustomData
                            .Join(lkpList, cdata => cdata.NumericValue, lkptable => (int?)lkptable.ID, (cdata, lkptable) => new { cdata, lkptable })
                            .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition).lkptable.NameE);
                }
                else
                {
                    filteredQuery = filteredQuery
                        .OrderBy(s => s.HIFIS_CustomData
                            .Join(lkpList, cdata => cdata.NumericValue, lkptable => (int?)lkptable.ID, (cdata, lkptable) => new { cdata, lkptable })
                            .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition).lkptable.NameE);
                }
            }
            else
            {
                if (blnOrderDescending)
                {
                    filteredQuery = filteredQuery
                        .OrderByDescending(s => s.HIFIS_CustomData
                            .Join(lkpList, cdata => cdata.NumericValue, lkptable => (int?)lkptable.ID, (cdata, lkptable) => new { cdata, lkptable })
                            .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition).lkptable.NameF);
                }
                else
                {
                    filteredQuery = filteredQuery
                        .OrderBy(s => s.HIFIS_CustomData
                            .Join(lkpList, cdata => cdata.NumericValue, lkptable => (int?)lkptable.ID, (cdata, lkptable) => new { cdata, lkptable })
                            .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition).lkptable.NameF);
                }
            }

            return filteredQuery;
        }
    }
}
