/*
 * Reads user profiles and a single user's audit log through repositories that all share one unit
 * of work, narrows them with filter objects, and maps the entities to contract types. Three
 * private applyFilters overloads each take an IQueryable and return it with more Where clauses
 * stacked on, so the filtering stays inside the query until ToList runs. The list methods run the
 * profile overload and map either summary or full user data. The paged methods count the
 * unfiltered set, then the filtered and ordered set, and then take one page of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CsvHelper.TypeConversion;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using System.Web.Security;
using System.Web.UI.WebControls;
using HIFIS.DOMAIN.Mappers;
using AutoMapper;
using HIFIS.ENUMS;
using Enums = HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class UsersBusinessRules : BaseBusinessRules
    {
        private DataRepository<HIFIS_UserProfiles> drUserProfiles;
        protected DataRepository<HIFIS_User_ReportCategories> drUserReportCategories;
        protected DataRepository<HIFIS_Template_ReportCategories> drTemplateReportCategories;

        protected DataRepository<HIFIS_People_PeopleRoles> drPeopleRoles;
        protected DataRepository<HIFIS_Rights> drRights;
        protected DataRepository<HIFIS_User_Rights> drUserRights;

        private DataRepository<HIFIS_Messages> drMessages;

        /// <summary>
        /// Every repository is built on the same UnitOfWork instance that is also handed to the
        /// base class.
        /// </summary>
        public UsersBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            drUserProfiles = new DataRepository<HIFIS_UserProfiles>(UnitOfWork);
            drUserReportCategories = new DataRepository<HIFIS_User_ReportCategories>(UnitOfWork);
            drTemplateReportCategories = new DataRepository<HIFIS_Template_ReportCategories>(UnitOfWork);
            drPeopleRoles = new DataRepository<HIFIS_People_PeopleRoles>(UnitOfWork);
            drRights = new DataRepository<HIFIS_Rights>(UnitOfWork);
            drUserRights = new DataRepository<HIFIS_User_Rights>(UnitOfWork);
            drMessages = new DataRepository<HIFIS_Messages>(UnitOfWork);
        }

        /// <summary>
        /// Each active filter adds its own Where, so the conditions combine with AND. A null or
        /// empty ID list adds no condition, and a null filter object returns the query unchanged.
        /// </summary>
        private IQueryable<HIFIS_UserProfiles> applyFilters(IQueryable<HIFIS_UserProfiles> query, UsersFilter filters, 
                                                               Authentication authentication)
        {
            if (filters == null) return query;

            if (!filters.ServiceProvidersIDs.IsEmptyOrNull())
            {
                // All is used here, so a user must be linked to every listed organization. For
                // example, with IDs {3, 7}, a user linked only to 3 is dropped.
                query = query.Where(q => filters.ServiceProvidersIDs.All(a => q.HIFIS_User_Organization.Any(qa => qa.OrganizationID == a)));
            }

            if (!filters.DefaultProvidersIDs.IsEmptyOrNull())
            {
                // Any is used here, so a user matches when the default organization equals any one
                // of the listed IDs.
                query = query.Where(c => filters.DefaultProvidersIDs.Any(g => g == c.DefaultOrganizationID));
            }

            if (!filters.ReportCategoryIDs.IsEmptyOrNull())
            {
                // As with organizations, a user must hold every listed report category, not just
                // one of them.
                query = query.Where(q => filters.ReportCategoryIDs.All(a => q.HIFIS_User_ReportCategories.Any(qa => qa.ReportCategoryTypeID == a)));
            }

            if (!filters.GenderTypeIDs.IsEmptyOrNull())
            {
                query = query.Where(c => filters.GenderTypeIDs.Any(g => g == c.GenderTypeID));
            }

            if (!filters.RoleTypeIDs.IsEmptyOrNull())
            {
                // The role check goes through the linked people record, and that record must carry
                // every listed role type.
                query = query.Where(q => filters.RoleTypeIDs.All(a => q.HIFIS_People.HIFIS_People_PeopleRoles.Any(qa => qa.PeopleRoleTypeID == a)));
            }

            if (!filters.CultureIDs.IsEmptyOrNull())
            {
                query = query.Where(c => filters.CultureIDs.Any(g => g == c.UserCultureTypeID));
            }

            // Cases 1 to 3 keep only users linked to authentication.CurrentOrgID. Cases 2 and 3
            // also require ActiveYN to be "Y" or "N". Case 4, null and any other value add no
            // condition.
            switch ((int?)filters.UserListFilterTypeID)
            {
                case 1:
                    query = query.Where(u => u.HIFIS_User_Organization.Any(id => id.OrganizationID == authentication.CurrentOrgID));
                    break;
                case 2:
                    query = query.Where(u => u.ActiveYN.Equals("Y") && u.HIFIS_User_Organization.Any(id => id.OrganizationID == authentication.CurrentOrgID));
                    break;
                case 3:
                    query = query.Where(u => u.ActiveYN.Equals("N") && u.HIFIS_User_Organization.Any(id => id.OrganizationID == authentication.CurrentOrgID));
                    break;
                case 4:
                    break;
            }
            // This is a substring match on first name, last name or user name, and any one of the
            // three is enough.
            if (!String.IsNullOrEmpty(filters.StringSearch))
            {
                query = query.Where(s => s.UserFirstName.Contains(filters.StringSearch) ||
                                         s.UserLastName.Contains(filters.StringSearch) ||
                                         s.UserName.Contains(filters.StringSearch));
            }

            return query;
        }

        /// <summary>
        /// This overload reads only UserListFilterTypeID. Values 2 and 3 filter on ActiveYN, while
        /// 1, null or any other value leave the query unchanged.
        /// </summary>
        private IQueryable<HIFIS_Template_Rights> applyFilters(IQueryable<HIFIS_Template_Rights> query, UsersFilter filters,
                                                               Authentication authentication)
        {
            if (filters == null) return query;

            if (filters.UserListFilterTypeID != null)
            {
                switch ((int?)filters.UserListFilterTypeID)
                {
                    case 1:
                        break;
                    
                    case 2:
                        query = query.Where(u => u.ActiveYN.Equals("Y"));
                        break;
                    case 3:
                        query = query.Where(u => u.ActiveYN.Equals("N"));
                        break;
                }
            }

            return query;
        }
        /// <summary>
        /// FullCount counts all of the user's audit rows. FilteredCount is taken after
        /// applyFilters, which also drops log-on and log-off rows, so FilteredCount can be lower
        /// even with no filters given. The index argument is a row offset and length is the page
        /// size.
        /// </summary>
        internal PagedList<Audit> GetUserActivityLogList(int id,
            int index, int length, string orderProperty, bool orderByDesc, Authentication authentication,
            AuditFilter filters)
        {
            var pagedList = new PagedList<Audit>();


            var dataContext = new DataRepository<HIFIS_AuditLog>(UnitOfWork);

            var preSearch = dataContext.Get(null, null, null).Where(a => a.UserID == id);

            pagedList.FullCount = preSearch.Count();

            var postSearch = preSearch;

            // orderByDesc only picks the direction. orderProperty is passed on as the ordering key
            // for either branch.
            if (orderByDesc)
                postSearch = applyFilters(dataContext.Get(c => c.UserID == id, null, null),
                    filters)
                    .OrderByDescending(orderProperty);
            else
                postSearch = applyFilters(dataContext.Get(c => c.UserID == id, null, null),
                    filters)
                    .OrderBy(orderProperty);


            pagedList.FilteredCount = postSearch.Count();

            // Skip takes a row count, so with a length of 10 the second page needs an index of 10.
            var data = postSearch.Skip(index).Take(length).ToList();

            pagedList.List = data.Select(ef => UsersMapper.ToWCF(ef,
                authentication)).ToList();
            return pagedList;
        }

        private IQueryable<HIFIS_AuditLog> applyFilters(IQueryable<HIFIS_AuditLog> query, AuditFilter filters)
        {
            // This exclusion runs before the null check, so log-on and log-off entries are removed
            // even when no filter is given.
            query = query.Where(s => s.AuditMessageID != (short)Enums.AuditMessageTypes.LoggedOff &&
                                s.AuditMessageID != (short)Enums.AuditMessageTypes.LoggedOn);
            if (filters == null) return query;
            if (filters.OrganizationID != null)
            {
                // When an organization is given, the result keeps entries whose organization has
                // PrivacyYN set to "N", plus every entry of that organization.
                query = query.Where(c => c.HIFIS_Organizations.PrivacyYN == "N" || c.HIFIS_Organizations.OrganizationID == filters.OrganizationID);
            }

            if(filters.DaysPast != null)
            {
                // A DaysPast of 0 sets no lower bound. A value of 7 keeps entries from seven days
                // before now up to now, and the upper bound also drops any entry timestamped in
                // the future.
                DateTime oldestDate = filters.DaysPast == 0.0 ? DateTime.MinValue : DateTime.Now.Subtract(TimeSpan.FromDays(filters.DaysPast.Value));
                query = query.Where(d => d.Timestamp <= DateTime.Now && d.Timestamp >= oldestDate).OrderByDescending(d => d.Timestamp);
            }
                
            // FromDate and ToDate are both inclusive. They stack on top of the DaysPast window, so
            // when both are set the narrower range wins.
            if (filters.FromDate != null)
            {
                query = query.Where(c => c.Timestamp >= filters.FromDate.Value);
            }

            if (filters.ToDate != null)
            {
                query = query.Where(c => c.Timestamp <= filters.ToDate.Value);
            }

            return query;
        }
        /// <summary>
        /// This methods return a typical List
        /// </summary>
        /// <returns>A list of UserProfile</returns>
        internal List<UserProfile> GetList(Authentication authentication, UsersFilter usersFilter)
        {
            // ToList runs the query before mapping, so UsersMapper works on entities already in
            // memory rather than inside the query.
            return applyFilters(drUserProfiles.Get(),usersFilter, authentication).ToList().Select(user => UsersMapper.ToWCF_User_Meta(user, authentication)).ToList();
        }

        /// <summary>
        /// The filters argument must not be null here, because OrderDescending and OrderColumn are
        /// read from it directly. pagination.Page goes straight into Skip, so it counts rows to
        /// skip, not pages.
        /// </summary>
        internal PagedList<UserProfile> GetListPaginated(UsersFilter filters, Pagination pagination, 
            Authentication authentication)
        {
            var pagedList = new PagedList<UserProfile>();
            var preSearch = drUserProfiles.Get();

            // FullCount ignores every filter and counts all user profiles.
            pagedList.FullCount = preSearch.Count();

            var postSearch = preSearch;
            if (filters.OrderDescending != null && filters.OrderDescending.Value)
                postSearch = applyFilters(preSearch, filters, authentication).OrderByDescending(filters.OrderColumn);
            else
                postSearch = applyFilters(preSearch, filters, authentication).OrderBy(filters.OrderColumn);


            pagedList.FilteredCount = postSearch.Count();

            // Counting before paging gives FilteredCount as the total number of matches, while
            // List holds only the rows of the current page.
            var data = postSearch.Skip(pagination.Page).Take(pagination.Take).ToList();

            pagedList.List = data.Select(ef => UsersMapper.ToWCF_User_Meta(ef,
                authentication)).ToList();
            return pagedList;
        }

        /// <summary>
        /// This matches GetList but maps through the full ToWCF mapper instead of the summary
        /// mapper.
        /// </summary>
        internal List<UserProfile> GetListFullInfo(Authentication authentication, UsersFilter usersFilter)
        {
            return applyFilters(drUserProfiles.Get(), usersFilter, authentication).ToList().Select(user => UsersMapper.ToWCF(user, authentication)).ToList();
        }
    }
}
