/*
 * Implements client search, client listing and the create, update and delete of client vitals,
 * with a history row kept for each recorded vital field. The search paths build a SQL WHERE clause
 * as text from the caller's Authentication flags (genders, youth, children, cluster, consent
 * organization) and the hidden-client switch. They run it as raw SQL, attach each client's active
 * racial identity IDs, and map the rows to list items. GetPagedList uses a ranked full-text query
 * when given search text, and otherwise composes EF LINQ filters, sorting and paging. InsertVitals
 * and UpdateVitals map the incoming vitals onto entities, queue history rows, save through
 * UnitOfWork, then apply a default file number and refresh the barcode. The dr-prefixed
 * repositories and GetClient are inherited from ClientBusinessRules.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DATA.Repositories;
using HIFIS.ENUMS.CommonClasses;
using ClientConstants = HIFIS.ENUMS.CommonClasses.Constants;
using ClientHistoryConstants = HIFIS.ENUMS.CommonClasses.ClientHistoryFieldTypes;
using ClientStateType = HIFIS.ENUMS.CommonClasses.ClientStateTypes;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Data.Entity.Infrastructure;
using System.Text.RegularExpressions;
using SqlParameter = Npgsql.NpgsqlParameter;
using System.Data.Entity.Validation;
using System.Data.Common;
using System.Data.Entity;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Business rules for client vitals. Every method works either through the inherited
    /// repositories bound to the shared UnitOfWork or through a fresh HIFISEntities context for raw
    /// SQL.
    /// </summary>
    internal class ClientVitalsBusinessRules : ClientBusinessRules
    {
        /// <summary>
        /// The unit of work is handed to the base class, which owns the repositories used below, so
        /// all saves in this class go through that one unit of work.
        /// </summary>
        public ClientVitalsBusinessRules(HIFIS.DATA.UnitsOfWork.UnitOfWork UnitOfWork) : base(UnitOfWork) { }
        #region various Client Searches
        /// <summary>
        /// Allows a sort expression only when every comma-separated token is made of word
        /// characters, dots and square brackets. The direction must be empty or ASC or DESC, in any
        /// case, with surrounding spaces allowed. For example, "LastName, FT_TBL.[DOB]" with "desc"
        /// passes. "LastName DESC" passed as orderby fails, because a space is only allowed next to
        /// a comma. Callers test for an empty orderby first, so Regex.IsMatch is never reached with
        /// a null orderby.
        /// </summary>
        private static bool IsSafeOrderBy(string orderby, string orderdir)
        {
            // The first pattern is anchored at both ends, so any character outside the allowed set
            // anywhere in orderby rejects the whole expression.
            return Regex.IsMatch(orderby, @"^[\w\.\[\]]+(\s*,\s*[\w\.\[\]]+)*$")
                && (string.IsNullOrEmpty(orderdir) || Regex.IsMatch(orderdir, @"^\s*(ASC|DESC)\s*$", RegexOptions.IgnoreCase));
        }

        private List<ClientListItem> ClientSearchQuery(string search, string cFilter, int index, int length, string orderby, string orderdir, Authentication authentication)
        {
            // An empty or rejected sort expression falls back to last name descending, qualified
            // with the FT_TBL alias used in the query below. orderdir is appended as given, so an
            // empty direction leaves the database default order.
            string orderbysql = (Helper.IsEmptyOrNull(orderby) || !IsSafeOrderBy(orderby, orderdir) ? "ORDER BY FT_TBL.LastName DESC" : "ORDER BY " + orderby + " " + orderdir);

            // The filter and the sort are spliced into the SQL text as they stand. Only the search
            // text travels as a parameter.
            string extSQL = string.Format(@"SELECT* FROM[dbo].[vw_ClientSearch] FT_TBL 
                                            {0} {1} ", cFilter, orderbysql);

            // The search text is bound under the name @Search, which the LIKE condition added by
            // GetClientSearchResults refers to.
            var nameSearch = new SqlParameter("@Search", search);

            // Uses its own HIFISEntities context rather than the unit of work. ToList reads every
            // matching row before any paging happens.
            var selClients = new HIFISEntities().Database.SqlQuery<ClientVitals>(extSQL, nameSearch).ToList();

            // Iterates a copy of the list. Each client costs one extra query for its racial
            // identities.
            foreach (ClientVitals client in selClients.ToList())
            {
                // Starts each client with an empty list, so it holds only the identity types found
                // below.
                client.ClientRacialIdentitiesTypeID = new List<short>();
                // Keeps only identity rows whose identity type is active, that is, whose ActiveYN
                // is "Y".
                drRacialIdentities.Get(cl => cl.ClientID == client.ClientID
                            && cl.HIFIS_ClientRacialIdentityTypes.ActiveYN.Equals("Y")).Select(cl => cl.ClientRacialIdentityTypeID).ToList()
                            .ForEach(c =>
                            {
                                client.ClientRacialIdentitiesTypeID.Add(c);
                            });
            }

            // Paging happens here, in memory, after enrichment. The mapper receives authentication
            // so the list items are built for the current user.
            List<ClientListItem> selected = selClients.Skip(index).Take(length).Select(c => ClientListMapper.ToWCF(c, authentication)).ToList();

            return selected;
        }

        /// <summary>
        /// Counts the rows that ClientSearchQuery would return before paging. It uses the same
        /// filter and parameter, so TotalRowsFound matches the search.
        /// </summary>
        private int ClientSearchQueryCount(string search, String cFilter, Authentication authentication)
        {
            // No ORDER BY is added, because the order does not change the count.
            string extSQL = string.Format(@"SELECT COUNT(*) FROM[dbo].[vw_ClientSearch] FT_TBL 
                                            {0} ", cFilter);

            var nameSearch = new SqlParameter("@Search", search);

            // FirstOrDefault gives 0 if the query returns no row at all.
            return new HIFISEntities().Database.SqlQuery<int>(extSQL, nameSearch).FirstOrDefault();
        }

        /// <summary>
        /// Lists clients without search text. It works like ClientSearchQuery but passes no
        /// parameter, uses the CS alias, and also marks clients that have an active bulletin for
        /// the current organization.
        /// </summary>
        private List<ClientListItem> GetAllClientsQuery(string cFilter, int index, int length, string orderby, string orderdir, Authentication authentication)
        {
            // The fallback sort is unqualified because this query aliases the view as CS, not
            // FT_TBL.
            string orderbysql = (Helper.IsEmptyOrNull(orderby) || !IsSafeOrderBy(orderby, orderdir) ? "ORDER BY LastName DESC" : "ORDER BY " + orderby + " " + orderdir);

            string extSQL = string.Format(@"SELECT * FROM [dbo].[vw_ClientSearch] CS
                                            {0} {1} ", cFilter, orderbysql);

            // No parameter is supplied, so the filter passed in must not mention @Search.
            var PeopleDataWithRacialIDs = new HIFISEntities().Database.SqlQuery<ClientVitals>(extSQL).ToList();
            // Same per-client racial identity lookup as in ClientSearchQuery, limited to active
            // identity types.
            foreach (ClientVitals client in PeopleDataWithRacialIDs.ToList())
            {
                client.ClientRacialIdentitiesTypeID = new List<short>();
                drRacialIdentities.Get(cl => cl.ClientID == client.ClientID
                                     && cl.HIFIS_ClientRacialIdentityTypes.ActiveYN.Equals("Y")
                                     ).Select(cl => cl.ClientRacialIdentityTypeID).ToList()
                                     .ForEach(c =>
                                     {
                                         client.ClientRacialIdentitiesTypeID.Add(c);
                                     });
            }

            // Rows are paged in memory before the bulletin lookup, so only the clients on this
            // page are checked.
            List<ClientListItem> selected = PeopleDataWithRacialIDs.Skip(index).Take(length).Select(c => ClientListMapper.ToWCF(c, authentication)).ToList();

            // The bulletin repository is built on the shared UnitOfWork, unlike the raw SQL above,
            // which ran on its own context.
            var bulletinRep = new DataRepository<HIFIS.DATA.EntityDataModel.HIFIS_Bulletins_Clients>(UnitOfWork);
            // Collects the page's client IDs so the bulletin query can be restricted to them.
            List<int> clientIDList = new List<int>();
            foreach (ClientListItem client in selected)
                clientIDList.Add(client.ClientID);
            // A bulletin counts as active when its end date is today or later and it is linked to
            // the caller's current organization. Grouping by ClientID reduces several bulletins
            // for one client to a single ID.
            var bulletinClientIDs = bulletinRep.Get(b => clientIDList.Any(c => c == b.ClientID)
                                && b.HIFIS_Bulletins.DateEnd >= DateTime.Today
                                && b.HIFIS_Bulletins.HIFIS_BulletinsOrganizations.Any(o => o.OrganizationID == authentication.CurrentOrgID))
                                .GroupBy(b => b.ClientID).Select(b => b.FirstOrDefault().ClientID).ToList();
            // Flags only the clients that were found. All other items keep whatever
            // HasActiveBulletin value the mapper gave them.
            foreach (ClientListItem client in selected)
            {
                if (bulletinClientIDs.Contains(client.ClientID))
                    client.HasActiveBulletin = true;
            }
            return selected;
        }

        /// <summary>
        /// Counts every client that passes the visibility filter, with no search text. It is the
        /// count paired with GetAllClientsQuery.
        /// </summary>
        private int GetAllClientsQueryCount(string cFilter, Authentication authentication)
        {
            string extSQL = string.Format(@"SELECT COUNT(*) FROM [dbo].[vw_ClientSearch] CS
                                            {0}
                                            ", cFilter);

            // Like the other count, it returns 0 when the query yields no row.
            return new HIFISEntities().Database.SqlQuery<int>(extSQL).FirstOrDefault();
        }

        /// <summary>
        /// Main search entry. It splits an optional status keyword off the search text and builds a
        /// nested, parenthesized visibility filter from the caller's flags. It then runs either the
        /// LIKE search or the unfiltered listing, each with its matching count. The parentheses
        /// opened at the start are closed in stages, and the status branch closes the last one, so
        /// any new condition must keep that balance.
        /// </summary>
        internal ClientPagedList GetClientSearchResults(string pSearchString, int index, int length, string orderby, string orderdir, Authentication authentication, bool showHiddenClients)
        {
            // Built up piece by piece below. It opens with five parentheses, which are all closed
            // again by the time the status filter has been appended.
            string importantInfoSearchFilter;
            string searchStatus = "";
            // This repository is created but not read anywhere in this method.
            var rep_Clients = new DataRepository<HIFIS_Clients>(UnitOfWork);

            // The first word is taken as the status keyword. "Active smith john" gives a
            // searchStatus of "Active" and leaves "smith john" as the search text. Text without a
            // space keeps an empty status, which later falls to the "all" branch.
            if (pSearchString.Contains(" "))
            {
                int splitIndex = pSearchString.IndexOf(" ");
                searchStatus = pSearchString.Substring(0, splitIndex);
                pSearchString = pSearchString.Replace(searchStatus + " ", "");
            }

            // With neither gender visible, only gender ID 0 and the walk-in client pass the gender
            // test.
            if (!authentication.SeeMales
                && !authentication.SeeFemales)
                importantInfoSearchFilter = "WHERE (((((GenderTypeID = 0 OR ClientID = " + (int)ClientConstants.WalkInID;
            else
            {
                // Gender IDs above 2 always pass. The male and female IDs are added to the OR list
                // only when the caller may see them.
                importantInfoSearchFilter = "WHERE (((((GenderTypeID > " + 2;
                if (authentication.SeeMales)
                    importantInfoSearchFilter += " OR GenderTypeID = " + (int)ClientConstants.MaleID;
                if (authentication.SeeFemales)
                    importantInfoSearchFilter += " OR GenderTypeID = " + (int)ClientConstants.FemaleID;
            }
            // Closes the innermost group, which holds the gender alternatives.
            importantInfoSearchFilter += ")";

            // With youth visible, youth ages are OR-ed in and two groups are closed. Without it,
            // one group is closed and the age must be above YouthAge. With YouthAge 17 and
            // ChildrenAge 12, the text added is " OR (CurrentAge <= 17 AND CurrentAge > 12))".
            if (authentication.SeeYouth)
                importantInfoSearchFilter += " OR (CurrentAge <= " + authentication.YouthAge + " AND CurrentAge > " + authentication.ChildrenAge + "))";
            else
                importantInfoSearchFilter += ") AND CurrentAge > " + authentication.YouthAge;

            // Children are handled the same way. Either ages at or below ChildrenAge are OR-ed in,
            // or they are excluded with an AND.
            if (authentication.SeeChildren)
                importantInfoSearchFilter += " OR CurrentAge <= " + authentication.ChildrenAge;
            else
                importantInfoSearchFilter += " AND CurrentAge > " + authentication.ChildrenAge;
            // After this, two of the five opening parentheses are still open.
            importantInfoSearchFilter += ")";

            // Stealthed Client filtering
            if (!showHiddenClients)
            {
                // Hidden (stealth) clients are dropped unless the caller asked to see them.
                importantInfoSearchFilter += " AND IsStealthYN = 'N'";
            }

            // Cluster filtering
            importantInfoSearchFilter += " AND (ClusterID = " + authentication.CurrentClusterID + " OR ClientID = " + (int)ClientConstants.WalkInID + ")";
            // A row whose ConsentOrgID is null always passes. Otherwise, when IsShared is 0 the
            // ConsentOrgID must equal the caller's current organization. When IsShared is any
            // other value, the CASE returns the column itself, so the row passes.
            importantInfoSearchFilter += String.Format(" AND ([ConsentOrgID] = (CASE IsShared WHEN 0 THEN {0} ELSE [ConsentOrgID] END) OR [ConsentOrgID] IS NULL)", authentication.CurrentOrgID);
            // Leaves exactly one parenthesis open. Each status branch that follows adds the
            // closing one.
            importantInfoSearchFilter += ")";

            // Client Status Filtering
            if (searchStatus.Equals("All"))
                importantInfoSearchFilter += ")";
            else if (searchStatus.Equals("Active"))
                importantInfoSearchFilter += " AND ClientStateTypeID = " + (int)ClientStateType.Active + ")";
            else if (searchStatus.Equals("Inactive"))
                importantInfoSearchFilter += " AND ClientStateTypeID = " + (int)ClientStateType.Inactive + ")";
            else if (searchStatus.Equals("Deceased"))
                importantInfoSearchFilter += " AND ClientStateTypeID = " + (int)ClientStateType.Dead + ")";
            else if (searchStatus.Equals("Archived"))
                importantInfoSearchFilter += " AND ClientStateTypeID = " + (int)ClientStateType.Archived + ")";
            else if (searchStatus.Equals("ActiveInactive"))
                importantInfoSearchFilter += " AND (ClientStateTypeID = " + (int)ClientStateType.Active + " OR ClientStateTypeID = " + (int)ClientStateType.Inactive + "))"; // all except 2 (dead), and 4 (archived).
            else
                importantInfoSearchFilter += ")"; // if we don't match any of the above criteria, just say "all"


            // The result object is filled on every path, including the early return below.
            var selectedClients = new ClientPagedList();
            List<ClientListItem> listOfClients = new List<ClientListItem>();
            int rowcount = 0;

            // A caller who may see no gender and no age group gets an empty page with a count of
            // 0. No query is run.
            if (!authentication.SeeMales && !authentication.SeeFemales && !authentication.SeeYouth && !authentication.SeeChildren)
            {
                selectedClients.TotalRowsFound = rowcount;
                selectedClients.SelectedClients = listOfClients;
                return selectedClients;
            }
            // Trimmed after the status split. Text that was only spaces becomes empty and takes
            // the list-all path.
            pSearchString = pSearchString.Trim();

            string patternSearchString = pSearchString;
            try
            {
                // Search text turns into a substring match on MetaDataSearch. It is appended after
                // the filter's final parenthesis, so it restricts the whole expression.
                if (pSearchString != "")
                {
                    // The view's MetaDataSearch column is searched by concatenating % around the
                    // bound @Search value, so the text is never spliced into the SQL.
                    importantInfoSearchFilter += " AND MetaDataSearch LIKE '%' + @Search + '%' ";
                    // The list and the count use the same filter string, so the page and
                    // TotalRowsFound agree.
                    listOfClients = ClientSearchQuery(patternSearchString, importantInfoSearchFilter, index, length, orderby, orderdir, authentication);
                    rowcount = ClientSearchQueryCount(patternSearchString, importantInfoSearchFilter, authentication);
                }
                else
                {
                    // With no search text, the filter carries no @Search reference, which matches
                    // the parameterless queries.
                    listOfClients = GetAllClientsQuery(importantInfoSearchFilter, index, length, orderby, orderdir, authentication);
                    rowcount = GetAllClientsQueryCount(importantInfoSearchFilter, authentication);
                }

            }
            catch (Exception exception)
            {
                Exception ex = exception;
                throw;
            }

            // Count and page are returned together so a caller can show page navigation.
            selectedClients.TotalRowsFound = rowcount;
            selectedClients.SelectedClients = listOfClients;
            return selectedClients;
        }
        #endregion

        #region GetPagedList
        /// <summary>
        /// Returns a page of clients in one of two ways. Non-empty search text runs a ranked
        /// full-text query limited to active clients; it ignores the paging and sort arguments and
        /// always reports null sort settings. Empty text composes EF LINQ filters on drClients,
        /// sorts by pOrderBy, and pages with pBeginRowIndex as a page number. With the default
        /// pMaximumRows of 0, Take(0) yields an empty page, but TotalRowsFound still holds the full
        /// count.
        /// </summary>
        internal ClientPagedList GetPagedList(Authentication authentication, string pSearchString = "", int pMaximumRows = 0, int pBeginRowIndex = 0, bool ShowHiddenClients = false, OrderByClientList? pOrderBy = OrderByClientList.LastNameFirstName, OrderByDirection? pOrderByDirection = OrderByDirection.ASC)
        {
            ClientPagedList result = new ClientPagedList();

            // This context is used only by the full-text branch. The LINQ branch goes through
            // drClients.
            using (var dbContext = new HIFISEntities())
            {
                // The full-text branch starts by requiring the active client state and then adds
                // gender, age and stealth conditions. The nesting is gender flags first, then
                // youth and children flags, then the hidden-client switch.
                if (pSearchString != "")
                {
                    //Build the string for the Where parameters based on the calling user's settings
                    #region SQL Search Where parameters
                    string importantInfoSearchFilter = "WHERE FT_TBL.ClientStateTypeID = " + (int)ClientStateType.Active + " ";
                    // Female-only callers see adults whose gender is not the male ID. The branches
                    // below add youth or children of any gender.
                    if (!authentication.SeeMales && authentication.SeeFemales)
                    {
                        // Adults only: age must be above YouthAge.
                        if (!authentication.SeeYouth && !authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                importantInfoSearchFilter += "AND FT_TBL.IsStealthYN = 'N' AND HIFIS_People.GenderTypeID != " + (int)ClientConstants.MaleID + " AND HIFIS_People.CurrentAge > " + authentication.YouthAge + " ";
                            }
                            else
                            {
                                importantInfoSearchFilter += "AND HIFIS_People.GenderTypeID != " + (int)ClientConstants.MaleID + " AND HIFIS_People.CurrentAge > " + authentication.YouthAge + " ";
                            }


                        }
                        else if (!authentication.SeeYouth && authentication.SeeChildren)
                        {
                            // Adults who are not male, or children at or below ChildrenAge. Each
                            // alternative repeats the stealth test when hidden clients are
                            // excluded.
                            if (!ShowHiddenClients)
                            {
                                importantInfoSearchFilter += "AND ((FT_TBL.IsStealthYN = 'N' AND HIFIS_People.GenderTypeID != " + (int)ClientConstants.MaleID + " " +
                                            "AND HIFIS_People.CurrentAge > " + authentication.YouthAge + ") OR " +
                                           "(FT_TBL.IsStealthYN = 'N' AND HIFIS_People.CurrentAge <= " + authentication.ChildrenAge + ")) ";
                            }
                            else
                            {
                                importantInfoSearchFilter += "AND (HIFIS_People.GenderTypeID != " + (int)ClientConstants.MaleID + " " + "AND HIFIS_People.CurrentAge > " + authentication.YouthAge + ") OR " + "HIFIS_People.CurrentAge <= " + authentication.ChildrenAge + " ";
                            }


                        }
                        else if (authentication.SeeYouth && !authentication.SeeChildren)
                        {
                            // BETWEEN is inclusive, so ChildrenAge + 1 through YouthAge covers the
                            // youth band. With ChildrenAge 12 and YouthAge 17, that is ages 13 to
                            // 17.
                            if (!ShowHiddenClients)
                            {
                                importantInfoSearchFilter += "AND (FT_TBL.IsStealthYN = 'N' AND HIFIS_People.GenderTypeID != " + (int)ClientConstants.MaleID + " " +
                                            "AND HIFIS_People.CurrentAge > " + authentication.YouthAge + ") OR " +
                                            "(FT_TBL.IsStealthYN = 'N' AND HIFIS_People.CurrentAge BETWEEN " + (authentication.ChildrenAge + 1) + " " +
                                            "AND " + authentication.YouthAge + ") ";
                            }
                            else
                            {
                                importantInfoSearchFilter += "AND (HIFIS_People.GenderTypeID != " + (int)ClientConstants.MaleID + " " +
                                            "AND HIFIS_People.CurrentAge > " + authentication.YouthAge + ") OR " +
                                            "HIFIS_People.CurrentAge BETWEEN " + (authentication.ChildrenAge + 1) + " " +
                                            "AND " + authentication.YouthAge + " ";
                            }
                        }
                        else if (authentication.SeeYouth && authentication.SeeChildren)
                        {
                            // Youth and children together collapse into a single condition, age at
                            // or below YouthAge.
                            if (!ShowHiddenClients)
                            {
                                importantInfoSearchFilter += "AND (FT_TBL.IsStealthYN = 'N' AND HIFIS_People.GenderTypeID != " + (int)ClientConstants.MaleID + " " +
                                                    "AND HIFIS_People.CurrentAge > " + authentication.YouthAge + ") OR " +
                                                    "(FT_TBL.IsStealthYN = 'N' AND HIFIS_People.CurrentAge <= " + authentication.YouthAge + ") ";
                            }
                            else
                            {
                                importantInfoSearchFilter += "AND (HIFIS_People.GenderTypeID != " + (int)ClientConstants.MaleID + " " + "AND HIFIS_People.CurrentAge > " + authentication.YouthAge + ") OR " + "HIFIS_People.CurrentAge <= " + authentication.YouthAge + " ";
                            }
                        }
                    }
                    else if (authentication.SeeMales && !authentication.SeeFemales)
                    {
                        // Male-only callers get the same structure as the female-only block, with
                        // the female ID excluded instead.
                        if (!authentication.SeeYouth && !authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                importantInfoSearchFilter += "AND FT_TBL.IsStealthYN = 'N' AND HIFIS_People.GenderTypeID != " + (int)ClientConstants.FemaleID + " " +
                                            "AND HIFIS_People.CurrentAge > " + authentication.YouthAge + " ";
                            }
                            else
                            {
                                importantInfoSearchFilter += "AND HIFIS_People.GenderTypeID != " + (int)ClientConstants.FemaleID + " " + "AND HIFIS_People.CurrentAge > " + authentication.YouthAge + " ";
                            }
                        }
                        else if (!authentication.SeeYouth && authentication.SeeChildren)
                        {
                            // Adults who are not female, plus children at or below ChildrenAge.
                            if (!ShowHiddenClients)
                            {
                                importantInfoSearchFilter += "AND (FT_TBL.IsStealthYN = 'N' AND HIFIS_People.GenderTypeID != " + (int)ClientConstants.FemaleID + " " +
                                           "AND HIFIS_People.CurrentAge > " + authentication.YouthAge + ") OR " +
                                           "(FT_TBL.IsStealthYN = 'N' AND HIFIS_People.CurrentAge <= " + authentication.ChildrenAge + ") ";
                            }
                            else
                            {
                                importantInfoSearchFilter += "AND (HIFIS_People.GenderTypeID != " + (int)ClientConstants.FemaleID + " " +
                                           "AND HIFIS_People.CurrentAge > " + authentication.YouthAge + ") OR " +
                                           "HIFIS_People.CurrentAge <= " + authentication.ChildrenAge + " ";
                            }


                        }
                        else if (authentication.SeeYouth && !authentication.SeeChildren)
                        {
                            // Adults who are not female, plus the inclusive youth band.
                            if (!ShowHiddenClients)
                            {
                                importantInfoSearchFilter += "AND (FT_TBL.IsStealthYN = 'N' AND HIFIS_People.GenderTypeID != " + (int)ClientConstants.FemaleID + " " +
                                            "AND HIFIS_People.CurrentAge > " + authentication.YouthAge + ") OR " +
                                            "(FT_TBL.IsStealthYN = 'N' AND " +
                                            "HIFIS_People.CurrentAge BETWEEN " + (authentication.ChildrenAge + 1) + " " +
                                            "AND " + authentication.YouthAge + ") ";
                            }
                            else
                            {
                                importantInfoSearchFilter += "AND (HIFIS_People.GenderTypeID != " + (int)ClientConstants.FemaleID + " " +
                                            "AND HIFIS_People.CurrentAge > " + authentication.YouthAge + ") OR " +
                                            "HIFIS_People.CurrentAge BETWEEN " + (authentication.ChildrenAge + 1) + " " +
                                            "AND " + authentication.YouthAge + " ";
                            }
                        }
                        else if (authentication.SeeYouth && authentication.SeeChildren)
                        {
                            // Adults who are not female, plus everyone at or below YouthAge.
                            if (!ShowHiddenClients)
                            {
                                importantInfoSearchFilter += "AND (FT_TBL.IsStealthYN = 'N' AND HIFIS_People.GenderTypeID != " + (int)ClientConstants.FemaleID + " " +
                                           "AND HIFIS_People.CurrentAge > " + authentication.YouthAge + ") OR " +
                                           "(FT_TBL.IsStealthYN = 'N' AND HIFIS_People.CurrentAge <= " + authentication.YouthAge + ") ";
                            }
                            else
                            {
                                importantInfoSearchFilter += "AND (HIFIS_People.GenderTypeID != " + (int)ClientConstants.FemaleID + " " +
                                           "AND HIFIS_People.CurrentAge > " + authentication.YouthAge + ") OR " +
                                           "HIFIS_People.CurrentAge <= " + authentication.YouthAge + " ";
                            }

                        }
                    }
                    else if (authentication.SeeMales && authentication.SeeFemales)
                    {
                        // When both genders are visible, only age and stealth conditions remain.
                        if (!authentication.SeeYouth && !authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                importantInfoSearchFilter += "AND FT_TBL.IsStealthYN = 'N' AND HIFIS_People.CurrentAge > " + authentication.YouthAge + " ";
                            }
                            else
                            {
                                importantInfoSearchFilter += "AND HIFIS_People.CurrentAge > " + authentication.YouthAge + " ";
                            }


                        }
                        else if (!authentication.SeeYouth && authentication.SeeChildren)
                        {
                            // NOT BETWEEN removes only the youth band. With ChildrenAge 12 and
                            // YouthAge 17, ages up to 12 and from 18 upward remain.
                            if (!ShowHiddenClients)
                            {
                                importantInfoSearchFilter += "AND FT_TBL.IsStealthYN = 'N' AND HIFIS_People.CurrentAge NOT BETWEEN " + (authentication.ChildrenAge + 1) + " " +
                                            "AND " + authentication.YouthAge + " ";
                            }
                            else
                            {
                                importantInfoSearchFilter += "AND HIFIS_People.CurrentAge NOT BETWEEN " + (authentication.ChildrenAge + 1) + " " + "AND " + authentication.YouthAge + " ";
                            }


                        }
                        else if (authentication.SeeYouth && !authentication.SeeChildren)
                        {
                            // Youth and adults: every age above ChildrenAge.
                            if (!ShowHiddenClients)
                            {
                                importantInfoSearchFilter += "AND FT_TBL.IsStealthYN = 'N' AND HIFIS_People.CurrentAge > " + authentication.ChildrenAge + " ";
                            }
                            else
                            {
                                importantInfoSearchFilter += "AND HIFIS_People.CurrentAge > " + authentication.ChildrenAge + " ";
                            }
                        }
                        else if (authentication.SeeYouth && authentication.SeeChildren)
                        {
                            // Every gender and age is visible, so only the stealth condition can
                            // be added. With hidden clients shown, nothing is added at all.
                            if (!ShowHiddenClients)
                            {
                                importantInfoSearchFilter += "AND FT_TBL.IsStealthYN = 'N' ";
                            }
                        }
                    }
                    else if (!authentication.SeeMales && !authentication.SeeFemales)
                    {
                        // With no gender visible, adults are never included, so only the youth and
                        // children flags widen the result.
                        if (!authentication.SeeYouth && !authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // CurrentAge < 0 leaves only rows with a negative age, so a caller
                                // with no flags normally gets nothing.
                                importantInfoSearchFilter += "AND FT_TBL.IsStealthYN = 'N' AND HIFIS_People.CurrentAge < 0 ";
                            }
                            else
                            {
                                importantInfoSearchFilter += "AND HIFIS_People.CurrentAge < 0 ";
                            }
                        }
                        else if (!authentication.SeeYouth && authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Children only: age at or below ChildrenAge.
                                importantInfoSearchFilter += "AND FT_TBL.IsStealthYN = 'N' AND HIFIS_People.CurrentAge <= " + authentication.ChildrenAge + " ";
                            }
                            else
                            {
                                importantInfoSearchFilter += "AND HIFIS_People.CurrentAge <= " + authentication.ChildrenAge + " ";
                            }
                        }
                        else if (authentication.SeeYouth && !authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Youth only: the inclusive band from ChildrenAge + 1 to YouthAge.
                                importantInfoSearchFilter += "AND FT_TBL.IsStealthYN = 'N' AND " +
                                    "HIFIS_People.CurrentAge BETWEEN " + (authentication.ChildrenAge + 1) + " " +
                                    "AND " + authentication.YouthAge + " ";
                            }
                            else
                            {
                                importantInfoSearchFilter += "AND HIFIS_People.CurrentAge BETWEEN " + (authentication.ChildrenAge + 1) + " " + "AND " + authentication.YouthAge + " ";
                            }
                        }
                        else if (authentication.SeeYouth && authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Youth and children: age at or below YouthAge.
                                importantInfoSearchFilter += "AND FT_TBL.IsStealthYN = 'N' AND HIFIS_People.CurrentAge <= " + authentication.YouthAge + " ";
                            }
                            else
                            {
                                importantInfoSearchFilter += "AND HIFIS_People.CurrentAge <= " + authentication.YouthAge + " ";
                            }
                        }
                    }

                    // Restricts results to the caller's cluster, while the walk-in client always
                    // stays visible.
                    importantInfoSearchFilter += "AND (HIFIS_People.ClusterID = " + authentication.CurrentClusterID + " " +
                                                 "OR FT_TBL.ClientID = " + (int)ClientConstants.WalkInID + ") ";

                    //Split the Search string to words.
                    string[] searchValues = System.Text.RegularExpressions.Regex.Split(pSearchString, " ");

                    //Prepare the Where with the given search terms.
                    string weight = "0.0";
                    // Collects one weighted ISABOUT term per word, to be passed to CONTAINSTABLE
                    // as a single search condition.
                    string parameters = "";
                    // Words are joined with AND. For "smith john lee" the condition is ISABOUT
                    // ("*smith*" WEIGHT(0.8)) AND ISABOUT ("*john*" WEIGHT(0.8)) AND ISABOUT
                    // ("*lee*" WEIGHT(0.2)).
                    for (int i = 0; i < searchValues.Length; i++)
                    {
                        // The weight is chosen by position alone, not by which name a word
                        // matches.
                        weight = (i < 2) ? "0.8" : "0.2"; //0.8 each for LN, FN, and 0.2 each for each additional word.

                        // Each word is trimmed and wrapped in asterisks before being formatted
                        // into the term.
                        parameters += String.Format("ISABOUT ( \"*{0}*\" WEIGHT({1}))", searchValues[i].Trim(), weight);

                        // No AND is added after the last word, so the condition never ends with a
                        // dangling operator.
                        if (i != searchValues.Length - 1)
                        {
                            parameters += " AND ";
                        }
                    }
                    #endregion

                    //Create the EF query
                    string clientsQuery = String.Format(@"SELECT * FROM HIFIS_Clients AS FT_TBL
                                                INNER JOIN
                                                CONTAINSTABLE(HIFIS_People, MetaDataSearch,
                                               @Search, 50) AS KEY_TBL
                                                ON FT_TBL.PersonID = KEY_TBL.[KEY]
                                               JOIN HIFIS_People ON FT_TBL.PersonID = HIFIS_People.PersonID
                                               {0}
                                               ORDER BY KEY_TBL.RANK DESC", importantInfoSearchFilter);

                    // The whole ISABOUT condition is bound as @Search. CONTAINSTABLE returns at
                    // most its top 50 ranked keys, and the rows are ordered by RANK descending, so
                    // this branch never returns more than 50 clients.
                    var nameSearch = new SqlParameter("@Search", parameters);

                    //Execute teh SQL query.
                    var searchedClientQuery = dbContext.Database.SqlQuery<ClientVitals>(clientsQuery, nameSearch).ToList();

                    // Same active racial identity enrichment as the other search paths, done one
                    // client at a time.
                    foreach (ClientVitals client in searchedClientQuery.ToList())
                    {
                        client.ClientRacialIdentitiesTypeID = new List<short>();
                        drRacialIdentities.Get(cl => cl.ClientID == client.ClientID
                                    && cl.HIFIS_ClientRacialIdentityTypes.ActiveYN.Equals("Y")).Select(cl => cl.ClientRacialIdentityTypeID).ToList()
                                    .ForEach(c =>
                                    {
                                        client.ClientRacialIdentitiesTypeID.Add(c);
                                    });
                    }

                    //Enter the results and the number as Skip and Take in the GridView are there already so fancy stuff is useless.
                    result.TotalRowsFound = searchedClientQuery.Count();
                    // No column sort applies to ranked results, so both sort fields are reported
                    // as null.
                    result.LastSelectedOrderBy = null;
                    result.LastOrderByDirection = null;

                    // Each mapped item also receives a flag saying whether the person has any
                    // identification of the health card type. That costs one drID query per row.
                    result.SelectedClients = searchedClientQuery.Select(vital => ClientListMapper.ToWCF(vital, authentication, drID.Get(id => id.PersonID == vital.PersonID).Any(d => d.IdentificationTypeID == (int)IdentificationCategoryTypes.HealthCard))).ToList();
                }
                else //This is the normal Data Repository mapped query...
                {
                    #region EF LINQ Search Where parameters
                    //Find the extra filters.
                    var preselectClients = drClients.Get();

                    // The LINQ branch applies only gender, age and stealth conditions, chosen by
                    // the same flag nesting as the SQL branch. Each Where extends the IQueryable,
                    // and nothing runs until the page or the count is read.
                    if (!authentication.SeeMales && authentication.SeeFemales)
                    {
                        if (!authentication.SeeYouth && !authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Female-only, adults only: the gender is not the male ID and the
                                // age is above YouthAge.
                                preselectClients = preselectClients.Where(m => m.IsStealthYN == "N" && m.HIFIS_People.GenderTypeID != (int)ClientConstants.MaleID && m.HIFIS_People.CurrentAge > authentication.YouthAge);
                            }
                            else
                            {
                                preselectClients = preselectClients.Where(m => m.HIFIS_People.GenderTypeID != (int)ClientConstants.MaleID && m.HIFIS_People.CurrentAge > authentication.YouthAge);
                            }


                        }
                        else if (!authentication.SeeYouth && authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Adults who are not male, or children at or below ChildrenAge.
                                // Both alternatives carry the stealth test.
                                preselectClients = preselectClients.Where(m => (m.IsStealthYN == "N" && m.HIFIS_People.GenderTypeID != (int)ClientConstants.MaleID && m.HIFIS_People.CurrentAge > authentication.YouthAge) ||
                                                                               (m.IsStealthYN == "N" && m.HIFIS_People.CurrentAge <= authentication.ChildrenAge));
                            }
                            else
                            {
                                preselectClients = preselectClients.Where(m => (m.HIFIS_People.GenderTypeID != (int)ClientConstants.MaleID && m.HIFIS_People.CurrentAge > authentication.YouthAge) ||
                                                                               m.HIFIS_People.CurrentAge <= authentication.ChildrenAge);
                            }


                        }
                        else if (authentication.SeeYouth && !authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Youth is written as age above ChildrenAge and at most YouthAge,
                                // the same band as the SQL BETWEEN with ChildrenAge + 1.
                                preselectClients = preselectClients.Where(m => (m.IsStealthYN == "N" && m.HIFIS_People.GenderTypeID != (int)ClientConstants.MaleID && m.HIFIS_People.CurrentAge > authentication.YouthAge) ||
                                                                               (m.IsStealthYN == "N" && m.HIFIS_People.CurrentAge > authentication.ChildrenAge && m.HIFIS_People.CurrentAge <= authentication.YouthAge));
                            }
                            else
                            {
                                preselectClients = preselectClients.Where(m => (m.HIFIS_People.GenderTypeID != (int)ClientConstants.MaleID && m.HIFIS_People.CurrentAge > authentication.YouthAge) ||
                                                                               (m.HIFIS_People.CurrentAge > authentication.ChildrenAge && m.HIFIS_People.CurrentAge <= authentication.YouthAge));
                            }
                        }
                        else if (authentication.SeeYouth && authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Adults who are not male, or anyone at or below YouthAge.
                                preselectClients = preselectClients.Where(m => (m.IsStealthYN == "N" && m.HIFIS_People.GenderTypeID != (int)ClientConstants.MaleID && m.HIFIS_People.CurrentAge > authentication.YouthAge) ||
                                                                               (m.IsStealthYN == "N" && m.HIFIS_People.CurrentAge <= authentication.YouthAge));
                            }
                            else
                            {
                                preselectClients = preselectClients.Where(m => (m.HIFIS_People.GenderTypeID != (int)ClientConstants.MaleID && m.HIFIS_People.CurrentAge > authentication.YouthAge) ||
                                                                               m.HIFIS_People.CurrentAge <= authentication.YouthAge);
                            }
                        }
                    }
                    else if (authentication.SeeMales && !authentication.SeeFemales)
                    {
                        if (!authentication.SeeYouth && !authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Male-only mirrors the female-only block, excluding the female ID
                                // for adults.
                                preselectClients = preselectClients.Where(m => m.IsStealthYN == "N" && m.HIFIS_People.GenderTypeID != (int)ClientConstants.FemaleID && m.HIFIS_People.CurrentAge > authentication.YouthAge);
                            }
                            else
                            {
                                preselectClients = preselectClients.Where(m => m.HIFIS_People.GenderTypeID != (int)ClientConstants.FemaleID && m.HIFIS_People.CurrentAge > authentication.YouthAge);
                            }


                        }
                        else if (!authentication.SeeYouth && authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Adults who are not female, plus children.
                                preselectClients = preselectClients.Where(m => (m.IsStealthYN == "N" && m.HIFIS_People.GenderTypeID != (int)ClientConstants.FemaleID && m.HIFIS_People.CurrentAge > authentication.YouthAge) ||
                                                                               (m.IsStealthYN == "N" && m.HIFIS_People.CurrentAge <= authentication.ChildrenAge));
                            }
                            else
                            {
                                preselectClients = preselectClients.Where(m => (m.HIFIS_People.GenderTypeID != (int)ClientConstants.FemaleID && m.HIFIS_People.CurrentAge > authentication.YouthAge) ||
                                                                               m.HIFIS_People.CurrentAge <= authentication.ChildrenAge);
                            }


                        }
                        else if (authentication.SeeYouth && !authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Adults who are not female, plus the youth band.
                                preselectClients = preselectClients.Where(m => (m.IsStealthYN == "N" && m.HIFIS_People.GenderTypeID != (int)ClientConstants.FemaleID && m.HIFIS_People.CurrentAge > authentication.YouthAge) ||
                                                                               (m.IsStealthYN == "N" && m.HIFIS_People.CurrentAge > authentication.ChildrenAge && m.HIFIS_People.CurrentAge <= authentication.YouthAge));
                            }
                            else
                            {
                                preselectClients = preselectClients.Where(m => (m.HIFIS_People.GenderTypeID != (int)ClientConstants.FemaleID && m.HIFIS_People.CurrentAge > authentication.YouthAge) ||
                                                                               (m.HIFIS_People.CurrentAge > authentication.ChildrenAge && m.HIFIS_People.CurrentAge <= authentication.YouthAge));
                            }
                        }
                        else if (authentication.SeeYouth && authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Adults who are not female, plus anyone at or below YouthAge.
                                preselectClients = preselectClients.Where(m => (m.IsStealthYN == "N" && m.HIFIS_People.GenderTypeID != (int)ClientConstants.FemaleID && m.HIFIS_People.CurrentAge > authentication.YouthAge) ||
                                                                               (m.IsStealthYN == "N" && m.HIFIS_People.CurrentAge <= authentication.YouthAge));
                            }
                            else
                            {
                                preselectClients = preselectClients.Where(m => (m.HIFIS_People.GenderTypeID != (int)ClientConstants.FemaleID && m.HIFIS_People.CurrentAge > authentication.YouthAge) ||
                                                                               m.HIFIS_People.CurrentAge <= authentication.YouthAge);
                            }
                        }
                    }
                    else if (authentication.SeeMales && authentication.SeeFemales)
                    {
                        if (!authentication.SeeYouth && !authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Both genders, adults only.
                                preselectClients = preselectClients.Where(m => m.IsStealthYN == "N" && m.HIFIS_People.CurrentAge > authentication.YouthAge);
                            }
                            else
                            {
                                preselectClients = preselectClients.Where(m => m.HIFIS_People.CurrentAge > authentication.YouthAge);
                            }


                        }
                        else if (!authentication.SeeYouth && authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Both genders: adults plus children, leaving out the youth band.
                                preselectClients = preselectClients.Where(m => (m.IsStealthYN == "N" && m.HIFIS_People.CurrentAge > authentication.YouthAge) ||
                                                                               (m.IsStealthYN == "N" && m.HIFIS_People.CurrentAge <= authentication.ChildrenAge));
                            }
                            else
                            {
                                preselectClients = preselectClients.Where(m => (m.HIFIS_People.CurrentAge > authentication.YouthAge) ||
                                                                               (m.HIFIS_People.CurrentAge <= authentication.ChildrenAge));
                            }


                        }
                        else if (authentication.SeeYouth && !authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Both genders: everything above ChildrenAge.
                                preselectClients = preselectClients.Where(m => m.IsStealthYN == "N" && m.HIFIS_People.CurrentAge > authentication.ChildrenAge);
                            }
                            else
                            {
                                preselectClients = preselectClients.Where(m => m.HIFIS_People.CurrentAge > authentication.ChildrenAge);
                            }
                        }
                        else if (authentication.SeeYouth && authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Both genders and every age: at most the stealth condition is
                                // applied.
                                preselectClients = preselectClients.Where(m => m.IsStealthYN == "N");
                            }
                        }

                    }
                    else if (!authentication.SeeMales && !authentication.SeeFemales)
                    {
                        if (!authentication.SeeYouth && !authentication.SeeChildren) //Unusable patient
                        {
                            if (!ShowHiddenClients)
                            {
                                // No flags at all: a negative age, which normally matches nobody.
                                preselectClients = preselectClients.Where(m => m.IsStealthYN == "N" && m.HIFIS_People.CurrentAge < 0);
                            }
                            else
                            {
                                preselectClients = preselectClients.Where(m => m.HIFIS_People.CurrentAge < 0);
                            }


                        }
                        else if (!authentication.SeeYouth && authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Children only, any gender.
                                preselectClients = preselectClients.Where(m => m.IsStealthYN == "N" && m.HIFIS_People.CurrentAge <= authentication.ChildrenAge);
                            }
                            else
                            {
                                preselectClients = preselectClients.Where(m => m.HIFIS_People.CurrentAge <= authentication.ChildrenAge);
                            }

                        }
                        else if (authentication.SeeYouth && !authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Youth band only, any gender.
                                preselectClients = preselectClients.Where(m => m.IsStealthYN == "N" && m.HIFIS_People.CurrentAge > authentication.ChildrenAge && m.HIFIS_People.CurrentAge <= authentication.YouthAge);
                            }
                            else
                            {
                                preselectClients = preselectClients.Where(m => m.HIFIS_People.CurrentAge > authentication.ChildrenAge && m.HIFIS_People.CurrentAge <= authentication.YouthAge);
                            }

                        }
                        else if (authentication.SeeYouth && authentication.SeeChildren)
                        {
                            if (!ShowHiddenClients)
                            {
                                // Youth and children, any gender.
                                preselectClients = preselectClients.Where(m => m.IsStealthYN == "N" && m.HIFIS_People.CurrentAge <= authentication.YouthAge);
                            }
                            else
                            {
                                preselectClients = preselectClients.Where(m => m.HIFIS_People.CurrentAge <= authentication.YouthAge);
                            }
                        }

                    }
                    #endregion

                    #region Client Sorting
                    // The sort keys are concatenated values, so ties on the first field are broken
                    // by last name plus first name within one key. A null or unlisted pOrderBy
                    // leaves the query unsorted.
                    switch (pOrderBy)
                    {
                        case OrderByClientList.LastNameFirstName:
                            // "Smith" + "Ann" sorts as "SmithAnn", so the ordering compares the
                            // joined text rather than the last name alone.
                            preselectClients = (pOrderByDirection == OrderByDirection.ASC) ? preselectClients.OrderBy(f => f.HIFIS_People.LastName + f.HIFIS_People.FirstName) :
                                                                                             preselectClients.OrderByDescending(f => f.HIFIS_People.LastName + f.HIFIS_People.FirstName);
                            break;
                        case OrderByClientList.DOB:
                            // Date of birth joined with the name strings.
                            preselectClients = (pOrderByDirection == OrderByDirection.ASC) ? preselectClients.OrderBy(f => f.HIFIS_People.DOB + f.HIFIS_People.LastName + f.HIFIS_People.FirstName) :
                                                                                             preselectClients.OrderByDescending(f => f.HIFIS_People.DOB + f.HIFIS_People.LastName + f.HIFIS_People.FirstName);
                            break;
                        case OrderByClientList.Aka:
                            // Sorts by the first alternate name, then by last name plus first
                            // name.
                            preselectClients = (pOrderByDirection == OrderByDirection.ASC) ? preselectClients.OrderBy(f => f.HIFIS_People.Aka1 + f.HIFIS_People.LastName + f.HIFIS_People.FirstName) :
                                                                                             preselectClients.OrderByDescending(f => f.HIFIS_People.Aka1 + f.HIFIS_People.LastName + f.HIFIS_People.FirstName);
                            break;
                        case OrderByClientList.LastDOB:
                            // Unlike the other cases, this sorts on the date value itself. ThenBy
                            // keeps names ascending even when the dates run descending.
                            preselectClients = (pOrderByDirection == OrderByDirection.ASC) ? preselectClients.OrderBy(f => f.HIFIS_People.DOB.Value).ThenBy(f => f.HIFIS_People.LastName + f.HIFIS_People.FirstName) :
                                                                                             preselectClients.OrderByDescending(f => f.HIFIS_People.DOB.Value).ThenBy(f => f.HIFIS_People.LastName + f.HIFIS_People.FirstName);
                            break;
                        case OrderByClientList.FileNumber:
                            // File number joined with the name strings.
                            preselectClients = (pOrderByDirection == OrderByDirection.ASC) ? preselectClients.OrderBy(f => f.FileNumber + f.HIFIS_People.LastName + f.HIFIS_People.FirstName) :
                                                                                             preselectClients.OrderByDescending(f => f.FileNumber + f.HIFIS_People.LastName + f.HIFIS_People.FirstName);
                            break;
                        case OrderByClientList.Gender:
                            // The gender name column follows the user's culture: NameE for "en-CA"
                            // and NameF for any other culture.
                            if (HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA")
                            {
                                preselectClients = (pOrderByDirection == OrderByDirection.ASC) ? preselectClients.OrderBy(f => f.HIFIS_People.HIFIS_GenderTypes.NameE + f.HIFIS_People.LastName + f.HIFIS_People.FirstName) :
                                                                                                 preselectClients.OrderByDescending(f => f.HIFIS_People.HIFIS_GenderTypes.NameE + f.HIFIS_People.LastName + f.HIFIS_People.FirstName);
                            }
                            else
                            {
                                preselectClients = (pOrderByDirection == OrderByDirection.ASC) ? preselectClients.OrderBy(f => f.HIFIS_People.HIFIS_GenderTypes.NameF + f.HIFIS_People.LastName + f.HIFIS_People.FirstName) :
                                                                                                 preselectClients.OrderByDescending(f => f.HIFIS_People.HIFIS_GenderTypes.NameF + f.HIFIS_People.LastName + f.HIFIS_People.FirstName);
                            }
                            break;
                    }
                    #endregion

                    //Apply the Where parameteres and store the search.
                    var selectedClients = preselectClients.Skip(pBeginRowIndex * pMaximumRows).Take(pMaximumRows).ToList();

                    // The count runs on the filtered query before paging. With pBeginRowIndex 2
                    // and pMaximumRows 25 the page holds rows 51 to 75, while TotalRowsFound is
                    // the full filtered count.
                    var totalRowsFound = preselectClients.Count();

                    // The sort that was applied is echoed back so the caller can show it.
                    result.LastSelectedOrderBy = pOrderBy;
                    result.LastOrderByDirection = pOrderByDirection;

                    result.SelectedClients = selectedClients.Select(hifisClient => ClientListMapper.ToWCF(hifisClient, authentication)).ToList();
                    result.TotalRowsFound = totalRowsFound;
                }
            }
            return result;
        }
        #endregion

        #region Search Levenshtein Ranking
        /// <summary>
        /// Scores a client by counting the positions where a name character equals the search
        /// character at the same index. The comparison is case-sensitive. ElementAtOrDefault yields
        /// '\0' past the end of the search string, so longer names do not throw. "Jon" against the
        /// first name "John" scores 2: J and o match, while h and n do not.
        /// </summary>
        private int getRelevanceLevel(HIFIS_Clients client, List<string> searchStrings)
        {
            int relevanceLevel = 0;

            // The number of search strings decides the pairing. One string is compared against
            // both first and last name. Two strings compare the first with the first name and the
            // second with the last name. Any other count scores 0.
            switch (searchStrings.Count)
            {
                case 1:
                    relevanceLevel += client.HIFIS_People.FirstName.Where((ch, i) => ch == searchStrings[0].ElementAtOrDefault(i)).Count(); //1st
                    relevanceLevel += client.HIFIS_People.LastName.Where((ch, i) => ch == searchStrings[0].ElementAtOrDefault(i)).Count(); //Last
                    break;
                case 2:
                    relevanceLevel += client.HIFIS_People.FirstName.Where((ch, i) => ch == searchStrings[0].ElementAtOrDefault(i)).Count(); //First
                    relevanceLevel += client.HIFIS_People.LastName.Where((ch, i) => ch == searchStrings[1].ElementAtOrDefault(i)).Count(); //Last
                    break;
                default:
                    break;
            }
            
            return relevanceLevel;
        }
        #endregion

        #region Other GetLists
        /// <summary>
        /// Simple lookup with no paging and no visibility filtering. A lowercase substring match on
        /// last, first and middle names, both alternate names and the file number, ordered by last
        /// name plus first name.
        /// </summary>
        internal List<ClientListItem> GetList(string pString, Authentication authentication)
        {
            var listOfClients = new List<ClientListItem>();

            // Lowercasing the input and each field makes the match case-insensitive. The null
            // checks skip empty fields instead of calling ToLower on them.
            pString = pString.ToLower();
            var preselectedList = drClients.Get(f => (f.HIFIS_People.LastName != null && f.HIFIS_People.LastName.ToLower().Contains(pString)) ||
                                                     (f.HIFIS_People.FirstName != null && f.HIFIS_People.FirstName.ToLower().Contains(pString)) ||
                                                     (f.HIFIS_People.MiddleName != null && f.HIFIS_People.MiddleName.ToLower().Contains(pString)) ||
                                                     (f.HIFIS_People.Aka1 != null && f.HIFIS_People.Aka1.ToLower().Contains(pString)) ||
                                                     (f.HIFIS_People.Aka2 != null && f.HIFIS_People.Aka2.ToLower().Contains(pString)) ||                                                   
                                                     (f.FileNumber != null && f.FileNumber.ToLower().Contains(pString))).OrderBy(l => l.HIFIS_People.LastName + l.HIFIS_People.FirstName).ToList();

            // Each entity is mapped for the current user before being added to the list.
            foreach (HIFIS_Clients vital in preselectedList)
            {
                ClientListItem listItem = ClientListMapper.ToWCF(vital, authentication);
                listOfClients.Add(listItem);
            }
            return listOfClients;
        }
        #endregion

        #region Vitals
        #region GetVitals

        /// <summary>
        /// Loads the client with the inherited GetClient and maps it to the vitals contract.
        /// </summary>
        internal ClientVitals GetVitals(int pClientID, Authentication authentication)
        {
            return ClientMapper.ToWCF(authentication, GetClient(pClientID));
        }
        #endregion

        #region InsertVitals

        /// <summary>
        /// Creates a client from validated vitals. It adds the client and person entities and
        /// queues a history row for each recorded field. The first save gives the client its ID.
        /// After that it applies a default file number if enabled, appends the ID to the person's
        /// search text, saves again, refreshes the client state and updates the barcode. Errors are
        /// turned into resultCode instead of being thrown.
        /// </summary>
        internal WCFValidationResult InsertVitals(ClientVitals pWCF, Authentication authentication)
        {
            WCFValidationResult resultCode = new WCFValidationResult(false);
            // Nothing is written when validation fails. resultCode then carries whatever
            // TryValidate put in it.
            if (DataObjectValidator.TryValidate(pWCF, ref resultCode))
            {
                try
                {
                    // The client entity is mapped before the names are normalized below.
                    HIFIS_Clients hifisClient = ClientMapper.ToEF(pWCF, authentication);

                    // TitleCase runs before Trim. The person entity and the history rows are built
                    // after this, so they get the normalized names.
                    pWCF.FirstName = TitleCase(pWCF.FirstName).Trim(); // Remove extra spaces then capitalize
                    pWCF.LastName = TitleCase(pWCF.LastName).Trim(); // Like above
                    if (pWCF.MiddleName != null)
                    {
                        pWCF.MiddleName = TitleCase(pWCF.MiddleName).Trim();
                    }
                    // The person is mapped from the normalized vitals and attached to the new
                    // client, so both are saved together.
                    hifisClient.HIFIS_People = ClientMapper.ToEF(new HIFIS_People(), pWCF, authentication);
                    drClients.Add(hifisClient);

                    // One history row for every vital that has a non-null value.
                    List<ClientHistoryChange> changeList = new List<ClientHistoryChange>(ClientHistoryList(pWCF)); // all non null values

                    foreach (ClientHistoryChange change in changeList)
                    {
                        drClientHistory.Add(ClientMapper.ToEF(change, authentication));
                    }

                    // This first save is what assigns hifisClient.ClientID, which the file number
                    // and search text below depend on.
                    UnitOfWork.SaveChanges(); resultCode.ObjectID = (object)hifisClient.ClientID;
                    // The ID is read back through ObjectID and parsed into an int.
                    int clientID = int.Parse(resultCode.ObjectID.ToString());

                    // The client is fetched by its new ID to reach its person for the search text
                    // update.
                    var selectedClient = drClients.GetByID(clientID);

                    // When no file number was supplied and defaults are enabled, the ID is
                    // zero-padded to ten digits. ID 4521 becomes "0000004521", which is also
                    // appended to the search text so it can be found.
                    if (hifisClient.FileNumber == null && authentication.AppSettings.IsDefaultFileNumberEnabled())
                    {
                        hifisClient.FileNumber = hifisClient.ClientID.ToString().PadLeft(10, '0');
                        selectedClient.HIFIS_People.MetaDataSearch += " " + hifisClient.FileNumber;
                        drClients.Update(hifisClient);
                    }
                    // The bare client ID is always appended as well. ID 4521 adds " 4521" to
                    // MetaDataSearch.
                    selectedClient.HIFIS_People.MetaDataSearch += " " + selectedClient.ClientID.ToString();
                    drPeople.Update(selectedClient.HIFIS_People);
                    // The second save persists the file number and search text changes.
                    UnitOfWork.SaveChanges();

                    // ObjectID is set again, now as an int.
                    resultCode.ObjectID = clientID;
                    // Client state is recomputed only after both saves.
                    Helper.UpdateClientState(clientID, UnitOfWork);

                    //Update barcode number
                    if (!hifisClient.FileNumber.IsEmptyOrNull())
                    {
                        // The barcode is refreshed for any file number, whether supplied or
                        // assigned by default.
                        var docsBusRules = new DocumentsBusinessRules(UnitOfWork);
                        docsBusRules.UpdateBarcode(hifisClient.PersonID, hifisClient.FileNumber, authentication);
                    }
                }
                catch (DbUpdateConcurrencyException up)
                {
                    // A concurrency conflict is reported in resultCode rather than thrown.
                    Helper.FormatConcurrencyConflictValidationResults(ref resultCode, up);
                }
                catch (Exception e)
                {
                    // Any other failure is also reported in resultCode. Changes already saved by
                    // the first SaveChanges stay in place.
                    Helper.FormatErrorMessageValidationResults(ref resultCode, e);
                }
            }
            return resultCode;
        }
        #endregion

        #region UpdateVitals

        /// <summary>
        /// Applies validated vitals to an existing client. It snapshots the stored vitals, maps the
        /// new values, replaces the racial identities, updates the person, queues history rows for
        /// changed fields, and saves. It then handles the file number and barcode. Finally it
        /// deletes the Indian status row when AboriginalIndicatorID is 1, and cuts back consents
        /// when the client state is 2.
        /// </summary>
        internal WCFValidationResult UpdateVitals(ClientVitals pWCF, Authentication authentication)
        {
            WCFValidationResult resultCode = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(pWCF, ref resultCode))
            {
                int clientID = pWCF.ClientID;

                try
                {
                    // The tracked entity for the client ID taken from the incoming vitals.
                    HIFIS_Clients clientDB = drClients.GetByID(clientID);
                    
                    // The snapshot must be taken before ToEF overwrites the entity.
                    // CheckClientChanges compares against it, and without it no history row would
                    // see a difference.
                    ClientVitals database = ClientMapper.ToWCF(authentication, clientDB);

                    // Copies the incoming values onto the tracked entity in place.
                    ClientMapper.ToEF(ref clientDB, pWCF, authentication);

                    // Deletes every racial identity row for the client, then adds the mapped
                    // collection, so the stored set matches the incoming one exactly.
                    drRacialIdentities
                    .RemoveAll(c => c.ClientID == pWCF.ClientID)
                    .Add(clientDB.HIFIS_Client_RacialIdentities);

                    // The person is reloaded by the incoming PersonID before the vitals are mapped
                    // onto it.
                    clientDB.HIFIS_People = drPeople.GetByID(pWCF.PersonID);
                    clientDB.HIFIS_People = ClientMapper.ToEF(clientDB.HIFIS_People, pWCF, authentication);

                    // Both entities are marked as updated before the single save below.
                    drPeople.Update(clientDB.HIFIS_People);
                    drClients.Update(clientDB);

                    // History rows are created only for fields whose values differ from the
                    // snapshot.
                    List<ClientHistoryChange> changeList = new List<ClientHistoryChange>(CheckClientChanges(pWCF, database, authentication)); // all non null values

                    foreach (ClientHistoryChange change in changeList)
                    {
                        drClientHistory.Add(ClientMapper.ToEF(change, authentication));
                    }

                    // One save writes the client, the person, the identities and the history
                    // together.
                    UnitOfWork.SaveChanges(); resultCode.ObjectID = pWCF.ClientID;

                    // A missing or blank file number gets the padded client ID when defaults are
                    // enabled, so the barcode step has a value to use.
                    if ((clientDB.FileNumber == null || clientDB.FileNumber.Trim() == "") && authentication.AppSettings.IsDefaultFileNumberEnabled())
                    {
                        clientDB.FileNumber = clientDB.ClientID.ToString().PadLeft(10, '0');
                    }
                    // Barcode updates are skipped when there is still no file number.
                    if (!clientDB.FileNumber.IsEmptyOrNull())
                    {
                        var docsBusRules = new DocumentsBusinessRules(UnitOfWork);
                        docsBusRules.UpdateBarcode(clientDB.PersonID, clientDB.FileNumber, authentication);
                    }
                }
                catch (DbUpdateConcurrencyException up)
                {
                    // Only concurrency conflicts are turned into a result here. Any other
                    // exception leaves the method.
                    Helper.FormatConcurrencyConflictValidationResults(ref resultCode, up);
                }

                // This runs even when the main update hit a concurrency conflict.
                HIFIS_IndianStatus indianStatus = null;
                // A null AboriginalIndicatorID is treated as 0, so only a value of exactly 1
                // triggers the deletion.
                if ((pWCF.AboriginalIndicatorID ?? 0) == 1)
                {
                    // Only the first matching row is removed, and it is saved immediately.
                    indianStatus = drIndianStatus.Get(ins => ins.ClientID == pWCF.ClientID).FirstOrDefault();
                    if (indianStatus != null)
                    {
                        try
                        {
                            drIndianStatus.Remove(indianStatus);
                            UnitOfWork.SaveChanges();
                        }
                        catch (DbUpdateConcurrencyException up)
                        {
                            Helper.FormatConcurrencyConflictValidationResults(ref resultCode, up);
                        }
                    }
                }

                #region Removing expired consents
                // For client state 2, consents still in force on the date of death are cut back.
                // That date is DOD, or the current time when DOD is null.
                if (pWCF.ClientStateTypeID == 2)
                {
                    // A new repository on the same UnitOfWork, so its changes go out with the save
                    // below.
                    var rep_clients = new DataRepository<HIFIS_Clients>(UnitOfWork);
                    // A consent with no expiry compares as DateTime.MaxValue, so it is always cut
                    // back. Consents that already expired on or before the cutoff are left alone.
                    var clientConsents = rep_clients.GetByID(pWCF.ClientID).HIFIS_Consent.Where(c => (c.ExpiryDate ?? DateTime.MaxValue) > (pWCF.DOD ?? DateTime.Now)).ToList();

                    var rep_consent = new DataRepository<HIFIS_Consent>(UnitOfWork);
                    foreach (var consent in clientConsents)
                    {
                        consent.ExpiryDate = pWCF.DOD ?? DateTime.Now; //Use the day the client died.
                        rep_consent.Update(consent);
                    }
                    // Saves even when no consent needed changing.
                    UnitOfWork.SaveChanges();
                }
                #endregion
            }
            return resultCode;
        }
        #endregion

        #region Delete

        /// <summary>
        /// Validates the vitals, then deletes by client ID. An invalid object is never deleted.
        /// </summary>
        internal WCFValidationResult DeleteVitals(ClientVitals pWCF, Authentication authentication)
        {
            WCFValidationResult resultCode = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(pWCF, ref resultCode))
            {
                // The delete result replaces the validation result.
                resultCode = DeleteVitals(pWCF.ClientID, authentication);
            }
            return resultCode;
        }

        internal WCFValidationResult DeleteVitals(int pClientID, Authentication authentication)
        {
            // Loads the entity with the inherited GetClient and hands it to the entity overload.
            return DeleteVitals(GetClient(pClientID), authentication);
        }

        /// <summary>
        /// Removes the client and saves. Success is reported with a Warning code and an empty
        /// ObjectID. Failures are formatted into resultCode instead of being thrown.
        /// </summary>
        private WCFValidationResult DeleteVitals(HIFIS_Clients pEF, Authentication authentication)
        {
            WCFValidationResult resultCode = new WCFValidationResult(false);
            try
            {
                drClients.Remove(pEF);
                UnitOfWork.SaveChanges();

                // The Warning code together with an empty ObjectID is what this method reports on
                // a successful delete.
                resultCode.ValidationResultCode = ValidationResultCode.Warning; resultCode.ObjectID = "";
            }
            catch (DbUpdateConcurrencyException up)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref resultCode, up);
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref resultCode, e);
            }
            return resultCode;
        }
        #endregion

        #region Client History Updates

        /// <summary>
        /// Returns true only when the client is Active or Inactive and its first racial identity
        /// row has the InformationMissing type. Any other state, or a client with no identity rows,
        /// gives false.
        /// </summary>
        public bool CheckRacialIdentityStatus(int clientID, Authentication authentication)
        {
            bool isInProgress = false;
            // Read without change tracking, so the entity is not attached to the unit of work.
            // With no ordering, "first" means whichever row the database returns first.
            var client = drRacialIdentities.Get().AsNoTracking().Where(c => c.ClientID == clientID)
                .FirstOrDefault();

            // The client is also read without tracking, only to check its state.
            var currentclient = drClients.Get().AsNoTracking().Where(c => c.ClientID == clientID)
                .FirstOrDefault();

            if (currentclient.ClientStateTypeID == (int)ClientStateType.Active ||
                currentclient.ClientStateTypeID == (int)ClientStateType.Inactive)
            {
                if (client != null && client.ClientRacialIdentityTypeID == (int)ClientRacialIdentityTypes.InformationMissing)
                {
                    isInProgress = true;
                }
            }
            return isInProgress;
        }

        public List<ClientHistoryChange> GetClientVitalsHistoryList(int clientID, Authentication authentication)
        {
            // ToList runs the query before mapping, so ClientMapper.ToWCF runs in memory rather
            // than being translated to SQL.
            return drClientHistory.Get(c => c.ClientID == clientID).ToList()
                        .Select(c => ClientMapper.ToWCF(c, authentication))
                        .ToList();
        }

        public List<ClientHistoryChange> GetClientStateHistoryList(int clientID, Authentication authentication)
        {
            // Same as the full history list, but only the rows for the client status field.
            return drClientHistory.Get(c => c.ClientID == clientID && c.FieldTypeID == (int)ClientHistoryConstants.ClientVitalsStatus).ToList()
                        .Select(c => ClientMapper.ToWCF(c, authentication))
                        .ToList();
        }
        #endregion

        #region Other Methods
        /// <summary>
        ///  For things we need to check after or update to update the history list, 
        /// but why is this only done for a single inital change?
        /// </summary>
        /// <param name="wcf"> The client changes</param>
        /// <returns></returns>
        private static List<ClientHistoryChange> ClientHistoryList(ClientVitals wcf)
        {
            // One timestamp is shared by every row, so the whole batch carries the same
            // DateOfChange.
            DateTime now = DateTime.Now;
            List<ClientHistoryChange> ClientHistoryList = new List<ClientHistoryChange>();

            // The loop index selects one field per pass through the switch, building a candidate
            // history row for that field.
            for (int i = 1; i < 16; i++) // Make a change for all possible changes, defined as the client vitals.
            {
                ClientHistoryChange clientHistory = new ClientHistoryChange();
                clientHistory.ClientID = wcf.ClientID;
                clientHistory.DateOfChange = now;

                switch (i)
                {
                    case 1:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsLastName;
                        clientHistory.Value = wcf.LastName;
                        break;

                    case 2:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsFirstName;
                        clientHistory.Value = wcf.FirstName;
                        break;

                    case 3:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsDOB;
                        // Date and numeric fields are stored as their ToString text.
                        clientHistory.Value = wcf.DOB.ToString();
                        break;

                    case 4:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsGender;
                        clientHistory.Value = wcf.GenderTypeID.ToString();
                        break;

                    case 5:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsVeteranStatus;
                        clientHistory.Value = wcf.VeteranStateID.ToString();
                        break;

                    case 6:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsCitizenship;
                        clientHistory.Value = wcf.CitizenshipTypeID.ToString();
                        break;

                    case 7:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsAboriginal;
                        clientHistory.Value = wcf.AboriginalIndicatorID.ToString();
                        break;

                    case 8:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsFileNumber;
                        clientHistory.Value = wcf.FileNumber;
                        break;

                    case 9:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsStatus;
                        clientHistory.Value = wcf.ClientStateTypeID.ToString();
                        break;

                    case 10:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsDisability;
                        clientHistory.Value = wcf.DisabilityYN;
                        break;

                    case 11:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsMedicAlert;
                        clientHistory.Value = wcf.MedicAlertYN;
                        break;

                    case 12:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientClientMiddleName;
                        clientHistory.Value = wcf.MiddleName;
                        break;

                    case 13:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientClientAka1;
                        clientHistory.Value = wcf.Aka1;
                        break;

                    case 14:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientClientAka2;
                        clientHistory.Value = wcf.Aka2;
                        break;

                    case 15:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientIsStealth;
                        clientHistory.Value = wcf.IsStealthYN;
                        break;

                    case 16:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientInfoVerified;
                        clientHistory.Value = wcf.InfoVerifiedYN;
                        break;

                    default:
                        break;
                }
                // Only non-null values are kept, so an empty middle name or alternate name adds no
                // row.
                if (clientHistory.Value != null)
                {
                    ClientHistoryList.Add(clientHistory);
                }
            }
            return ClientHistoryList;
        }
        /// <summary>
        /// Checks if any client vitals has been changed. if so, adds it to the history list.
        /// 
        /// </summary>
        /// <param name="wcf"> The client changes</param>
        /// <param name="current">The current client</param>
        /// <returns></returns>
        public List<ClientHistoryChange> CheckClientChanges(ClientVitals wcf, ClientVitals current, Authentication authentication)
        {
            // One timestamp for the whole batch of detected changes.
            DateTime now = DateTime.Now;
            List<ClientHistoryChange> ClientHistoryList = new List<ClientHistoryChange>();

            // Each pass compares one field of the incoming vitals against the stored snapshot.
            for (int i = 1; i < 16; i++) // Check for all possible changes, defined as the client vitals
            {
                ClientHistoryChange clientHistory = new ClientHistoryChange();
                clientHistory.ClientID = wcf.ClientID;
                clientHistory.DateOfChange = now;
                // Value is null until a difference is found.
                clientHistory.Value = null;
                // The change flag, not the value, decides whether the row is kept. Clearing an
                // alternate name therefore records a row whose Value is null.
                bool change = false;

                switch (i)
                {
                    case 1:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsLastName;
                        // String comparison is ordinal and case-sensitive, so "smith" changed to
                        // "Smith" counts as a change.
                        if (current.LastName != wcf.LastName)
                        {
                            clientHistory.Value = wcf.LastName;
                            change = true;
                        }
                        break;

                    case 2:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsFirstName;
                        if (current.FirstName != wcf.FirstName)
                        {
                            clientHistory.Value = wcf.FirstName;
                            change = true;
                        }
                        break;

                    case 3:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsDOB;
                        // The old and new dates of birth are compared directly with !=.
                        if (current.DOB != wcf.DOB)
                        {
                            clientHistory.Value = wcf.DOB.ToString();
                            change = true;
                        }
                        break;

                    case 4:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsGender;
                        // Equals is used here, so the values must match in both type and value.
                        if (!current.GenderTypeID.Equals(wcf.GenderTypeID))
                        {
                            clientHistory.Value = wcf.GenderTypeID.ToString();
                            change = true;
                        }
                        break;

                    case 5:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsVeteranStatus;
                        // The cast makes this a lifted comparison. Null against null is equal, and
                        // null against a value counts as a change.
                        if (current.VeteranStateID != (int?)wcf.VeteranStateID)
                        {
                            clientHistory.Value = wcf.VeteranStateID.ToString();
                            change = true;
                        }
                        break;

                    case 6:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsCitizenship;
                        if (current.CitizenshipTypeID != (int?)wcf.CitizenshipTypeID)
                        {
                            clientHistory.Value = wcf.CitizenshipTypeID.ToString();
                            change = true;
                        }
                        break;

                    case 7:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsAboriginal;
                        if (current.AboriginalIndicatorID != (int?)wcf.AboriginalIndicatorID)
                        {
                            clientHistory.Value = wcf.AboriginalIndicatorID.ToString();
                            change = true;
                        }
                        break;

                    case 8:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsFileNumber;
                        if (current.FileNumber != wcf.FileNumber)
                        {
                            clientHistory.Value = wcf.FileNumber;
                            change = true;
                        }
                        break;

                    case 9:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsStatus;
                        // A change of status is what GetClientStateHistoryList later reports.
                        if (!current.ClientStateTypeID.Equals(wcf.ClientStateTypeID))
                        {
                            clientHistory.Value = wcf.ClientStateTypeID.ToString();
                            change = true;
                        }
                        break;

                    case 10:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsDisability;
                        if (current.DisabilityYN != wcf.DisabilityYN)
                        {
                            clientHistory.Value = wcf.DisabilityYN;
                            change = true;
                        }
                        break;

                    case 11:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientVitalsMedicAlert;
                        if (current.MedicAlertYN != wcf.MedicAlertYN)
                        {
                            clientHistory.Value = wcf.MedicAlertYN;
                            change = true;
                        }
                        break;

                    case 12:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientClientMiddleName;
                        if (current.MiddleName != wcf.MiddleName)
                        {
                            clientHistory.Value = wcf.MiddleName;
                            change = true;
                        }
                        break;

                    case 13:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientClientAka1;
                        if (current.Aka1 != wcf.Aka1)
                        {
                            clientHistory.Value = wcf.Aka1;
                            change = true;
                        }
                        break;

                    case 14:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientClientAka2;
                        if (current.Aka2 != wcf.Aka2)
                        {
                            clientHistory.Value = wcf.Aka2;
                            change = true;
                        }
                        break;

                    case 15:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientIsStealth;
                        if (current.IsStealthYN != wcf.IsStealthYN)
                        {
                            clientHistory.Value = wcf.IsStealthYN;
                            change = true;
                        }
                        break;

                    case 16:
                        clientHistory.FieldTypeID = (short)ClientHistoryConstants.ClientInfoVerified;
                        if (current.InfoVerifiedYN != wcf.InfoVerifiedYN)
                        {
                            clientHistory.Value = wcf.InfoVerifiedYN;
                            change = true;
                        }
                        break;

                    default:
                        break;
                }
                // Only fields marked as changed add a row. An update with no differences produces
                // an empty list.
                if (change)
                {
                    ClientHistoryList.Add(clientHistory);
                }
            }
            return ClientHistoryList;
        }

        #endregion
        #endregion

    }
}
