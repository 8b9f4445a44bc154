/*
 * Reads, sorts, pages and writes person records, scoped to the caller's cluster or organization,
 * and returns transport objects built by the people mappers. GetPagedList has two paths. With
 * search text it runs raw SQL against a MetaDataSearch column. Without it, it builds a LINQ query
 * that the database sorts and pages. GetPList, GetUserList, GetList and GetSearchList filter on
 * five name fields, load the matches, then sort and page them in memory. The write methods
 * validate the incoming object, map it onto an entity, replace its role rows and commit through
 * the shared unit of work, folding caught errors into a validation result.
 */
using AutoMapper;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using HIFIS.DATA.UnitsOfWork;
using SqlParameter = Npgsql.NpgsqlParameter;
using System.Data.Entity;
using HIFIS.DOMAIN.Mappers;
namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Uses the drPeople and drPeopleRoles repositories, GetPerson, TitleCase and UnitOfWork from
    /// PeopleBusinessRules. It declares no fields of its own, so every write here ends in
    /// UnitOfWork.SaveChanges on the unit of work the base class was given.
    /// </summary>
    internal class PeopleVitalsBusinessRules : PeopleBusinessRules
    {
        /// <summary>
        /// The unit of work is passed straight to the base class; nothing else is stored here.
        /// </summary>
        public PeopleVitalsBusinessRules(UnitOfWork UnitOfWork)
            : base(UnitOfWork)
        { }

        #region "Read Methods"

        /// <summary>
        /// Returns one page of people through two different paths. With non-empty search text, raw
        /// SQL caps the rows at pMaximumRows and ignores pBeginRowIndex, pOrderBy and
        /// pOrderByDirection. With empty text, a LINQ query filtered by role and cluster is sorted
        /// as requested, skips pBeginRowIndex whole pages and counts all matches. pBeginRowIndex is
        /// therefore a page number, not a row number.
        /// </summary>
        internal PeoplePagedList GetPagedList(Authentication authentication,
                                              string pSearchString = "",
                                              int PeopleRoleType = 0,
                                              int pMaximumRows = 0,
                                              int pBeginRowIndex = 0,
                                              bool allowClientsInSearch = false,
                                              bool ShowHiddenClients = false,
                                              OrderByPeopleList? pOrderBy = OrderByPeopleList.Name,
                                              OrderByDirection? pOrderByDirection = OrderByDirection.Ascending)
        {
            PeoplePagedList _list = new PeoplePagedList();
            List<PeopleVitals> _peopleVitalsList = new List<PeopleVitals>();

            // A null search is treated like an empty one, so it goes to the no-search branch
            // instead of reaching Trim.
            if (pSearchString == null)
                pSearchString = "";

            if (pSearchString != "")
            {
                // Only the trimmed text is bound. The emptiness test above uses the untrimmed
                // string, so a search of spaces alone still takes this branch and binds an empty
                // string. The LIKE pattern '%%' then matches every row with a non-null
                // MetaDataSearch.
                string search = pSearchString.Trim();

                // A new context is opened for the raw queries instead of going through the
                // repositories. Database.SqlQuery maps the selected columns onto PeopleVitals
                // objects, which the context does not track.
                HIFISEntities db = new HIFISEntities();
                var database = db.Database;
                // Searching by role
                if (PeopleRoleType != 0)
                {
                    // Finds people in the caller's cluster who hold the given role type and whose
                    // MetaDataSearch contains the search text, sorted by last name. Only the
                    // search text travels as the @Search parameter; the row cap, role type and
                    // cluster ID are written into the SQL text.
                    string querySearchByRole = string.Format(@"SELECT TOP " + pMaximumRows.ToString() + @" P.*
                                            FROM HIFIS_People AS P
                                            JOIN HIFIS_People_PeopleRoles PPR ON P.PersonID = PPR.PersonID
                                            WHERE PPR.PeopleRoleTypeID = " + PeopleRoleType.ToString() + " AND P.ClusterID = " + authentication.CurrentClusterID + " AND P.MetaDataSearch LIKE '%' + @Search + '%' ORDER BY P.LastName ASC");
                    // SqlParameter here is the Npgsql parameter type, through the using alias at
                    // the top of the file.
                    var paramSearch = new SqlParameter("@Search", search);
                    _peopleVitalsList = database.SqlQuery<PeopleVitals>(querySearchByRole, paramSearch).ToList();
                }
                // Clients
                else
                {
                    // Clients are searched only when the caller allows it. Otherwise the final
                    // else searches people who hold no roles or some role other than 11.
                    if (allowClientsInSearch)
                    {
                        // Picks the first consent type whose English name contains Declined, read
                        // through yet another new context. Its ID is written into the query text
                        // below, so the query needs this lookup to find a row. If none is found,
                        // declinedConsent is null and reading its ID throws out of this method.
                        var declinedConsent = new HIFISEntities().HIFIS_ConsentTypes
                                          .Where(x => x.NameE.Contains("Declined")).FirstOrDefault();

                        if (ShowHiddenClients)
                        {
                            // The first half selects clients in the cluster who match the search
                            // and whose consent type is not the declined one, or is the declined
                            // one but was recorded for the caller's organization. The second half
                            // adds anyone matching the search who holds a role other than 11 or no
                            // role at all. UNION merges the halves and drops duplicate rows, and
                            // ORDER BY sorts the combined result by last name.
                            string querySearchClients = string.Format(@"SELECT TOP " + pMaximumRows.ToString() + @" * FROM ( SELECT  FT_TBL.*
                                            FROM HIFIS_People AS FT_TBL
                                            INNER JOIN HIFIS_Clients clients ON FT_TBL.PersonID = clients.PersonID
											INNER JOIN HIFIS_Consent consent ON clients.ClientID = consent.ClientID
										    INNER JOIN HIFIS_ConsentTypes CONSENTTYPES ON consent.ConsentTypeID = CONSENTTYPES.ID
										    INNER JOIN HIFIS_Consent_ServiceProviders consentsp ON consent.ConsentID = consentsp.ConsentID
										    INNER JOIN HIFIS_Organizations org ON consentsp.OrgID = org.OrganizationID
                                            WHERE FT_TBL.ClusterID = " + authentication.CurrentClusterID + " AND ((consenttypes.ID = " + declinedConsent.ID + " AND consentsp.OrgID = " + authentication.CurrentOrgID + ") OR CONSENTTYPES.id NOT IN(" + declinedConsent.ID + @"))
                                            AND FT_TBL.MetaDataSearch LIKE '%' + @Search + '%'
                                            ) as clients 
                                            UNION (SELECT DISTINCT FT_TBL.*
                                            FROM HIFIS_People AS FT_TBL
                                            LEFT JOIN HIFIS_People_PeopleRoles ON FT_TBL.PersonID = HIFIS_People_PeopleRoles.PersonID
                                            WHERE (HIFIS_People_PeopleRoles.PeopleRoleTypeID <> 11 OR HIFIS_People_PeopleRoles.PersonID IS NULL)
                                            AND FT_TBL.ClusterID = " + authentication.CurrentClusterID + " AND FT_TBL.MetaDataSearch LIKE '%' + @Search + '%') ORDER BY LastName ASC");
                            var paramSearch = new SqlParameter("@Search", search);
                            // The ActiveYN test is applied to the returned rows in memory, after
                            // the SQL has run. Inactive people therefore still use up rows from
                            // the TOP cap, and the list can end up shorter than pMaximumRows.
                            _peopleVitalsList = database.SqlQuery<PeopleVitals>(querySearchClients, paramSearch).Where(x => x.ActiveYN.Equals("Y")).ToList();
                        }
                        else
                        {
                            // Without hidden clients, the query returns anyone in the cluster who
                            // matches the search, except people whose client record has
                            // IsStealthYN = 'Y'. No role filter is applied here, so people holding
                            // role type 11 are included.
                            string querySearchClients = string.Format(@"SELECT TOP " + pMaximumRows.ToString() + @"  *
                                            FROM HIFIS_People AS FT_TBL
                                            WHERE FT_TBL.ClusterID = " + authentication.CurrentClusterID + @" AND FT_TBL.MetaDataSearch LIKE '%' + @Search + '%'
                                            AND FT_TBL.PersonID NOT IN (SELECT HIFIS_Clients.PersonID
                                            FROM HIFIS_Clients
                                            WHERE HIFIS_Clients.IsStealthYN='Y')
                                            ORDER BY LastName ASC");
                            var paramSearch = new SqlParameter("@Search", search);
                            _peopleVitalsList = database.SqlQuery<PeopleVitals>(querySearchClients, paramSearch).Where(x => x.ActiveYN.Equals("Y")).ToList();
                        }
                    }
                    else
                    {
                        // The LEFT JOIN keeps people with no role rows (the PersonID IS NULL case)
                        // and every role row other than 11. A person holding roles 11 and 5 passes
                        // through the role-5 row, and DISTINCT collapses the duplicate rows that
                        // people with several roles produce. Only someone whose every role is 11
                        // drops out.
                        string queryAllSearch = string.Format(@"SELECT DISTINCT TOP " + pMaximumRows.ToString() + @" FT_TBL.*
                                            FROM HIFIS_People AS FT_TBL
                                            LEFT JOIN HIFIS_People_PeopleRoles ON FT_TBL.PersonID = HIFIS_People_PeopleRoles.PersonID
                                            WHERE (HIFIS_People_PeopleRoles.PeopleRoleTypeID <> 11 OR HIFIS_People_PeopleRoles.PersonID IS NULL)
                                            AND FT_TBL.ClusterID = " + authentication.CurrentClusterID + "AND FT_TBL.MetaDataSearch LIKE '%' + @Search + '%' ORDER BY LastName ASC");
                        var paramSearch = new SqlParameter("@Search", search);
                        _peopleVitalsList = database.SqlQuery<PeopleVitals>(queryAllSearch, paramSearch).ToList();
                    }
                }

                // Raw SQL results carry no roles, so each person gets a fresh RolesID list filled
                // by its own query, keeping only links whose role type is active. Twenty-five
                // results therefore mean twenty-five extra queries.
                foreach (PeopleVitals person in _peopleVitalsList)
                {
                    person.RolesID = new List<short>();
                    drPeopleRoles.Get(pr => (pr.PersonID == person.PersonID && pr.HIFIS_PeopleRoleTypes.ActiveYN.Equals("Y")), null, null)
                                                .Select(pr => pr.PeopleRoleTypeID)
                                                .ToList()
                                                .ForEach(p => { person.RolesID.Add(p); });
                }

                // The count is the number of rows returned, which the SQL row cap has already
                // limited. The sort fields are reported as null because this branch takes no sort
                // option and every query above orders by last name.
                _list.TotalRowsFound = _peopleVitalsList.Count;
                _list.LastSelectedOrderBy = default(OrderByPeopleList?);
                _list.LastOrderByDirection = default(OrderByDirection?);
                // This mapping uses the PeopleListMapper.ToWCF overload that takes PeopleVitals;
                // the no-search branch maps HIFIS_People entities instead.
                _list.SelectedPeople = (from vital in _peopleVitalsList select PeopleListMapper.ToWCF(vital, authentication)).ToList();

            }
            // For cases where we dont have any search string
            else
            {
                // With no search text the query stays an IQueryable, so the role filter, sort,
                // Skip and Take below are composed into one database query before anything loads.
                IQueryable<HIFIS_People> wherePeopleRoleTypeQuery = drPeople.Get();
                if (PeopleRoleType != 0)
                {
                    // With a role type given, the query keeps people in the caller's cluster who
                    // hold that role, whatever other roles they also have.
                    wherePeopleRoleTypeQuery = wherePeopleRoleTypeQuery.Where(f => f.HIFIS_People_PeopleRoles.Any(p => p.PeopleRoleTypeID == PeopleRoleType) && f.ClusterID == authentication.CurrentClusterID);
                }
                else
                {
                    // Keeps people who hold any role other than 11 or have no roles at all, the
                    // same rule as the LEFT JOIN filter in the search branch. A person whose only
                    // role is 11 is excluded.
                    wherePeopleRoleTypeQuery = wherePeopleRoleTypeQuery.Where(f => (f.HIFIS_People_PeopleRoles.Any(p => p.PeopleRoleTypeID != 11) || f.HIFIS_People_PeopleRoles.Count == 0) && f.ClusterID == authentication.CurrentClusterID);
                }
                // The sort keys are string concatenations, so Smith with Ann sorts as SmithAnn. An
                // option not listed here, including null, leaves the query unsorted.
                switch (pOrderBy)
                {
                    case OrderByPeopleList.Name:
                        if (pOrderByDirection == OrderByDirection.Ascending)
                        {
                            wherePeopleRoleTypeQuery = wherePeopleRoleTypeQuery.OrderBy(f => f.LastName + f.FirstName);
                        }
                        else
                        {
                            wherePeopleRoleTypeQuery = wherePeopleRoleTypeQuery.OrderByDescending(f => f.LastName + f.FirstName);
                        }
                        break;
                    case OrderByPeopleList.DOB:
                        if (pOrderByDirection == OrderByDirection.Ascending)
                        {
                            // Sorts by date of birth first, with the combined name breaking ties.
                            // Descending order reverses both keys.
                            wherePeopleRoleTypeQuery = wherePeopleRoleTypeQuery.OrderBy(f => f.DOB).ThenBy(f => f.LastName + f.FirstName);
                        }
                        else
                        {
                            wherePeopleRoleTypeQuery = wherePeopleRoleTypeQuery.OrderByDescending(f => f.DOB).ThenByDescending(f => f.LastName + f.FirstName);
                        }
                        break;
                    case OrderByPeopleList.HomeCommunity:
                        if (pOrderByDirection == OrderByDirection.Ascending)
                        {
                            // The HomeCommunity option sorts on one concatenated key: Aka1, then
                            // last name, then first name.
                            wherePeopleRoleTypeQuery = wherePeopleRoleTypeQuery.OrderBy(f => f.Aka1 + f.LastName + f.FirstName);
                        }
                        else
                        {
                            wherePeopleRoleTypeQuery = wherePeopleRoleTypeQuery.OrderByDescending(f => f.Aka1 + f.LastName + f.FirstName);
                        }
                        break;
                    case OrderByPeopleList.EstimatedAge:
                        if (pOrderByDirection == OrderByDirection.Ascending)
                        {
                            // EstimatedAge sorts on DOB.Value inside the database query. In
                            // descending order, the name tiebreaker below still runs ascending.
                            wherePeopleRoleTypeQuery = wherePeopleRoleTypeQuery.OrderBy(f => f.DOB.Value).ThenBy(f => f.LastName + f.FirstName);
                        }
                        else
                        {
                            wherePeopleRoleTypeQuery = wherePeopleRoleTypeQuery.OrderByDescending(f => f.DOB.Value).ThenBy(f => f.LastName + f.FirstName);
                        }
                        break;
                    case OrderByPeopleList.PreferredName:
                        // The PreferredName option sorts by the gender type name prefixed to the
                        // combined name. NameE is used when the cached user culture is exactly
                        // en-CA, and NameF for any other culture.
                        if (HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA")
                        {
                            if (pOrderByDirection == OrderByDirection.Ascending)
                            {
                                wherePeopleRoleTypeQuery = wherePeopleRoleTypeQuery.OrderBy(f => f.HIFIS_GenderTypes.NameE + f.LastName + f.FirstName);
                            }
                            else
                            {
                                wherePeopleRoleTypeQuery = wherePeopleRoleTypeQuery.OrderByDescending(f => f.HIFIS_GenderTypes.NameE + f.LastName + f.FirstName);
                            }
                        }
                        else
                        {
                            if (pOrderByDirection == OrderByDirection.Ascending)
                            {
                                wherePeopleRoleTypeQuery = wherePeopleRoleTypeQuery.OrderBy(f => f.HIFIS_GenderTypes.NameF + f.LastName + f.FirstName);
                            }
                            else
                            {
                                wherePeopleRoleTypeQuery = wherePeopleRoleTypeQuery.OrderByDescending(f => f.HIFIS_GenderTypes.NameF + f.LastName + f.FirstName);
                            }
                        }
                        break;
                }

                // pBeginRowIndex counts pages: index 2 with 25 rows per page gives
                // Skip(50).Take(25), which returns rows 51 to 75. Entity Framework accepts Skip
                // only on sorted input, so this step relies on the switch above having applied an
                // order.
                List<HIFIS_People> _queryResults = wherePeopleRoleTypeQuery.Skip(pBeginRowIndex * pMaximumRows).Take(pMaximumRows).ToList();
                // Count runs a second query over the same filters without Skip and Take, so the
                // total covers all matches rather than just this page.
                _list.TotalRowsFound = wherePeopleRoleTypeQuery.Count();
                _list.LastSelectedOrderBy = pOrderBy;
                _list.LastOrderByDirection = pOrderByDirection;
                _list.SelectedPeople = (from vital in _queryResults select PeopleListMapper.ToWCF(vital, authentication)).ToList();
            }
            return _list;
        }

        /// <summary>
        /// Runs a case-insensitive substring search over last, first, middle, Aka1 and Aka2 names,
        /// limited to active people in the caller's cluster. All matches are loaded, then sorted
        /// and paged in memory, so memory use grows with the full match count rather than the page
        /// size.
        /// </summary>
        internal PeoplePagedList GetPList(Authentication authentication,
                                          string pSearchString = "",
                                          OrderByPeopleList pOrderBy = OrderByPeopleList.Name,
                                          OrderByDirection pOrderByDirection = OrderByDirection.Ascending,
                                          int pMaximumRows = 0,
                                          int pBeginRowIndex = 0)
        {
            var _list = new PeoplePagedList();
            var _list1 = new List<PeopleListItem>();
            // A null search becomes an empty string, and lowering it once here lets it match the
            // lowered name fields. An empty search matches everyone with at least one non-null
            // name field, because Contains with an empty string is true.
            pSearchString = pSearchString != null ? pSearchString.ToString().ToLower() : "";

            var _queryResults = new List<HIFIS_People>();

            // ToList materializes every match, so all the sorting below is LINQ to Objects over
            // this list.
            _queryResults = drPeople
                                    .Get(f => (f.LastName != null && f.LastName.ToLower().Contains(pSearchString)
                                    || f.FirstName != null && f.FirstName.ToLower().Contains(pSearchString)
                                    || f.MiddleName != null && f.MiddleName.ToLower().Contains(pSearchString)
                                    || f.Aka1 != null && f.Aka1.ToLower().Contains(pSearchString)
                                    || f.Aka2 != null && f.Aka2.ToLower().Contains(pSearchString))
                                    && f.ClusterID == authentication.CurrentClusterID)
                                    .Where(x => x.ActiveYN.Equals("Y"))
                                    .ToList();

            // In memory, null parts of a concatenated key behave as empty strings, and a person
            // with a null DOB sorts before any date in ascending order.
            switch (pOrderBy)
            {
                case OrderByPeopleList.Name:
                    if (pOrderByDirection == OrderByDirection.Ascending)
                    {
                        _queryResults = _queryResults.OrderBy(f => f.LastName + f.FirstName).ToList();
                    }
                    else
                    {
                        _queryResults = _queryResults.OrderByDescending(f => f.LastName + f.FirstName).ToList();
                    }
                    break;
                case OrderByPeopleList.DOB:
                    if (pOrderByDirection == OrderByDirection.Ascending)
                    {
                        _queryResults = _queryResults.OrderBy(f => f.DOB).ThenBy(f => f.LastName + f.FirstName).ToList();
                    }
                    else
                    {
                        _queryResults = _queryResults.OrderByDescending(f => f.DOB).ThenByDescending(f => f.LastName + f.FirstName).ToList();
                    }
                    break;
                case OrderByPeopleList.HomeCommunity:
                    if (pOrderByDirection == OrderByDirection.Ascending)
                    {
                        _queryResults = _queryResults.OrderBy(f => f.Aka1 + f.LastName + f.FirstName).ToList();
                    }
                    else
                    {
                        _queryResults = _queryResults.OrderByDescending(f => f.Aka1 + f.LastName + f.FirstName).ToList();
                    }
                    break;
                // EstimatedAge uses the same keys as the DOB option in this method, and both keys
                // reverse in descending order.
                case OrderByPeopleList.EstimatedAge:
                    if (pOrderByDirection == OrderByDirection.Ascending)
                    {
                        _queryResults = _queryResults.OrderBy(f => f.DOB).ThenBy(f => f.LastName + f.FirstName).ToList();
                    }
                    else
                    {
                        _queryResults = _queryResults.OrderByDescending(f => f.DOB).ThenByDescending(f => f.LastName + f.FirstName).ToList();
                    }
                    break;
                case OrderByPeopleList.PreferredName:
                    if (HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA")
                    {
                        if (pOrderByDirection == OrderByDirection.Ascending)
                        {
                            _queryResults = _queryResults.OrderBy(f => f.HIFIS_GenderTypes.NameE + f.LastName + f.FirstName).ToList();
                        }
                        else
                        {
                            _queryResults = _queryResults.OrderByDescending(f => f.HIFIS_GenderTypes.NameE + f.LastName + f.FirstName).ToList();
                        }
                    }
                    else
                    {
                        if (pOrderByDirection == OrderByDirection.Ascending)
                        {
                            _queryResults = _queryResults.OrderBy(f => f.HIFIS_GenderTypes.NameF + f.LastName + f.FirstName).ToList();
                        }
                        else
                        {
                            _queryResults = _queryResults.OrderByDescending(f => f.HIFIS_GenderTypes.NameF + f.LastName + f.FirstName).ToList();
                        }
                    }
                    break;
            }

            // The page arithmetic is the same as in GetPagedList: index 0 with 10 rows takes the
            // first 10 sorted people, and pMaximumRows 0 gives an empty page.
            List<HIFIS_People> resultsPage = _queryResults.Skip(pBeginRowIndex * pMaximumRows).Take(pMaximumRows).ToList();

            PeopleListItem item;
            foreach (HIFIS_People pl in resultsPage)
            {
                item = PeopleListMapper.ToWCF(pl, authentication);
                _list1.Add(item);
            }

            _list.LastSelectedOrderBy = pOrderBy;
            _list.LastOrderByDirection = pOrderByDirection;
            _list.SelectedPeople = _list1;
            return _list;
        }

        /// <summary>
        /// Uses the same name search, sorting and paging as GetPList, but only for people who have
        /// at least one user profile. A profile must be linked to the caller's current
        /// organization, the person must be active and PersonID must not be 2. No cluster test is
        /// applied; the organization link sets the scope.
        /// </summary>
        internal PeoplePagedList GetUserList(Authentication authentication,
                                             string pSearchString = "",
                                             OrderByPeopleList pOrderBy = OrderByPeopleList.Name,
                                             OrderByDirection pOrderByDirection = OrderByDirection.Ascending,
                                             int pMaximumRows = 0,
                                             int pBeginRowIndex = 0)
        {
            var _list = new PeoplePagedList();
            var _list1 = new List<PeopleListItem>();
            pSearchString = pSearchString != null ? pSearchString.ToString().ToLower() : "";

            var _queryResults = new List<HIFIS_People>();

            // Get applies the profile test and the name test. The following Where adds the
            // organization link, the PersonID 2 exclusion and the active flag before ToList loads
            // the matches.
            _queryResults = drPeople
                                    .Get(f => f.HIFIS_UserProfiles.Count() > 0
                                    && (f.LastName != null && f.LastName.ToLower().Contains(pSearchString)
                                    || f.FirstName != null && f.FirstName.ToLower().Contains(pSearchString)
                                    || f.MiddleName != null && f.MiddleName.ToLower().Contains(pSearchString)
                                    || f.Aka1 != null && f.Aka1.ToLower().Contains(pSearchString)
                                    || f.Aka2 != null && f.Aka2.ToLower().Contains(pSearchString)))
                                    .Where(p => p.PersonID != 2
                                           && p.HIFIS_UserProfiles.Any(up => up.HIFIS_User_Organization.Any(uo => uo.OrganizationID == authentication.CurrentOrgID))
                                           && p.ActiveYN.Equals("Y"))
                                    .ToList();
            // This switch repeats GetPList's case for case, so both lists order people the same
            // way for the same option and direction.
            switch (pOrderBy)
            {
                case OrderByPeopleList.Name:
                    if (pOrderByDirection == OrderByDirection.Ascending)
                    {
                        _queryResults = _queryResults.OrderBy(f => f.LastName + f.FirstName).ToList();
                    }
                    else
                    {
                        _queryResults = _queryResults.OrderByDescending(f => f.LastName + f.FirstName).ToList();
                    }
                    break;
                case OrderByPeopleList.DOB:
                    if (pOrderByDirection == OrderByDirection.Ascending)
                    {
                        _queryResults = _queryResults.OrderBy(f => f.DOB).ThenBy(f => f.LastName + f.FirstName).ToList();
                    }
                    else
                    {
                        _queryResults = _queryResults.OrderByDescending(f => f.DOB).ThenByDescending(f => f.LastName + f.FirstName).ToList();
                    }
                    break;
                case OrderByPeopleList.HomeCommunity:
                    if (pOrderByDirection == OrderByDirection.Ascending)
                    {
                        _queryResults = _queryResults.OrderBy(f => f.Aka1 + f.LastName + f.FirstName).ToList();
                    }
                    else
                    {
                        _queryResults = _queryResults.OrderByDescending(f => f.Aka1 + f.LastName + f.FirstName).ToList();
                    }
                    break;
                case OrderByPeopleList.EstimatedAge:
                    if (pOrderByDirection == OrderByDirection.Ascending)
                    {
                        _queryResults = _queryResults.OrderBy(f => f.DOB).ThenBy(f => f.LastName + f.FirstName).ToList();
                    }
                    else
                    {
                        _queryResults = _queryResults.OrderByDescending(f => f.DOB).ThenByDescending(f => f.LastName + f.FirstName).ToList();
                    }
                    break;
                case OrderByPeopleList.PreferredName:
                    if (HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA")
                    {
                        if (pOrderByDirection == OrderByDirection.Ascending)
                        {
                            _queryResults = _queryResults.OrderBy(f => f.HIFIS_GenderTypes.NameE + f.LastName + f.FirstName).ToList();
                        }
                        else
                        {
                            _queryResults = _queryResults.OrderByDescending(f => f.HIFIS_GenderTypes.NameE + f.LastName + f.FirstName).ToList();
                        }
                    }
                    else
                    {
                        if (pOrderByDirection == OrderByDirection.Ascending)
                        {
                            _queryResults = _queryResults.OrderBy(f => f.HIFIS_GenderTypes.NameF + f.LastName + f.FirstName).ToList();
                        }
                        else
                        {
                            _queryResults = _queryResults.OrderByDescending(f => f.HIFIS_GenderTypes.NameF + f.LastName + f.FirstName).ToList();
                        }
                    }
                    break;
            }

            // As an example, page 1 with 20 rows per page skips the first 20 sorted users and
            // takes the next 20.
            List<HIFIS_People> resultsPage = _queryResults.Skip(pBeginRowIndex * pMaximumRows).Take(pMaximumRows).ToList();

            PeopleListItem item;
            foreach (HIFIS_People pl in resultsPage)
            {
                item = PeopleListMapper.ToWCF(pl, authentication);
                _list1.Add(item);
            }

            _list.LastSelectedOrderBy = pOrderBy;
            _list.LastOrderByDirection = pOrderByDirection;
            _list.SelectedPeople = _list1;
            return _list;
        }

        /// <summary>
        /// Returns every matching active person in the cluster, sorted by last name then first
        /// name, with no paging. With a role type, the name search applies and the person must hold
        /// that role. With role type 0, the search string is not used and everyone not holding role
        /// type 11 is returned.
        /// </summary>
        internal List<PeopleListItem> GetList(string pString, int PeopleRoleType, Authentication authentication)
        {
            var _list = new List<PeopleListItem>();
            // pString must not be null, because ToLower is called on it directly.
            pString = pString.ToLower();

            List<HIFIS_People> _queryResults = null;

            if (PeopleRoleType != 0)
            {
                _queryResults = drPeople.Get(f =>
                                                    (f.LastName != null && f.LastName.ToLower().Contains(pString)
                                                    || f.FirstName != null && f.FirstName.ToLower().Contains(pString)
                                                    || f.MiddleName != null && f.MiddleName.ToLower().Contains(pString)
                                                    || f.Aka1 != null && f.Aka1.ToLower().Contains(pString)
                                                    || f.Aka2 != null && f.Aka2.ToLower().Contains(pString))
                                                    && f.HIFIS_People_PeopleRoles.Any(p => p.PeopleRoleTypeID == PeopleRoleType)
                                                    && f.ClusterID == authentication.CurrentClusterID
                                                    , null)
                                                    .Where(x => x.ActiveYN.Equals("Y"))
                                                    .OrderBy(l => l.LastName + l.FirstName).ToList();
            }
            else
            {
                // This excludes anyone holding role type 11 at all, even alongside other roles. A
                // person with roles 11 and 5 appears in GetPagedList's default filter but not
                // here.
                _queryResults = drPeople.Get(p => !p.HIFIS_People_PeopleRoles.Any(pr => pr.PeopleRoleTypeID == 11)
                                                    && p.ClusterID == authentication.CurrentClusterID
                                                    && p.ActiveYN.Equals("Y"), null)
                                               .OrderBy(l => l.LastName + l.FirstName).ToList();
            }
            PeopleListItem item;
            foreach (HIFIS_People pl in _queryResults)
            {
                item = PeopleListMapper.ToWCF(pl, authentication);
                _list.Add(item);
            }
            return _list;
        }

        /// <summary>
        /// Runs the same five-field name search as GetList, excluding anyone who holds role type
        /// 11. It returns at most pMaximumRows active people in the cluster, sorted by last name
        /// then first name and wrapped in a PeopleSearchList.
        /// </summary>
        internal PeopleSearchList GetSearchList(string pString, int pMaximumRows, Authentication authentication)
        {
            // pString must not be null. Lowering it here already makes the ToLower calls inside
            // the filter redundant but harmless.
            pString = pString.ToLower();
            PeopleSearchList searchList = new PeopleSearchList();
            var _list = new List<PeopleListItem>();
            IEnumerable<HIFIS_People> _queryResults = null;

            var _orderedResults = drPeople.Get(f =>
                                                    (f.LastName != null && f.LastName.ToLower().Contains(pString.ToLower())
                                                    || f.FirstName != null && f.FirstName.ToLower().Contains(pString.ToLower())
                                                    || f.MiddleName != null && f.MiddleName.ToLower().Contains(pString.ToLower())
                                                    || f.Aka1 != null && f.Aka1.ToLower().Contains(pString.ToLower())
                                                    || f.Aka2 != null && f.Aka2.ToLower().Contains(pString.ToLower()))
                                                    && !f.HIFIS_People_PeopleRoles.Any(pr => pr.PeopleRoleTypeID == 11)
                                                    && f.ClusterID == authentication.CurrentClusterID
                                                    , null)
                                                    .Where(x => x.ActiveYN.Equals("Y"))
                                                    .OrderBy(l => l.LastName + l.FirstName).ToList();

            // The whole sorted match list is loaded before Take trims it, so the cap limits how
            // many people are mapped, not how many are read. pMaximumRows 0 gives an empty list.
            _queryResults = _orderedResults.Take(pMaximumRows).ToList();

            PeopleListItem item;
            foreach (HIFIS_People pl in _queryResults)
            {
                item = PeopleListMapper.ToWCF(pl, authentication);
                _list.Add(item);
            }
            searchList.SelectedPeople = _list;
            return searchList;
        }
        /// <summary>
        /// GetPerson comes from the base class, and its result is mapped straight to PeopleVitals;
        /// this method applies no cluster or organization test.
        /// </summary>
        internal PeopleVitals GetVitals(int personID, Authentication authentication)
        {
            PeopleVitals _record = PeopleMapper.ToWCF(GetPerson(personID));
            return _record;
        }

        #endregion

        #region "Write Methods"

        /// <summary>
        /// Validates the incoming object, normalizes name casing and maps it to an entity stamped
        /// with the caller's cluster. It then stages the entity and its role rows and saves. When
        /// validation fails, the result filled by TryValidate is returned and nothing is written.
        /// </summary>
        internal WCFValidationResult InsertVitals(PeopleVitals pWCF, Authentication authentication)
        {
            WCFValidationResult _return = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(pWCF, ref _return))
            {
                try
                {
                    // Names are passed through the base class's TitleCase before mapping, so the
                    // entity receives the converted values. MiddleName is optional and is
                    // converted only when present.
                    pWCF.FirstName = TitleCase(pWCF.FirstName);
                    pWCF.LastName = TitleCase(pWCF.LastName);
                    if (pWCF.MiddleName != null)
                        pWCF.MiddleName = TitleCase(pWCF.MiddleName);

                    HIFIS_People peopleEntity = PeopleMapper.ToEF(pWCF, authentication);
                    // ClusterID is set after mapping, so any value ToEF produced is overwritten by
                    // the caller's current cluster.
                    peopleEntity.ClusterID = authentication.CurrentClusterID;
                    drPeople.Add(peopleEntity);
                    // Role rows stored under this PersonID are removed, then the entity's own
                    // HIFIS_People_PeopleRoles collection is added; Add is chained onto the result
                    // of RemoveAll. UpdateVitals uses the same replace pattern.
                    drPeopleRoles.RemoveAll(ef => ef.PersonID == peopleEntity.PersonID).Add(peopleEntity.HIFIS_People_PeopleRoles);

                    UnitOfWork.SaveChanges();
                    // ObjectID is read after SaveChanges, which is when Entity Framework writes
                    // back a store-generated key.
                    _return.ObjectID = peopleEntity.PersonID;
                }
                catch (DbUpdateConcurrencyException ex)
                {
                    // Concurrency conflicts and all other exceptions are formatted into _return by
                    // Helper, so callers get a result object rather than an exception.
                    Helper.FormatConcurrencyConflictValidationResults(ref _return, ex);
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref _return, ex);
                }
            }
            return _return;
        }

        /// <summary>
        /// Loads the stored person by ID, copies the incoming values onto it through the mapper,
        /// replaces its role rows and saves. On success it reports Success with the PersonID.
        /// </summary>
        internal WCFValidationResult UpdateVitals(PeopleVitals wcf, Authentication authentication)
        {
            WCFValidationResult _return = new WCFValidationResult(false);
            HIFIS_People _efRecord;
            if (DataObjectValidator.TryValidate(wcf, ref _return))
            {
                try
                {
                    _efRecord = drPeople.GetByID(wcf.PersonID);
                    // The mapper receives the loaded entity and returns the entity to save. Its
                    // return value replaces _efRecord, so the steps below work on whatever ToEF
                    // hands back.
                    _efRecord = PeopleMapper.ToEF(_efRecord, wcf, authentication);
                    // Stored role rows for this person are deleted and the mapped role collection
                    // is added. The saved roles therefore equal the entity's collection after
                    // mapping rather than a merge with the old ones.
                    drPeopleRoles.RemoveAll(p => p.PersonID == wcf.PersonID).Add(_efRecord.HIFIS_People_PeopleRoles);
                    drPeople.Update(_efRecord);
                    UnitOfWork.SaveChanges();
                    _return.ValidationResultCode = ValidationResultCode.Success;
                    _return.ObjectID = wcf.PersonID;
                }
                catch (DbUpdateConcurrencyException ex)
                {
                    // A concurrency conflict is formatted into the returned result instead of
                    // propagating.
                    Helper.FormatConcurrencyConflictValidationResults(ref _return, ex);
                }
            }
            return _return;
        }

        /// <summary>
        /// Validates the object first, then deletes by its PersonID through the integer overload.
        /// If validation fails, nothing is removed and the validator's result is returned.
        /// </summary>
        internal WCFValidationResult DeleteVitals(PeopleVitals pWCF, Authentication authentication)
        {
            WCFValidationResult _return = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(pWCF, ref _return))
            {
                // The integer overload builds its own result, which replaces the one used for
                // validation.
                _return = DeleteVitals(pWCF.PersonID, authentication);
            }
            return _return;
        }

        internal WCFValidationResult DeleteVitals(int personID, Authentication authentication)
        {
            // Loads the person through the base class's GetPerson and passes the entity to the
            // private overload, which removes it and saves.
            HIFIS_People _efRecord = GetPerson(personID);
            return DeleteVitals(_efRecord, authentication);
        }

        /// <summary>
        /// Removes the entity and saves at once. On success the result carries Success and an
        /// empty-string ObjectID. Concurrency conflicts and other exceptions are formatted into the
        /// result rather than thrown.
        /// </summary>
        private WCFValidationResult DeleteVitals(HIFIS_People pEF, Authentication authentication)
        {
            WCFValidationResult _return = new WCFValidationResult(false);
            try
            {
                drPeople.Remove(pEF);
                UnitOfWork.SaveChanges();
                _return.ValidationResultCode = ValidationResultCode.Success;
                _return.ObjectID = "";
            }
            catch (DbUpdateConcurrencyException ex)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref _return, ex);
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref _return, ex);
            }
            return _return;
        }

        /// <summary>
        /// Adds a link between the person and the role type only when the query finds no existing
        /// row for that pair. No save happens here, so the caller must commit through the unit of
        /// work.
        /// </summary>
        internal void CheckRoleExists(int personID, short roleID)
        {
            if (drPeopleRoles.Get(r => r.PersonID == personID && r.PeopleRoleTypeID == roleID).Count() == 0)
            {
                drPeopleRoles.Add(new HIFIS_People_PeopleRoles() { PeopleRoleTypeID = roleID, PersonID = personID });
            }
        }

        #endregion
    }
}
