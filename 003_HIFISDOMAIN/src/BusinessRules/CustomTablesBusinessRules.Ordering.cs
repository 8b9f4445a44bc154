/*
 * Sorts a query of custom links by the value each link holds in one custom-table column, and
 * returns the query still unexecuted. The filter supplies two things: the field position that
 * picks the matching HIFIS_CustomData row on each link, and a one-based column index into
 * FieldTypesArray whose type code picks the value to sort by. Plain values are read straight off
 * that data row. Reference values are joined to another repository so rows sort by a display name,
 * and the session culture chooses between the NameE and NameF columns. Only the lookup-table case
 * runs a query here; it does so to find a table name before handing off to applyLkpTableOrdering.
 */
using System;
using System.Linq;
using HIFIS.DATA.EntityDataModel;
using System.Linq.Expressions;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.Repositories;
namespace HIFIS.DOMAIN.BusinessRules
{
    partial class CustomTablesBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Each branch replaces filteredQuery with an OrderBy or OrderByDescending over the same
        /// source, so any ordering the caller applied before is not kept. The sort key is built as
        /// an expression for the query provider to translate, and nothing is sorted in memory here.
        /// authentication is read without a null check in the culture-dependent branches (12, 3,
        /// 23, 24), so it must be non-null whenever one of those type codes is chosen.
        /// </summary>
        IQueryable<HIFIS_CustomLinks> applyOrdering(IQueryable<HIFIS_CustomLinks> filteredQuery, CustomTableFilters ctfilters, Authentication authentication)
        {

            // With no filters the query is returned exactly as it came in, unsorted.
            if (ctfilters != null)
            {
                // The field position is captured into a local so every lambda below compares
                // HIFIS_CustomFields.Position against the same fixed number.
                int icolPosition = ctfilters.OrderFieldPosition;
                // OrderColumnPosition is one-based: a value of 3 reads FieldTypesArray[2]. A value
                // of 0, or one past the end of the array, fails on the index before any ordering
                // is applied.
                int orderType = ctfilters.FieldTypesArray[ctfilters.OrderColumnPosition - 1];
                // A null OrderDescending counts as ascending; only an explicit true sorts
                // descending.
                bool orderDescending = ctfilters.OrderDescending != null && (bool)ctfilters.OrderDescending;
                // The type code picks both the column on the data row and, for reference types,
                // which table to join for a readable name.
                switch (orderType)
                {
                    // Any code not listed below falls through to this text sort, so an unknown
                    // field type still yields a stable ordering by TextValue rather than an error.
                    case 1:  //'Alphanumeric
                    default:
                        if (orderDescending)
                        {
                            // FirstOrDefault picks, for each link, the first data row whose field
                            // sits at the ordered position; the sort key is that row's TextValue.
                            filteredQuery = filteredQuery.OrderByDescending(s => s.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).TextValue);
                        }
                        else
                        {
                            filteredQuery = filteredQuery.OrderBy(s => s.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).TextValue);
                        }

                        break;
                    // Whole numbers are kept in NumericValue, so they sort numerically here; the
                    // same column sorted as text would put "10" before "9".
                    case 6:  //'Number
                        if (orderDescending)
                        {
                            filteredQuery = filteredQuery.OrderByDescending(s => s.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).NumericValue);
                        }
                        else
                        {
                            filteredQuery = filteredQuery.OrderBy(s => s.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).NumericValue);
                        }

                        break;

                    // Codes 8 and 14 share the decimal branch and sort by DecimalValue.
                    case 8:
                    case 14:  //'Decimal
                        if (orderDescending)
                        {
                            filteredQuery = filteredQuery.OrderByDescending(s => s.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).DecimalValue);
                        }
                        else
                        {
                            filteredQuery = filteredQuery.OrderBy(s => s.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).DecimalValue);
                        }

                        break;
                    // Sorts by BooleanValue, so in ascending order false rows come before true
                    // rows.
                    case 4:  // 'YesNo
                        if (orderDescending)
                        {
                            filteredQuery = filteredQuery.OrderByDescending(s => s.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).BooleanValue);
                        }
                        else
                        {
                            filteredQuery = filteredQuery.OrderBy(s => s.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).BooleanValue);
                        }

                        break;
                    // Codes 2, 7 and 10 share this branch. Date and time are stored in separate
                    // columns, so DateValue is the primary key and TimeValue breaks ties.
                    case 2:
                    case 7:
                    case 10:  //'Date and Time
                        if (orderDescending)
                        {
                            // Example: two rows with the same DateValue and times 09:00 and 14:30
                            // come out 14:30 first when descending, then 09:00.
                            filteredQuery = filteredQuery.OrderByDescending(s => s.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).DateValue)
                                .ThenByDescending(s => s.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).TimeValue);
                        }
                        else
                        {
                            filteredQuery = filteredQuery.OrderBy(s => s.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).DateValue)
                               .ThenBy(s => s.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).TimeValue);
                        }

                        break;
                    // The sort key is the name of the first selected drop-down entry on the data
                    // row, reached through HIFIS_CustomDataDropDownSelected and its
                    // HIFIS_CustomLookUps.
                    case 12:  //'Ranking

                        // Only the exact string "en-CA" selects the English names. Every other
                        // culture value, including other English cultures, gets the French names.
                        if (authentication.CurrentCulture == "en-CA")
                        {
                            if (orderDescending)
                                filteredQuery = filteredQuery.OrderByDescending(l => l.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).HIFIS_CustomDataDropDownSelected.FirstOrDefault().HIFIS_CustomLookUps.NameE);
                            else
                                filteredQuery = filteredQuery.OrderBy(l => l.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).HIFIS_CustomDataDropDownSelected.FirstOrDefault().HIFIS_CustomLookUps.NameE);
                        }
                        else
                        {
                            if (orderDescending)
                                filteredQuery = filteredQuery.OrderByDescending(l => l.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).HIFIS_CustomDataDropDownSelected.FirstOrDefault().HIFIS_CustomLookUps.NameF);
                            else
                                filteredQuery = filteredQuery.OrderBy(l => l.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).HIFIS_CustomDataDropDownSelected.FirstOrDefault().HIFIS_CustomLookUps.NameF);
                        }

                        break;
                    // The stored value here is an ID in NumericValue, not a name, so the data rows
                    // are joined to the custom lookup rows to sort by the lookup's name.
                    case 3: // 'custom table Lookup, need look up the lookup table
                        // The repository query is only composed here. It is embedded as the inner
                        // sequence of the Join, so the provider folds it into the same query
                        // instead of loading it first.
                        var qlookup = new DataRepository<HIFIS_CustomLookUps>(base.UnitOfWork).Get();

                        if (authentication.CurrentCulture == "en-CA")
                        {
                            if (orderDescending)
                            {
                                // The Join pairs NumericValue with the lookup ID. ID is cast to
                                // int? so both keys have the same type as NumericValue. Data rows
                                // with no matching lookup drop out before the position filter, so
                                // such a link gets no name to sort on.
                                filteredQuery = filteredQuery
                                    .OrderByDescending(s => s.HIFIS_CustomData
                                                        .Join(qlookup, cdata => cdata.NumericValue, lkp => (int?)lkp.ID,
                                                        (cdata, lkp) => new { cdata, lkp })
                                                        .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                                        .lkp.NameE);
                            }
                            else
                            {
                                filteredQuery = filteredQuery
                                    .OrderBy(s => s.HIFIS_CustomData
                                    .Join(qlookup, cdata => cdata.NumericValue, lkp => (int?)lkp.ID,
                                    (cdata, lkp) => new { cdata, lkp })
                                                .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                                .lkp.NameE);
                            }

                        }
                        else
                        {
                            // Same join as the English branch, sorting by the lookup's French
                            // name.
                            if (orderDescending)
                            {
                                filteredQuery = filteredQuery
                               .OrderByDescending(s => s.HIFIS_CustomData
                               .Join(qlookup, cdata => cdata.NumericValue, lkp => (int?)lkp.ID,
                               (cdata, lkp) => new { cdata, lkp })
                                           .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                           .lkp.NameF);
                            }
                            else
                            {
                                filteredQuery = filteredQuery
                                    .OrderBy(s => s.HIFIS_CustomData
                                    .Join(qlookup, cdata => cdata.NumericValue, lkp => (int?)lkp.ID,
                                    (cdata, lkp) => new { cdata, lkp })
                                                .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                                .lkp.NameF);
                            }
                        }
                        break;
                    // NumericValue holds a country ID, joined to HIFIS_CountryTypes so rows sort
                    // by country name in the session's language.
                    case 23:  //'Country

                        // Like the other joined cases, this repository query stays unexecuted and
                        // becomes part of the ordering expression.
                        var qCountry = new DataRepository<HIFIS_CountryTypes>(base.UnitOfWork).Get();
                        if (authentication.CurrentCulture == "en-CA")
                        {
                            if (orderDescending)
                            {
                                // Picks the first joined pair at the ordered position and sorts by
                                // the country's English name.
                                filteredQuery = filteredQuery
                               .OrderByDescending(s => s.HIFIS_CustomData
                               .Join(qCountry, cdata => cdata.NumericValue, country => (int?)country.ID,
                               (cdata, country) => new { cdata, country })
                                           .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                           .country.NameE);
                            }
                            else
                            {
                                filteredQuery = filteredQuery
                                   .OrderBy(s => s.HIFIS_CustomData
                                   .Join(qCountry, cdata => cdata.NumericValue, country => (int?)country.ID,
                                   (cdata, country) => new { cdata, country })
                                               .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                               .country.NameE);
                            }

                        }
                        else
                        {
                            // French-culture variant of the country sort, keyed on NameF.
                            if (orderDescending)
                            {
                                filteredQuery = filteredQuery
                                .OrderByDescending(s => s.HIFIS_CustomData
                                .Join(qCountry, cdata => cdata.NumericValue, country => (int?)country.ID,
                                (cdata, country) => new { cdata, country })
                                            .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                            .country.NameF);
                            }
                            else
                            {
                                filteredQuery = filteredQuery
                                   .OrderBy(s => s.HIFIS_CustomData
                                   .Join(qCountry, cdata => cdata.NumericValue, country => (int?)country.ID,
                                   (cdata, country) => new { cdata, country })
                                               .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                               .country.NameF);
                            }
                        }

                        break;
                    // Place names come from a single Name column, so this sort ignores the session
                    // culture.
                    case 22:  //'Location
                        // Unlike the other joined cases, this one reuses the drPlaces repository
                        // held by the class instead of building a new DataRepository on the
                        // current UnitOfWork.
                        var qLocation = drPlaces.Get();
                        if (orderDescending)
                        {
                            // NumericValue is matched against PlaceID, and the matching place's
                            // Name becomes the sort key.
                            filteredQuery = filteredQuery
                              .OrderByDescending(s => s.HIFIS_CustomData
                              .Join(qLocation, cdata => cdata.NumericValue, place => (int?)place.PlaceID,
                              (cdata, place) => new { cdata, place })
                                          .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                          .place.Name);
                        }
                        else
                        {
                            filteredQuery = filteredQuery
                              .OrderBy(s => s.HIFIS_CustomData
                              .Join(qLocation, cdata => cdata.NumericValue, place => (int?)place.PlaceID,
                              (cdata, place) => new { cdata, place })
                                          .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                          .place.Name);
                        }

                        break;
                    // NumericValue holds a role type ID, joined to HIFIS_PeopleRoleTypes so rows
                    // sort by role name in the session's language.
                    case 24:   //'Roles
                        var qRoles = new DataRepository<HIFIS_PeopleRoleTypes>(base.UnitOfWork).Get();

                        if (authentication.CurrentCulture == "en-CA")
                        {
                            if (orderDescending)
                            {
                                // English role names are used only when the culture is exactly
                                // "en-CA".
                                filteredQuery = filteredQuery
                               .OrderByDescending(s => s.HIFIS_CustomData
                               .Join(qRoles, cdata => cdata.NumericValue, role => (int?)role.ID,
                               (cdata, role) => new { cdata, role })
                                           .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                           .role.NameE);
                            }
                            else
                            {
                                filteredQuery = filteredQuery
                                    .OrderBy(s => s.HIFIS_CustomData
                                    .Join(qRoles, cdata => cdata.NumericValue, role => (int?)role.ID,
                                    (cdata, role) => new { cdata, role })
                                                .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                                .role.NameE);
                            }
                        }
                        else
                        {
                            // French-culture variant, sorting the joined role by NameF.
                            if (orderDescending)
                            {
                                filteredQuery = filteredQuery
                                .OrderByDescending(s => s.HIFIS_CustomData
                                .Join(qRoles, cdata => cdata.NumericValue, role => (int?)role.ID,
                                (cdata, role) => new { cdata, role })
                                            .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                            .role.NameF);
                            }
                            else
                            {
                                filteredQuery = filteredQuery
                                   .OrderBy(s => s.HIFIS_CustomData
                                   .Join(qRoles, cdata => cdata.NumericValue, role => (int?)role.ID,
                                   (cdata, role) => new { cdata, role })
                                               .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                               .role.NameF);
                            }
                        }

                        break;
                    // Organizations have one Name column, so the sort does not depend on culture.
                    case 28:  //'Organization
                        var qOrganization = new DataRepository<HIFIS_Organizations>(base.UnitOfWork).Get();
                        if (orderDescending)
                        {
                            // The key is matched on OrganizationID, and the organization's Name is
                            // used as the sort key.
                            filteredQuery = filteredQuery
                             .OrderByDescending(s => s.HIFIS_CustomData
                             .Join(qOrganization, cdata => cdata.NumericValue, Org => (int?)Org.OrganizationID,
                             (cdata, Org) => new { cdata, Org })
                                         .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                         .Org.Name);
                        }
                        else
                        {
                            filteredQuery = filteredQuery
                                .OrderBy(s => s.HIFIS_CustomData
                                .Join(qOrganization, cdata => cdata.NumericValue, Org => (int?)Org.OrganizationID,
                                (cdata, Org) => new { cdata, Org })
                                            .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                            .Org.Name);
                        }

                        break;
                    // NumericValue holds a ClientID. Clients are sorted by their linked person's
                    // MetaDataSearch value rather than by a column on the client row.
                    case 27:  //'Client
                        var qClients = new DataRepository<HIFIS_Clients>(base.UnitOfWork).Get();
                        if (orderDescending)
                        {
                            // The sort key is reached through client.HIFIS_People, so both the
                            // client and its person must be reachable for a link to get a non-null
                            // key.
                            filteredQuery = filteredQuery
                            .OrderByDescending(s => s.HIFIS_CustomData
                            .Join(qClients, cdata => cdata.NumericValue, client => (int?)client.ClientID,
                            (cdata, client) => new { cdata, client })
                                        .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                        .client.HIFIS_People.MetaDataSearch);
                        }
                        else
                        {
                            filteredQuery = filteredQuery
                               .OrderBy(s => s.HIFIS_CustomData
                               .Join(qClients, cdata => cdata.NumericValue, client => (int?)client.ClientID,
                               (cdata, client) => new { cdata, client })
                                           .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                           .client.HIFIS_People.MetaDataSearch);
                        }

                        break;
                    // NumericValue holds a PersonID joined straight to HIFIS_People, and the sort
                    // uses MetaDataSearch, the same key as the client case.
                    case 26:  //'People
                        var qPeoples = new DataRepository<HIFIS_People>(base.UnitOfWork).Get();
                        if (orderDescending)
                        {
                            filteredQuery = filteredQuery
                            .OrderByDescending(s => s.HIFIS_CustomData
                            .Join(qPeoples, cdata => cdata.NumericValue, people => (int?)people.PersonID,
                            (cdata, people) => new { cdata, people })
                                        .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                        .people.MetaDataSearch);
                        }
                        else
                        {
                            filteredQuery = filteredQuery
                               .OrderBy(s => s.HIFIS_CustomData
                               .Join(qPeoples, cdata => cdata.NumericValue, people => (int?)people.PersonID,
                               (cdata, people) => new { cdata, people })
                                           .FirstOrDefault(c => c.cdata.HIFIS_CustomFields.Position == icolPosition)
                                           .people.MetaDataSearch);
                        }

                        break;
                    // The lookup table to sort by is not fixed by the type code, so its name is
                    // read from the field definition first.
                    case 25:  //'Lookup table
                        // This line runs a query at once: FirstOrDefault on the IQueryable fetches
                        // the table name from whichever link comes first. The result fits every
                        // link only when all links share one custom table definition. An empty
                        // query or no field at that position yields a null name.
                        string LookUpTableName = filteredQuery.Select(l => l.HIFIS_CustomTables.HIFIS_CustomFields.FirstOrDefault(c => c.Position == icolPosition).HIFIS_LookupTables.TableName).FirstOrDefault();
                        // The table name, the filters and the authentication are passed on, and
                        // the query returned by applyLkpTableOrdering replaces filteredQuery.
                        filteredQuery = this.applyLkpTableOrdering(filteredQuery, LookUpTableName, ctfilters, authentication);
                        break;

                    // Document fields sort by the linked HIFIS_Documents row's Name.
                    case 13:  //'Document
                        if (orderDescending)
                        {
                            // The document is reached through the data row's navigation property
                            // rather than a join, so no repository query is needed here.
                            filteredQuery = filteredQuery.OrderByDescending(l => l.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).HIFIS_Documents.Name);
                        }
                        else
                        {
                            filteredQuery = filteredQuery.OrderBy(l => l.HIFIS_CustomData.FirstOrDefault(c => c.HIFIS_CustomFields.Position == icolPosition).HIFIS_Documents.Name);
                        }

                        break;
                }
            }

            // The caller gets the ordered but unexecuted query, or the input query unchanged when
            // no filters were given.
            return filteredQuery;
        }
    }
}
