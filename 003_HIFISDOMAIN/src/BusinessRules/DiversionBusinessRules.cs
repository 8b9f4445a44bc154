/*
 * Handles diversion records: paged and filtered lists, counts of past and upcoming follow-ups,
 * reading one diversion, inserting, updating, cancelling and deleting, and reading and editing the
 * diversion workflow steps. GetPagedList builds a base query scoped by organization, and
 * GetDiversionCounts builds one scoped to the current organization. Both then pass that query
 * through applyVWFilters, which adds the screen filters and the sort order. Writes go through
 * repositories built on the shared unit of work and are committed by UnitOfWork.SaveChanges.
 * DeleteDiversionService is the exception: it opens its own HIFISEntities context and saves that
 * context on its own, and Remove hands its work to it.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Class to control and methods required for Diversion
    /// </summary>
    class DiversionBusinessRules : ClientBusinessRules
    {
        /// <summary>
        /// Repositories for each table this class touches. All of them are built in the constructor
        /// on the same unit of work, so one save can commit changes queued on several of them.
        /// </summary>
        private DataRepository<HIFIS_Diversions> drDiversion;
        private DataRepository<HIFIS_Anonymous> drDiversionExt;
        private DataRepository<HIFIS_Clients_Diversions> drClientsDiversion;
        private DataRepository<HIFIS_Client_Services> drClientsServices;
        private DataRepository<HIFIS_DiversionWorkFlowSteps> drWorkFlowSteps;
        /// <summary>
        /// Repository for the service rows that every diversion points to. Update writes the
        /// diversion's service through it so that edits to the service are saved with the
        /// diversion.
        /// </summary>
        protected DataRepository<HIFIS_Services> drServices;
        private DataRepository<HIFIS_GoodsActivities> drGoodsActivities;

        /// <summary>
        /// Initializes an instance of DiversionBusinessRules to be used to retrieve information of a list of Diversion
        /// </summary>
        /// <param name="unitOfWork">UnitOfWork to be used to retrieve or store information to the database</param>
        public DiversionBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            // Every repository here wraps the same unit of work. Update queues removals, additions
            // and updates on several of them and then commits them all with a single
            // UnitOfWork.SaveChanges call.
            drDiversion = new DataRepository<HIFIS_Diversions>(unitOfWork);
            drDiversionExt = new DataRepository<HIFIS_Anonymous>(unitOfWork);
            drClientsDiversion = new DataRepository<HIFIS_Clients_Diversions>(unitOfWork);
            drClientsServices = new DataRepository<HIFIS_Client_Services>(unitOfWork);
            drWorkFlowSteps = new DataRepository<HIFIS_DiversionWorkFlowSteps>(unitOfWork);
            drServices = new DataRepository<HIFIS_Services>(UnitOfWork);
            drGoodsActivities = new DataRepository<HIFIS_GoodsActivities>(unitOfWork);
        }

        #region Diversion

        /// <summary>
        /// Returns a PagedList of Diversion based on the authentication and the filter entered
        /// </summary>
        /// <param name="authentication">Authentication object</param>
        /// <param name="filter">Filter object to be used if populated</param>
        /// <param name="pagination">Pagination object to be used</param>
        /// <returns>PagedList of Diversion</returns>
        internal PagedList<Diversion> GetPagedList(Authentication authentication, DiversionFilter filter, Pagination pagination)
        {
            // Organization repository, used only to work out which organizations' diversions may
            // be shown when the list is not in front-desk mode.
            DataRepository<HIFIS_Organizations> drOrg = new DataRepository<HIFIS_Organizations>(UnitOfWork);
            var drDiversionst = new DataRepository<HIFIS_Diversions>(UnitOfWork);
            //retrieve diversions of passed in client id
            List<int> clientDiversions = filter.ClientID.HasValue ? drDiversionst.Get(c => c.PrimaryClientID == filter.ClientID.Value).Select(d => d.DiversionID).ToList() : new List<int>();

            // Front-desk mode shows every diversion whose service belongs to the current
            // organization. Otherwise the list holds only the diversions of filter.ClientID, and
            // only those whose organization is in the current cluster and is either non-private or
            // the current organization. If ClientID is null in that mode, clientDiversions is
            // empty, so the query matches no rows.
            IQueryable<HIFIS_Diversions> query = null;
            //if the filter frondesk flag is passed in
            if (filter.FrontDesk)
            {
                //retrieve the diversions matching the passed in org id
                query = drDiversion.Get(d => d.HIFIS_Services.OrganizationID == authentication.CurrentOrgID);
            }
            else
            {
                //retrieve the valid org ids reading consents of the passed in cluster id and current organization 
                List<int> validOrgIds = drOrg.Get(o => o.ClusterID == authentication.CurrentClusterID && (o.PrivacyYN == "N" || o.OrganizationID == authentication.CurrentOrgID)).Select(o => o.OrganizationID).ToList();

                //retrieve the diversions matching the passed in client diversions and valid org ids
                query = drDiversion.Get(d => clientDiversions.Contains(d.DiversionID) && validOrgIds.Contains(d.HIFIS_Services.OrganizationID));
            }

            // FullCount is counted on the base query before any screen filters, so it shows how
            // many rows the user could see in total. FilteredCount is filled in after the filters
            // are applied.
            PagedList<Diversion> result = new PagedList<Diversion>
            {
                FullCount = query.Count(),
                FilteredCount = 0,
                List = new List<Diversion>()
            };

            //apply the filters from bottom section of diversions screen
            var filteredQuery = applyVWFilters(query, filter, authentication);

            // Counted after applyVWFilters and before paging, so it gives the total number of
            // matching rows rather than the size of the current page.
            result.FilteredCount = filteredQuery.Count();

            // pagination.Page is passed to Skip directly, so it works as a row offset. For
            // example, Page = 20 and Take = 10 return matching rows 21 to 30. The first Select
            // runs in the database and reads only the needed columns. AsEnumerable then switches
            // to memory, because BaseTableMapper calls cannot run inside a LINQ to Entities query.
            // In that second step each row does its own organization lookup, and each name is
            // picked by the user's language. A type name is left empty when its ID is null.
            result.List = filteredQuery.Skip(pagination.Page)
                        .Take(pagination.Take)
                        .Select(d => new
                        {
                            DiversionID = d.DiversionID,
                            ServiceID = d.ServiceID,
                            OrganizationID = d.HIFIS_Services.OrganizationID,
                            WorkFlowCompletedYN = d.WorkFlowCompletedYN,
                            DiversionDateTime = d.DiversionDateTime,
                            ReasonForServiceTypeID = d.HIFIS_Services.ReasonForServiceTypeID,
                            ReasonForServiceNameE = d.HIFIS_Services.HIFIS_ReasonForServiceTypes.NameE,
                            ReasonForServiceNameF = d.HIFIS_Services.HIFIS_ReasonForServiceTypes.NameF,
                            ExpectedDestinationTypeID = d.ExpectedDestinationTypeID,
                            ExpectedDestinationNameE = d.HIFIS_DiversionDestinationTypes.NameE,
                            ExpectedDestinationNameF = d.HIFIS_DiversionDestinationTypes.NameF,
                            DiversionStatusTypeID = d.DiversionStatusTypeID,
                            DiversionStatusTypeNameE = d.HIFIS_DiversionStatusTypes.NameE,
                            DiversionStatusTypeNameF = d.HIFIS_DiversionStatusTypes.NameF,
                            ScheduledFollowUpDate = d.ScheduledFollowUpDate,
                            ClientID = d.PrimaryClientID,
                            ClientfirstName = d.HIFIS_Clients.HIFIS_People.FirstName,
                            ClientLastName = d.HIFIS_Clients.HIFIS_People.LastName,
                            CaseWorkerID = d.CaseWorkerID,
                            CaseWorkerName = d.HIFIS_People.LastName + ", " + d.HIFIS_People.FirstName
                        }).AsEnumerable()
                        .Select(d => new Diversion
                        {
                            DiversionID = d.DiversionID,
                            ServiceID = d.ServiceID,
                            OrganizationID = d.OrganizationID,
                            OrganizationName = BaseTableMapper.OrgName(new DataRepository<HIFIS_Organizations>(UnitOfWork).GetByID(d.OrganizationID), authentication),
                            WorkFlowCompletedYN = d.WorkFlowCompletedYN,
                            DiversionDateTime = d.DiversionDateTime,
                            ReasonForServiceTypeID = d.ReasonForServiceTypeID,
                            ReasonForServiceTypeName = d.ReasonForServiceTypeID.HasValue ? BaseTableMapper.LanguagePicker(d.ReasonForServiceNameE, d.ReasonForServiceNameF, authentication) : "",
                            ExpectedDestinationTypeID = d.ExpectedDestinationTypeID,
                            ExpectedDestinationTypeName = d.ExpectedDestinationTypeID.HasValue ? BaseTableMapper.LanguagePicker(d.ExpectedDestinationNameE, d.ExpectedDestinationNameF, authentication) : "",
                            DiversionStatusTypeID = (int)d.DiversionStatusTypeID,
                            DiversionStatusTypeName = d.DiversionStatusTypeID.HasValue ? BaseTableMapper.LanguagePicker(d.DiversionStatusTypeNameE, d.DiversionStatusTypeNameF, authentication) : "",
                            PrimaryClientID = d.ClientID,
                            PrimaryClientFirstName = d.ClientfirstName,
                            PrimaryClientLastName = d.ClientLastName,
                            ScheduledFollowUpDate = d.ScheduledFollowUpDate,
                            CaseWorkerName = d.CaseWorkerName
                        }).ToList();
            // Returns both counts together with the current page of rows.
            return result;
        }

        /// <summary>
        /// Apply the relevant filters to a List query based on a DiversionFilter for the views
        /// </summary>
        /// <param name="query">IQueryable query to be filtered</param>
        /// <param name="filter">DiversionFilter object to determine the relevant filters</param>
        /// <param name="authentication">Authentication object</param>
        /// <returns>IQueryable<Diversion_Table>
        /// </returns>
        private IQueryable<HIFIS_Diversions> applyVWFilters(IQueryable<HIFIS_Diversions> query, DiversionFilter filter, Authentication authentication)
        {
            // The end of the upcoming follow-up window is now plus the number of days in the
            // application settings. For example, a setting of 7 gives a window from now up to
            // seven days ahead.
            var upcomingDate = DateTime.Now.AddDays(authentication.AppSettings.GetDiversionFollowDays());

            // The client filter is added only in front-desk mode. In the other mode the base query
            // from GetPagedList is already limited to that client's diversions.
            if (filter.ClientID != null && filter.FrontDesk)
            {
                query = query.Where(c => c.PrimaryClientID == filter.ClientID.Value);
            }

            if (filter.CaseworkerID != null)
            {
                // Limits the rows to one caseworker when CaseworkerID is given.
                query = query.Where(c => c.CaseWorkerID == filter.CaseworkerID.Value);
            }

            // Only IsActive == true narrows the rows, keeping status IDs 2, 4 and 5. If IsActive
            // is false or null, no status filter is added here.
            if (filter.IsActive != null && filter.IsActive.Value == true)
            {
                query = query.Where(d => d.DiversionStatusTypeID == 2 || d.DiversionStatusTypeID == 4 || d.DiversionStatusTypeID == 5
                );
            }

            if (!Helper.IsEmptyOrNull(filter.DiversionStatus))
            {
                // Keeps the diversions whose status ID appears anywhere in the DiversionStatus
                // list. This runs together with the IsActive filter, so when both are set only
                // statuses that pass both checks remain.
                query = query.Where(d => filter.DiversionStatus.Any(s => s == d.DiversionStatusTypeID));
            }

            if (filter.FromDate != null && filter.ToDate != null)
            {
                // With both dates, the range is inclusive at both ends, so a diversion dated
                // exactly FromDate or exactly ToDate is kept.
                query = query.Where(c => c.DiversionDateTime <= filter.ToDate.Value && (c.DiversionDateTime >= filter.FromDate.Value || c.DiversionDateTime == null));
            }
            else if (filter.FromDate != null)
            {
                // With only FromDate, the range is open at the end and keeps every diversion on or
                // after that moment.
                query = query.Where(c => c.DiversionDateTime >= filter.FromDate.Value);
            }
            else if (filter.ToDate != null)
            {
                // With only ToDate, the range is open at the start and keeps every diversion on or
                // before that moment.
                query = query.Where(c => c.DiversionDateTime <= filter.ToDate.Value);
            }

            if (filter.PastFollowUp)
            {
                // Past follow-ups are those scheduled before now, leaving out status 6, which
                // Cancel uses for cancelled diversions. If PastFollowUp and UpcomingFollowUp are
                // both set, the two conditions cannot both hold and no rows are returned.
                query = query.Where(c => c.ScheduledFollowUpDate < DateTime.Now && c.DiversionStatusTypeID != 6);
            }

            //if upcoming follow up card is clicked
            if (filter.UpcomingFollowUp)
            {
                // Upcoming follow-ups fall between now and upcomingDate, both ends included, and
                // also leave out cancelled diversions.
                query = query.Where(c => c.ScheduledFollowUpDate >= DateTime.Now && c.ScheduledFollowUpDate <= upcomingDate && c.DiversionStatusTypeID != 6);
            }

            // Sorting happens only when OrderColumn is set. Even then, if OrderDescending is null,
            // no branch below adds an order and the query stays unsorted.
            if (!Helper.IsEmptyOrNull(filter.OrderColumn))
            {
                switch (filter.OrderColumn)
                {
                    // Client sort uses last name, then first name to break ties.
                    case "client":
                        if (filter.OrderDescending ?? false)
                        {
                            // Descending client sort, by last name and then by first name.
                            query = query.OrderByDescending(q => q.HIFIS_Clients.HIFIS_People.LastName).ThenByDescending(q => q.HIFIS_Clients.HIFIS_People.FirstName);
                        }
                        else if (filter.OrderDescending != null && !filter.OrderDescending.Value)
                        {
                            // Ascending client sort, by last name and then by first name.
                            query = query.OrderBy(q => q.HIFIS_Clients.HIFIS_People.LastName).ThenBy(q => q.HIFIS_Clients.HIFIS_People.FirstName);
                        }
                        break;
                    // Caseworker sort uses the person linked directly to the diversion, not the
                    // client's person record. It sorts by last name and then first name.
                    case "caseworker":
                        if (filter.OrderDescending ?? false)
                        {
                            // Descending caseworker sort, by last name and then by first name.
                            query = query.OrderByDescending(q => q.HIFIS_People.LastName).ThenByDescending(q => q.HIFIS_People.FirstName);
                        }
                        else if (filter.OrderDescending != null && !filter.OrderDescending.Value)
                        {
                            // Ascending caseworker sort, by last name and then by first name.
                            query = query.OrderBy(q => q.HIFIS_People.LastName).ThenBy(q => q.HIFIS_People.FirstName);
                        }
                        break;
                    // Status sort uses the status name shown to the user. A culture of exactly
                    // "en-CA" sorts by the English name, and any other culture sorts by the French
                    // name.
                    case "status":
                        if (authentication.CurrentCulture == "en-CA")
                        {
                            if (filter.OrderDescending ?? false)
                            {
                                // Descending sort on the English status name.
                                query = query.OrderByDescending(q => q.HIFIS_DiversionStatusTypes.NameE);
                            }
                            else if (filter.OrderDescending != null && !filter.OrderDescending.Value)
                            {
                                // Ascending sort on the English status name.
                                query = query.OrderBy(q => q.HIFIS_DiversionStatusTypes.NameE);
                            }
                        }
                        else
                        {
                            if (filter.OrderDescending ?? false)
                            {
                                // Descending sort on the French status name.
                                query = query.OrderByDescending(q => q.HIFIS_DiversionStatusTypes.NameF);
                            }
                            else if (filter.OrderDescending != null && !filter.OrderDescending.Value)
                            {
                                // Ascending sort on the French status name.
                                query = query.OrderBy(q => q.HIFIS_DiversionStatusTypes.NameF);
                            }
                        }
                        break;
                    // Any other column name is passed as a string to the Helper ordering methods,
                    // so it has to match something those helpers can sort by.
                    default:
                        if (filter.OrderDescending ?? false)
                        {
                            // Descending sort on the named column through Helper.
                            query = Helper.OrderByDescending(query, filter.OrderColumn);
                        }
                        else if (filter.OrderDescending != null && !filter.OrderDescending.Value)
                        {
                            // Ascending sort on the named column through Helper.
                            query = Helper.OrderBy(query, filter.OrderColumn);
                        }
                        break;
                }
            }

            // Returns a query that has not yet been run, so the caller's Count, Skip and Take are
            // still done in the database.
            return query;
        }

        /// <summary>
        /// Returns List of DiversionStatusCount for the counts of divesions past and upcoming due 
        /// </summary>
        /// <param name="authentication">Authentication object</param>
        /// <returns>List of DiversionStatusCount</returns>
        internal List<DiversionStatusCount> GetDiversionCounts(Authentication authentication)
        {
            // Both counts below start from the same repository, scoped to the current
            // organization's services.
            var drDiversionList = new DataRepository<HIFIS_Diversions>(UnitOfWork);

            // The list always holds two entries, the past follow-up count first and the upcoming
            // count second.
            var diversionList = new List<DiversionStatusCount>();

            //get pastfollow up count
            var pastFollowUpCount = applyVWFilters(drDiversionList.Get(d => d.HIFIS_Services.OrganizationID == authentication.CurrentOrgID), new DiversionFilter { PastFollowUp = true }, authentication).Count();

            // The filter passed above was a new DiversionFilter with only PastFollowUp set. Apart
            // from that flag, it adds only applyVWFilters' default-value branches and no sort.
            diversionList.Add(new DiversionStatusCount
            {
                DiversionCountStatus = DiversionCountTypes.PastFollowUp,
                DiversionCount = pastFollowUpCount
            });

            //get upcoming follow up count
            var upcomingFollowUpCount = applyVWFilters(drDiversionList.Get(d => d.HIFIS_Services.OrganizationID == authentication.CurrentOrgID), new DiversionFilter { UpcomingFollowUp = true }, authentication).Count();

            // Made the same way, but with only UpcomingFollowUp set, so it uses the window taken
            // from the follow-up days setting.
            diversionList.Add(new DiversionStatusCount
            {
                DiversionCountStatus = DiversionCountTypes.UpcomingFollowUp,
                DiversionCount = upcomingFollowUpCount
            });

            // Returns the two counts in that fixed order.
            return diversionList;
        }

        /// <summary>
        /// Returns a Diversion based on the diversionID passed in
        /// </summary>
        /// <param name="diversionID">int DiversionID</param>
        /// <param name="authentication">Authentication object</param>
        /// <returns>Diversion</returns>
        internal Diversion Get(int diversionID, Authentication authentication)
        {
            // Whatever GetByID returns, including a missing row, is passed straight to the mapper
            // with no check here.
            return DiversionMapper.ToWCF(drDiversion.GetByID(diversionID), authentication);
        }

        /// <summary>
        /// Inserts a Diversion
        /// </summary>
        /// <param name="wcf">Diversion object</param>
        /// <param name="authentication">Authentication object</param>
        /// <returns>WCFValidationResult</returns>
        internal WCFValidationResult Insert(Diversion wcf, Authentication authentication)
        {
            // The result starts with false. If TryValidate rejects the object, it fills in the
            // result and the method returns with nothing written.
            WCFValidationResult result = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                try
                {
                    // Convert to the Entity Object
                    HIFIS_Diversions efDiversion = DiversionMapper.ToEFInsert(wcf, authentication);
                    // Add the Object to the Entity Model
                    drDiversion.Add(efDiversion);

                    // The diversion and service IDs are read only after SaveChanges, so the
                    // returned object carries the keys given during the save.
                    UnitOfWork.SaveChanges();

                    result.Result = new Diversion { DiversionID = efDiversion.DiversionID, ServiceID = efDiversion.ServiceID };
                }
                catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException e)
                {
                    // Concurrency conflicts are caught before the general handler so that they get
                    // their own formatting in the result.
                    Helper.FormatConcurrencyConflictValidationResults(ref result, e);
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Update a Diversion
        /// </summary>
        /// <param name="wcf">Diversion object</param>
        /// <param name="authentication">Authentication object</param>
        /// <returns>WCFValidationResult</returns>
        internal WCFValidationResult Update(Diversion wcf, Authentication authentication)
        {
            // The result starts with false, as in Insert. Invalid input returns without reading or
            // writing anything.
            WCFValidationResult result = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                try
                {
                    // Loads the stored diversion, and the mapper then applies the incoming values
                    // to that same entity.
                    var efDiversion = drDiversion.GetByID(wcf.DiversionID);
                    // In the steps below, the client-diversion rows for this diversion and the
                    // client-service rows for its service are removed by key and then added again
                    // from the mapped entity's collections. Afterwards the stored links match
                    // exactly what the mapper built.
                    efDiversion = DiversionMapper.ToEFUpdate(efDiversion, wcf, authentication);

                    //remove previous client diversions then replace with new diversion
                    drClientsDiversion.RemoveAll(ct => ct.DiversionID == wcf.DiversionID).Add(efDiversion.HIFIS_Clients_Diversions);

                    //remove previous client services then replace with new diversion
                    drClientsServices.RemoveAll(cs => cs.ServiceID == wcf.ServiceID).Add(efDiversion.HIFIS_Services.HIFIS_Client_Services);

                    // The diversion, its service and any anonymous record are marked as updated
                    // before the single save.
                    drDiversion.Update(efDiversion);

                    //update service for entry datetime and leave datetime
                    drServices.Update(efDiversion.HIFIS_Services);

                    // The anonymous record is updated only when the diversion has one.
                    if (efDiversion.HIFIS_Anonymous != null) drDiversionExt.Update(efDiversion.HIFIS_Anonymous);

                    // One SaveChanges commits the link replacements and all the updates together.
                    UnitOfWork.SaveChanges();

                    // On success, ObjectID carries the diversion ID back to the caller.
                    result.ObjectID = wcf.DiversionID;
                }
                catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException e)
                {
                    Helper.FormatConcurrencyConflictValidationResults(ref result, e);
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Cancel a diversion
        /// </summary>
        /// <param name="diversionID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult Cancel(int diversionID, Authentication authentication)
        {
            // Unlike Insert and Update, there is no validation step and no separate concurrency
            // handler here. Any failure, including a missing diversion, ends up in the general
            // handler.
            WCFValidationResult result = new WCFValidationResult(false);

            try
            {
                var efDiversion = drDiversion.GetByID(diversionID);
                   
                // Cancelling keeps the row and only changes its status to 6. applyVWFilters' past
                // and upcoming follow-up filters leave cancelled rows out.
                efDiversion.DiversionStatusTypeID = 6; //cancelled status in table

                // The status change is marked as an update and saved at once through the unit of
                // work.
                drDiversion.Update(efDiversion);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing diversion, is formatted into the result and not
                // thrown to the caller.
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        /// <summary>
        /// Remove a Diversion
        /// </summary>
        /// <param name="diversionID">int DiversionID</param>
        /// <param name="authentication">Authentication object</param>
        /// <returns>WCFValidationResult</returns>
        internal WCFValidationResult Remove(int diversionID, Authentication authentication)
        {
            // Remove deletes nothing through the shared unit of work. It only looks up the
            // diversion's service and hands the deletion over.
            WCFValidationResult result = new WCFValidationResult(false);

            try
            {
                // The diversion is loaded only to read its ServiceID.
                HIFIS_Diversions diversion = drDiversion.GetByID(diversionID);

                // The (int) cast throws if ServiceID is null, and that error is caught below. On
                // success, the result is replaced by the one from DeleteDiversionService.
                result = new DiversionBusinessRules(UnitOfWork).DeleteDiversionService((int)diversion.ServiceID, authentication);
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        /// <summary>
        /// Delete the Diversion Service
        /// </summary>
        /// <param name="serviceID">The Diversion ServiceID</param>
        /// <param name="authentication">Authentication object</param>
        /// <returns>WCFValidationResult</returns>
        internal WCFValidationResult DeleteDiversionService(int serviceID, Authentication authentication)
        {
            // The result starts with false. It is set to Valid only after the whole delete has
            // been saved.
            WCFValidationResult result = new WCFValidationResult(false);

            try
            {
                // Uses its own HIFISEntities context, separate from UnitOfWork. Changes waiting on
                // the shared unit of work are not part of this save, and this save does not pass
                // through it.
                var diversionEntity = new HIFISEntities();
                // The service is found by ID, and the diversion is taken as the first one linked
                // to it. A missing service, or a service with no diversion, throws here and is
                // caught below.
                var serviceToDelete = diversionEntity.HIFIS_Services.FirstOrDefault(s => s.ServiceID == serviceID);
                var diversionID = serviceToDelete.HIFIS_Diversions.FirstOrDefault().DiversionID;

                //check if goods activities exists for diversion
                if (diversionEntity.HIFIS_GoodsActivities.FirstOrDefault(g => g.DiversionID == diversionID) != null)
                {
                    // When a goods activity is linked to the diversion, its goods and activities,
                    // the activity row, and its own service's client-service and program links are
                    // removed, and then that service itself.
                    var serviceGoodsToDelete = diversionEntity.HIFIS_GoodsActivities.FirstOrDefault(g => g.DiversionID == diversionID).HIFIS_Services;
                    var gaID = diversionEntity.HIFIS_GoodsActivities.FirstOrDefault(g => g.DiversionID == diversionID).GoodsActivitiesID;
                    var serviceIDgs = diversionEntity.HIFIS_GoodsActivities.FirstOrDefault(g => g.DiversionID == diversionID).ServiceID;
                    diversionEntity.HIFIS_Goods.RemoveRange(diversionEntity.HIFIS_Goods.Where(g => g.GoodsActivitiesID == gaID));
                    diversionEntity.HIFIS_Activities.RemoveRange(diversionEntity.HIFIS_Activities.Where(g => g.GoodsActivitiesID == gaID));
                    diversionEntity.HIFIS_GoodsActivities.Remove(diversionEntity.HIFIS_GoodsActivities.Where(g => g.DiversionID == diversionID).FirstOrDefault());
                    diversionEntity.HIFIS_Client_Services.RemoveRange(diversionEntity.HIFIS_Client_Services.Where(c => c.ServiceID == serviceIDgs));
                    diversionEntity.HIFIS_Services_SP_Programs.RemoveRange(diversionEntity.HIFIS_Services_SP_Programs.Where(s => s.ServiceID == serviceIDgs));
                    diversionEntity.HIFIS_Services.Remove(serviceGoodsToDelete);
                }
                
                //check if anonymous
                if (diversionEntity.HIFIS_Diversions.Where(t => t.DiversionID == diversionID).FirstOrDefault().AnonymousID.HasValue)
                {
                    // Anonymous records linked to the diversion are removed when the diversion has
                    // an AnonymousID.
                    diversionEntity.HIFIS_Anonymous.RemoveRange(diversionEntity.HIFIS_Anonymous.Where(t => t.HIFIS_Diversions.Any(a => a.DiversionID == diversionID)));
                }

                // Next the client links and the diversion itself are removed, then the diversion
                // service's client-service and program links, and then the service.
                diversionEntity.HIFIS_Clients_Diversions.RemoveRange(diversionEntity.HIFIS_Clients_Diversions.Where(c => c.DiversionID == diversionID));
                diversionEntity.HIFIS_Diversions.RemoveRange(diversionEntity.HIFIS_Diversions.Where(t => t.DiversionID == diversionID));
                diversionEntity.HIFIS_Client_Services.RemoveRange(diversionEntity.HIFIS_Client_Services.Where(c => c.ServiceID == serviceID));
                diversionEntity.HIFIS_Services_SP_Programs.RemoveRange(diversionEntity.HIFIS_Services_SP_Programs.Where(s => s.ServiceID == serviceID));
                diversionEntity.HIFIS_Services.Remove(serviceToDelete);
                // One SaveChanges call on this context commits all the queued removals.
                diversionEntity.SaveChanges();

                result.ObjectID = serviceID;
                // This method sets Valid itself, and also returns the deleted service's ID.
                result.ValidationResultCode = ValidationResultCode.Valid;
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        #endregion
        #region DiversionWorkFlowSteps

        /// <summary>
        /// Returns the diversion work flow steps
        /// </summary>
        /// <param name="authentication">Authentication object</param>
        /// <returns>List of DiversionWorkFlowSteps</returns>
        internal List<DiversionWorkFlowSteps> GetWorkFlowSteps(Authentication authentication)
        {
            //return steps ordered by stepid
            return drWorkFlowSteps.Get(null, null, null).OrderBy(o => o.StepID).ToList().Select(r => DiversionMapper.ToWCF(r, authentication)).ToList();
        }

        /// <summary>
        /// Returns a work flow step
        /// </summary>
        /// <param name="stepid">int StepID</param>
        /// <param name="authentication">Authentication object</param>
        /// <returns>DiversionWorkFlowSteps</returns>
        internal DiversionWorkFlowSteps GetWorkFlowStep(int stepid, Authentication authentication)
        {
            // Maps whatever GetByID returns for the step ID, with no check for a missing row.
            return DiversionMapper.ToWCF(drWorkFlowSteps.GetByID(stepid), authentication);
        }

        /// <summary>
        /// Updates a work flow step
        /// </summary>
        /// <param name="wcf">DiversionWorkFlowSteps object</param>
        /// <param name="authentication">Authentication object</param>
        /// <returns>WCFValidationResult</returns>
        internal WCFValidationResult UpdateWorkFlowStep(DiversionWorkFlowSteps wcf, Authentication authentication)
        {
            // Same pattern as Update: validate first, then load, map, update and save.
            WCFValidationResult result = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                try
                {
                    // The stored step is loaded, and the mapper copies the incoming values onto it
                    // before the update is marked.
                    HIFIS_DiversionWorkFlowSteps WFEntity = drWorkFlowSteps.GetByID(wcf.StepID);
                    WFEntity = DiversionMapper.ToEFWFSteps(WFEntity, wcf, authentication);
                    drWorkFlowSteps.Update(WFEntity);

                    // Commits the step change through the shared unit of work. Concurrency
                    // conflicts and other errors are turned into result messages below.
                    UnitOfWork.SaveChanges();
                }
                catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException e)
                {
                    Helper.FormatConcurrencyConflictValidationResults(ref result, e);
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        #endregion
    }
}
