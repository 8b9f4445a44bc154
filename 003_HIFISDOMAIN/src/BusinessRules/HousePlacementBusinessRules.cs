/*
 * Implements the housing placement rules. It reads placements and maps them to data-contract
 * objects, builds filtered, paged and count-based lists, and inserts, updates, secures, moves in,
 * ends and deletes placements. Most methods work through repositories built over the UnitOfWork
 * given to the constructor, so their staged adds and removals are written together by
 * UnitOfWork.SaveChanges. DeletePlacementService and SecureHousing instead open their own
 * HIFISEntities context and save it on its own. Queries on the placement table pass through
 * applyFilters, and queries on the vw_ClientHousePlacements view pass through applyVWFilters.
 * Several write methods save first, then call Helper.UpdateClientState or
 * Helper.UpdateClientHousingStatus with the affected client IDs so client status is worked out
 * from the saved rows.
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
using System.Runtime.CompilerServices;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Each instance is bound to the UnitOfWork it is constructed with, and every repository field
    /// below reads and writes through it.
    /// </summary>
    internal class HousePlacementBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Repositories created once per instance. Methods that need other tables build short-lived
        /// repositories over the same UnitOfWork, so their changes join the same save.
        /// </summary>
        private DataRepository<HIFIS_HousePlacements> drPlacements;
        private DataRepository<HIFIS_HousePlacementAttempt> drAttempts;
        private DataRepository<HIFIS_FollowUps> drFollowUps;
        private DataRepository<HIFIS_Services> drServices;
        private DataRepository<HIFIS_Services_SP_Programs> drPrograms;
        private DataRepository<HIFIS_Houses> drHouses;
        private DataRepository<HIFIS_HouseTypes> drHouseTypes;

        /// <summary>
        /// Every repository is created here, before any method runs, so no method checks the fields
        /// for null.
        /// </summary>
        internal HousePlacementBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            drServices = new DataRepository<HIFIS_Services>(unitOfWork);
            drPlacements = new DataRepository<HIFIS_HousePlacements>(unitOfWork);
            drAttempts = new DataRepository<HIFIS_HousePlacementAttempt>(unitOfWork);
            drFollowUps = new DataRepository<HIFIS_FollowUps>(unitOfWork);
            drPrograms = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);
            drHouses = new DataRepository<HIFIS_Houses>(UnitOfWork);
            this.drHouseTypes = new DataRepository<HIFIS_HouseTypes>(UnitOfWork);
        }

        /// <summary>
        /// Only placements whose PrimaryClientID matches are returned, not those where the client
        /// is a secondary member. The ServiceTypeID 35 test is the same service-type restriction
        /// used throughout this class.
        /// </summary>
        internal List<HousingPlacement> GetPlacementsForClient(int clientID, Authentication authentication)
        {
            var EFPlacements = drPlacements.Get(p => p.PrimaryClientID == clientID && p.HIFIS_Services.ServiceTypeID == 35).ToList();
            return EFPlacements == null ? null : HousingPlacementMapper.ToWCF(EFPlacements, authentication);
        }

        /// <summary>
        /// With OrgFilter set, only placements whose service belongs to the caller's current
        /// organization reach applyFilters. Otherwise placements of every organization with that
        /// service type are filtered. The first ToList runs the query, so ToWCF_Mini maps rows in
        /// memory rather than inside the database query.
        /// </summary>
        internal List<HousingPlacement> GetPlacementList(Authentication authentication, HousingPlacementFilter filter, bool OrgFilter = false)
        {
            if (OrgFilter)
            {
                return applyFilters(drPlacements.Get().Where(p => p.HIFIS_Services.OrganizationID == authentication.CurrentOrgID
                   && p.HIFIS_Services.ServiceTypeID == 35), filter).ToList().Select(p => HousingPlacementMapper.ToWCF_Mini(p, authentication)).ToList();
            }
            else
            {
                return applyFilters(drPlacements.Get(p =>  p.HIFIS_Services.ServiceTypeID == 35), filter).ToList().Select(p => HousingPlacementMapper.ToWCF_Mini(p, authentication)).ToList();
            }
        }

        internal PagedList<HousingPlacement> GetPagedList(Authentication authentication, HousingPlacementFilter filter, Pagination pagination)
        {
            var clientViewRepo = new DataRepository<vw_ClientHousePlacements>(UnitOfWork);
            var organizationRepo = new DataRepository<HIFIS_Organizations>(UnitOfWork);
            var clientPlacementRepo = new DataRepository<HIFIS_Clients_HousePlacements>(UnitOfWork);

            // This runs before the front-desk branch, so filter.ClientID must have a value in both
            // modes. Value throws InvalidOperationException when it is null. ToList loads the IDs
            // so that the later Contains becomes a list of constants in the view query.
            var clientAssociatedPlacements = clientPlacementRepo.Get(c => c.ClientID == filter.ClientID.Value).Select(h => h.HousePlacementID).ToList();

            IQueryable<vw_ClientHousePlacements> clientHousingViewResult = null;
            // Front desk mode scopes the view to the current organization only. applyVWFilters
            // then narrows it to rows whose primary client is filter.ClientID.
            if (filter.FrontDesk)
            {               
                clientHousingViewResult = clientViewRepo.Get(p => p.OrganizationID == authentication.CurrentOrgID);
            }
            else
            {
                // An organization in the caller's cluster counts if it is not marked private or if
                // it is the caller's own organization. For example, a private organization in the
                // same cluster is left out unless it is the current one.
                var validOrgIds = organizationRepo.Get(o => o.ClusterID == authentication.CurrentClusterID &&
                    (o.PrivacyYN == "N" || o.OrganizationID == authentication.CurrentOrgID)).Select(o => o.OrganizationID).ToList();

                clientHousingViewResult = clientViewRepo.Get(p => clientAssociatedPlacements.Contains(p.HousePlacementID) &&
                    validOrgIds.Contains(p.OrganizationID));
            }      

            // FullCount is taken before applyVWFilters runs, so it counts every row visible to the
            // caller. FilteredCount is then the count after the filters but before paging.
            PagedList<HousingPlacement> clientHousingList = new PagedList<HousingPlacement>
            {
                FullCount = clientHousingViewResult.Count(),
                FilteredCount = 0,
                List = new List<HousingPlacement>()
            };

            var query = applyVWFilters(clientHousingViewResult, filter);
            clientHousingList.FilteredCount = query.Count();
            // Skip receives pagination.Page directly as the number of rows to pass over. The
            // projection is part of the query, so only the mapped columns are read. With a null
            // MiddleName, "Doe" and "Jane" give "Doe,  Jane" with two spaces.
            clientHousingList.List = query.Skip(pagination.Page).Take(pagination.Take).Select(p => new HousingPlacement
            {
                HousePlacementID = p.HousePlacementID,
                OrganizationID = p.OrganizationID,
                OrganizationName = p.OrganizationName,
                DateExpectedMoveIn = p.DateExpectedMoveIn,
                DateHousingSecured = p.DateHousingSecured,
                DateSearchStarted = p.DateSearchStarted,
                DateSearchEnded = p.DateSearchEnded,
                DateMovedIn = p.MovedInDate,
                TargetDate = p.TargetDate,
                DateStart = p.DateStart,
                DateEnd = p.DateEnd,
                PlacementStatus = (short)p.PlacementStatus,
                CaseWorkerID = p.CaseWorkerID,
                CaseWorkerName = p.CaseWorkerLastName + ", " + p.CaseWorkerFirstName,
                PrimaryClientID = p.PrimaryClientID,
                PrimaryClientName = p.LastName + ", " + (p.MiddleName != null ? p.MiddleName : "") + " " + p.FirstName,
                NextScheduledFollowUp = p.ScheduledFollowupDate,
            }).ToList();      
            return clientHousingList;
        }

        /// <summary>
        /// Lists the clients housed through this placement. A client is left out when a housing
        /// follow-up recorded under the same placement has StillInHousingTypeID 2. GetByID loads
        /// the placement, and the nested filters run over its navigation collections. Labels read
        /// "LastName, FirstName" and values are client IDs.
        /// </summary>
        internal List<ListItem> GetClientsInHousingList(int placementID, Authentication authentication)
        {
            return drPlacements.GetByID(placementID).HIFIS_Clients_Houses.Where(c => !c.HIFIS_Followup_Housing.Where(f => f.HIFIS_FollowUps.HousePlacementID == c.HousePlacementID)
            .Any(h => h.StillInHousingTypeID == 2)).Select(c => new ListItem
            {
                Label = c.HIFIS_Clients.HIFIS_People.LastName + ", " + c.HIFIS_Clients.HIFIS_People.FirstName,
                Value = c.ClientID
            }).ToList();
        }

        internal List<HousingPlacementNotification> GetNotificationPlacementList(Authentication authentication, HousingPlacementFilter filter, bool OrgFilter = false)
        {
            var placements = new List<HousingPlacementNotification>();
            IQueryable<HIFIS_HousePlacements> query;
            List<HIFIS_HousePlacements> results;

            // filter.DaysPast must have a value, or Value throws. For example, DaysPast 7 sets the
            // window end to seven days from now.
            DateTime upcomingNotificationDays = DateTime.Now.AddDays((int)filter.DaysPast.Value);
            // Clearing DaysPast stops applyFilters from also applying its DateSearchStarted
            // window. This changes the caller's filter object, so it has no DaysPast after the
            // call.
            filter.DaysPast = null;


            query = drPlacements.Get(p => p.HIFIS_Services.OrganizationID == authentication.CurrentOrgID
                   && p.HIFIS_Services.ServiceTypeID == 35);

            var applyfiltersResults = applyFilters(query, filter);
            // A placement that has not moved in is kept if it has no secured date and its target
            // date is at or before now, or if it is secured and its expected move-in is at or
            // before now. A moved-in placement is kept when its service has a scheduled follow-up
            // on or before the window end.
            results = applyfiltersResults.Where(p => p.MovedInDate == null && ((p.DateHousingSecured == null && p.TargetDate.HasValue && p.TargetDate <= DateTime.Now)
                || (p.DateHousingSecured != null && p.DateExpectedMoveIn <= DateTime.Now))
                || (p.MovedInDate != null
                && p.HIFIS_Services.HIFIS_ScheduledFollowUps.OrderByDescending(s => s.ScheduledFollowupDate).FirstOrDefault(s => s.ScheduledFollowupDate <= upcomingNotificationDays) != null))   
                .ToList();

            foreach (var placement in results)
            {
                var placcementObject = new HousingPlacementNotification();

                placcementObject.PrimaryClientID = placement.PrimaryClientID;
                placcementObject.PrimaryClientName = placement.HIFIS_Clients.HIFIS_People.LastName.ToString() + ", " + placement.HIFIS_Clients.HIFIS_People.FirstName.ToString();
                placcementObject.HousePlacementID = placement.HousePlacementID;
                placcementObject.DateSearchStarted = placement.DateSearchStarted;
                placcementObject.TargetDate = placement.TargetDate;
                placcementObject.DateHousingSecured = placement.DateHousingSecured;
                placcementObject.DateExpectedMoveIn = placement.DateExpectedMoveIn;
                placcementObject.DateMovedIn = placement.MovedInDate;
                // The status is derived from the dates, checked in order: moved in, then secured,
                // then search started.
                placcementObject.PlacementStatus = placement.MovedInDate != null ? PlacementStatusTypes.MovedIn : placement.DateHousingSecured != null ? PlacementStatusTypes.Secured : PlacementStatusTypes.SearchStarted;

                // Ordering by date descending and taking the first date on or before the window
                // end picks the latest such follow-up, which may already be past. For example,
                // follow-ups on day 3 and day 10 with the window ending on day 7 give day 3.
                var nextScheduledFollowup = placement.HIFIS_Services.HIFIS_ScheduledFollowUps.OrderByDescending(s => s.ScheduledFollowupDate).FirstOrDefault(s => s.ScheduledFollowupDate <= upcomingNotificationDays);
                if (nextScheduledFollowup != null)
                    placcementObject.NextScheduledFollowUp = nextScheduledFollowup.ScheduledFollowupDate;

                placements.Add(placcementObject);
            }
            return placements;

        }

        /// <summary>
        /// Returns four entries in a fixed order: past target, upcoming target, past move-in and
        /// upcoming follow-up. Only PlacementNotification and PlacementCount are set on each. Each
        /// count rebuilds the organization-scoped view query, sets one flag for applyVWFilters and
        /// runs its own Count query.
        /// </summary>
        internal List<HousingPlacementNotification> GetUrgentPlacementCounts(Authentication authentication)
        {
            var housingPlacements = new DataRepository<vw_ClientHousePlacements>(UnitOfWork);
            var placements = new List<HousingPlacementNotification>();
            var placementsPastPlacementDate = applyVWFilters(housingPlacements.Get(p => p.OrganizationID == authentication.CurrentOrgID), new HousingPlacementFilter() { PastTargetDate = true });

            placements.Add(new HousingPlacementNotification()
            {
                PlacementNotification = PlacementNotificationTypes.PastPlacementDate,
                PlacementCount = placementsPastPlacementDate.Count()
            });

            // UpcomingTargetDate uses the 14-day window fixed in applyVWFilters.
            var placementsUpcomingPlacement = applyVWFilters(housingPlacements.Get(p => p.OrganizationID == authentication.CurrentOrgID), new HousingPlacementFilter() { UpcomingTargetDate = true });

            placements.Add(new HousingPlacementNotification()
            {
                PlacementNotification = PlacementNotificationTypes.UpcomingPlacementDate,
                PlacementCount = placementsUpcomingPlacement.Count()
            });

            var placementsPastMove = applyVWFilters(housingPlacements.Get(p => p.OrganizationID == authentication.CurrentOrgID), new HousingPlacementFilter() { PastMoveInDate = true });
            placements.Add(new HousingPlacementNotification()
            {
                PlacementNotification = PlacementNotificationTypes.PastMoveDate,
                PlacementCount = placementsPastMove.Count()
            });

            var placementsUpcomingFollowup = applyVWFilters(housingPlacements.Get(p => p.OrganizationID == authentication.CurrentOrgID), new HousingPlacementFilter() { UpcomingFollowup = true });
            placements.Add(new HousingPlacementNotification()
            {
                PlacementNotification = PlacementNotificationTypes.UpcomingFollowup,
                PlacementCount = placementsUpcomingFollowup.Count()
            });

            return placements;
        }

        internal WCFValidationResult InsertPlacement(HousingPlacement wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult();
            ClientHousingBusinessRules clientHousingBusinessRules = new ClientHousingBusinessRules(UnitOfWork);
            var clientRepo = new DataRepository<HIFIS_Clients>(UnitOfWork);

            // TryValidate fills validationResult. When it returns false, that result is returned
            // without anything being staged.
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                try
                {
                    // Messages can be present even when TryValidate returns true. Any message
                    // marks the result Invalid and returns before anything is staged.
                    if (validationResult.ValidationMessages != null && validationResult.ValidationMessages.Count > 0)
                    {
                        validationResult.ValidationResultCode = ValidationResultCode.Invalid;
                        return validationResult;
                    }

                    // The new service starts now, takes its organization from ServiceProviderID
                    // and carries the same service type used by the queries in this class.
                    HIFIS_Services services = new HIFIS_Services()
                    {
                        OrganizationID = wcf.ServiceProviderID,
                        DateStart = DateTime.Now,
                        ServiceTypeID = 35,
                        NumberOfAdults = wcf.NumberOfAdults,
                        NumberOfChildren = wcf.NumberOfChildren
                    };

                    BaseTableMapper.ToEF(services, wcf, authentication);



                    //Add clients to services
                    foreach (ClientReadOnlyVitals client in wcf.Clients)
                    { 
                        // Every listed client gets a client-service link. The client matching
                        // PrimaryClientID is flagged "Y" and the others "N". If PrimaryClientID is
                        // not among wcf.Clients, no link is flagged "Y".
                        HIFIS_Client_Services clientService = new HIFIS_Client_Services
                        {
                            ClientID = client.ClientID,
                            PrimaryClientYN = client.ClientID == wcf.PrimaryClientID ? "Y" : "N"
                        };
                        BaseTableMapper.ToEF(clientService, wcf, authentication);
                        services.HIFIS_Client_Services.Add(clientService);
                    }

                    // The mapper receives the unsaved service, and the later steps reach it
                    // through efPlPlacements.HIFIS_Services.
                    HIFIS_HousePlacements efPlPlacements = HousingPlacementMapper.ToEF(wcf, authentication, services);

                    //Add clients to housing placement   
                    foreach (ClientReadOnlyVitals client in wcf.Clients)
                    {
                        // Every listed client also gets a placement membership row, separate from
                        // the service link above.
                        HIFIS_Clients_HousePlacements clientHousing = new HIFIS_Clients_HousePlacements()
                        {
                            ClientID = client.ClientID
                        };
                        BaseTableMapper.ToEF(clientHousing, wcf, authentication);
                        efPlPlacements.HIFIS_Clients_HousePlacements.Add(clientHousing);
                    }
                  
                    // Each associated program is linked with DateStart now.
                    foreach (int programID in wcf.AssociatedProgramIDs)
                    {
                        HIFIS_Services_SP_Programs program = new HIFIS_Services_SP_Programs()
                        {
                            ProgramServiceProviderID = programID,
                            DateStart = DateTime.Now
                        };
                        BaseTableMapper.ToEF(program, wcf, authentication);
                        efPlPlacements.HIFIS_Services.HIFIS_Services_SP_Programs.Add(program);
                    }
                    
                    // One row is added for each housing type sought. Duplicate IDs in the list
                    // would give duplicate rows.
                    foreach (short htID in wcf.HousingTypesSought)
                    {
                        HIFIS_HousingTypes_HousingPlacements ht = new HIFIS_HousingTypes_HousingPlacements()
                        {
                            HouseTypeID = htID
                        };
                        BaseTableMapper.ToEF(ht, wcf, authentication);
                        efPlPlacements.HIFIS_HousingTypes_HousingPlacements.Add(ht);
                    }
                    
                    efPlPlacements.PrimaryClientID = wcf.PrimaryClientID;
                   
                    // A scheduled follow-up is created only when a date is given. It is added
                    // through the service's follow-up collection.
                    if (wcf.NextScheduledFollowUp.HasValue)
                    {

                        var followup = FollowUpsMapper.ToEF(efPlPlacements.ServiceID, wcf.NextScheduledFollowUp, authentication);
                        efPlPlacements.HIFIS_Services.HIFIS_ScheduledFollowUps.Add(followup);
                    }

                    // Only the placement is handed to the repository. The service, client rows,
                    // programs, housing types and follow-up are reached through its navigation
                    // collections.
                    drPlacements.Add(efPlPlacements);
                  
                    //Create list of client IDS for updating status
                    List<int> clientIds = new List<int>();
                    // The same client IDs are used for the status refresh after the save.
                    wcf.Clients.ForEach(client => clientIds.Add(client.ClientID));

                    // The save must come before UpdateClientState so that it sees the new rows.
                    // HousePlacementID is read after the save so the stored key is returned.
                    UnitOfWork.SaveChanges();
                    Helper.UpdateClientState(clientIds, UnitOfWork);
                    validationResult.ObjectID = efPlPlacements.HousePlacementID;
                }
                catch (Exception e)
                {
                    // Any failure while staging or saving becomes messages in validationResult
                    // rather than propagating to the caller.
                    Helper.FormatErrorMessageValidationResults(ref validationResult, e);
                }
            }
            return validationResult;
        }

        internal WCFValidationResult UpdatePlacement(HousingPlacement wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult();

            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {

                // The lookup and the field copies run outside the try block, so errors there
                // propagate to the caller.
                var efPlacement = drPlacements.GetByID(wcf.HousePlacementID);
                //Update placement service / client data
                BaseTableMapper.ToEF(efPlacement, wcf, authentication);
                var efHousingTypes = new DataRepository<HIFIS_HousingTypes_HousingPlacements>(UnitOfWork);

                efPlacement.CaseWorkerID = wcf.CaseWorkerID;
                efPlacement.HIFIS_Services.OrganizationID = wcf.ServiceProviderID;

                // DateSearchStarted and TargetDate are copied even when wcf holds null, so a null
                // clears them.
                efPlacement.DateSearchStarted = wcf.DateSearchStarted;
                efPlacement.TargetDate = wcf.TargetDate;

                // The next three dates are copied only when present, so this method cannot clear
                // them.
                if (wcf.DateExpectedMoveIn.HasValue)
                    efPlacement.DateExpectedMoveIn = wcf.DateExpectedMoveIn;

                if (wcf.DateHousingSecured.HasValue)
                    efPlacement.DateHousingSecured = wcf.DateHousingSecured;

                if (wcf.DateMovedIn.HasValue)
                    efPlacement.MovedInDate = wcf.DateMovedIn;

                try
                {
                    //Delete followup and remake
                    var scheduledFollowups = new DataRepository<HIFIS_ScheduledFollowUps>(UnitOfWork);
                    // All scheduled follow-ups for the service are removed, and at most one is
                    // re-added. After an update, the placement has either the single given
                    // follow-up or none.
                    scheduledFollowups.RemoveAll(f => f.ServiceID == efPlacement.ServiceID);
                    if (wcf.NextScheduledFollowUp.HasValue)
                    {
                        scheduledFollowups.Add(FollowUpsMapper.ToEF(efPlacement.ServiceID, wcf.NextScheduledFollowUp, authentication));
                    }

                    // Membership changes only while the incoming wcf says the placement has
                    // neither moved in nor ended. Otherwise wcf.Clients is ignored.
                    if (!wcf.DateMovedIn.HasValue && !wcf.PlacementHasEnded)
                    {
                        var clientPlacements = new DataRepository<HIFIS_Clients_HousePlacements>(UnitOfWork);
                        var clientServices = new DataRepository<HIFIS_Client_Services>(UnitOfWork);
                        //Update placement clients
                        var oldClients = clientPlacements.Get(c => c.HousePlacementID == wcf.HousePlacementID).Select(c => c.ClientID).ToList();
                        List<int> clientIDs = wcf.Clients.Select(c => c.ClientID).ToList();
                        // Placement rows and service links are removed for clients no longer
                        // listed.
                        clientPlacements.RemoveAll(c => c.HousePlacementID == efPlacement.HousePlacementID && !clientIDs.Contains(c.ClientID));
                        //Delete invalid
                        clientServices.RemoveAll(c => c.ServiceID == efPlacement.ServiceID && !clientIDs.Contains(c.ClientID));
                        foreach (var cid in clientIDs)
                        {
                            // Only newly listed clients get rows. For example, old members {1,2}
                            // and new list {2,3} remove client 1, add client 3 and leave client 2,
                            // including its PrimaryClientYN flag, unchanged.
                            if (!oldClients.Contains(cid))
                            {
                                clientServices.Add(new HIFIS_Client_Services
                                {
                                    ClientID = cid,
                                    PrimaryClientYN = cid == wcf.PrimaryClientID ? "Y" : "N",
                                    ServiceID = efPlacement.ServiceID
                                });

                                clientPlacements.Add(new HIFIS_Clients_HousePlacements
                                {
                                    ClientID = cid,
                                    HousePlacementID = efPlacement.HousePlacementID
                                });

                            }
                        }
                    }

                    var efTypes = efHousingTypes.Get(ht => ht.HousePlacementID == efPlacement.HousePlacementID);
                    // d is loaded into memory and holds the stored housing types that are no
                    // longer sought. RemoveAll receives their keys.
                    var d = efTypes.ToList().FindAll(efht => !wcf.HousingTypesSought.Any(hts => efht.HouseTypeID == hts));
                    efHousingTypes.RemoveAll(d.Select(m => (object)m.HouseTypeHousePlacementID));
                    foreach (var houseType in wcf.HousingTypesSought)
                    {
                        // efTypes is still a query, so this check reads the stored rows again. For
                        // example, stored {1,4} and sought {4,5} remove 1 and add 5.
                        if (!efTypes.Any(hts => hts.HouseTypeID == houseType))
                            efHousingTypes.Add(new HIFIS_HousingTypes_HousingPlacements
                            {
                                HousePlacementID = efPlacement.HousePlacementID,
                                HouseTypeID = houseType
                            });
                    }

                    // The placement changes, follow-up, membership and housing-type edits are all
                    // written by this one SaveChanges.
                    drPlacements.Update(efPlacement);
                    UnitOfWork.SaveChanges();
                }

                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, e);
                }
            }
            return validationResult;
        }

        internal WCFValidationResult DeletePlacementService(int serviceID, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult();

            //IMPORTANT: Before we delete the service, we must update clienthousing statuses so they still reference the right units
            try
            {
                // A separate HIFISEntities context is used. Every removal below is written by
                // context.SaveChanges, not by the UnitOfWork.
                HIFISEntities context = new HIFISEntities();

                //Get services
                var efService = context.HIFIS_Services.FirstOrDefault(s => s.ServiceID == serviceID);
                // Only the first placement of the service is handled.
                var placement = efService.HIFIS_HousePlacements.FirstOrDefault();
                var clientHouses = efService.HIFIS_HousePlacements.FirstOrDefault().HIFIS_Clients_Houses.Where(c => c.HousePlacementID == placement.HousePlacementID).ToList();

                //Before we delete service, remove placement reference from all clientHousings to avoid constraints
                foreach (var clientHouse in clientHouses)
                {
                    // Client houses with a retention record are kept and only detached from the
                    // placement. Those without have their subsidies removed, together with each
                    // subsidy's follow-ups, client links and service rows, which are staged before
                    // the subsidies and services they point to.
                    if(clientHouse.HouseRetentionID != null)
                    {
                        clientHouse.HousePlacementID = null;
                    }
                    else
                    {
                        var subsidies = context.HIFIS_HousingSubsidy.Where(s => s.ClientHouseID == clientHouse.ClientHouseID).ToList();
                        List<long?> subsidyServiceIDList = subsidies.Select(s => s.ServiceID).ToList();
                        if (subsidies.Count() > 0)
                        {
                            foreach(var subsidyServiceID in subsidyServiceIDList)
                            {
                                context.HIFIS_FollowUps.RemoveRange(context.HIFIS_FollowUps.Where(f => f.ServiceID == subsidyServiceID));
                                context.HIFIS_Client_Services.RemoveRange(context.HIFIS_Client_Services.Where(cs => cs.ServiceID == subsidyServiceID));
                            }                            
                            context.HIFIS_HousingSubsidy.RemoveRange(subsidies);
                            context.HIFIS_Services.RemoveRange(context.HIFIS_Services.Where(s => subsidyServiceIDList.Contains(s.ServiceID)));
                        }
                    }
                    //Update house from client housing removal
                    var houseID = clientHouses.FirstOrDefault().HouseID;
                    // The house gets occupancy status 1 and DateOfOccupancy now. Status 1 is also
                    // what SecureHousing gives a house it releases.
                    context.HIFIS_Houses.Where(h => h.HouseID == houseID).FirstOrDefault().OccupancyStatusTypeID = 1;
                    context.HIFIS_Houses.Where(h => h.HouseID == houseID).FirstOrDefault().DateOfOccupancy = DateTime.Now;
                }

                //Delete followups / scheduled followups
                var followups = context.HIFIS_FollowUps.Where(f => f.ServiceID == serviceID).ToList();
                // Housing follow-up rows are removed before the follow-ups they reference.
                foreach (var followUp in followups)
                {
                    context.HIFIS_Followup_Housing.RemoveRange(context.HIFIS_Followup_Housing.Where(fh => fh.FollowUpID == followUp.FollowUpID));
                }
                context.HIFIS_FollowUps.RemoveRange(followups);
                context.HIFIS_ScheduledFollowUps.RemoveRange(context.HIFIS_ScheduledFollowUps.Where(sf => sf.ServiceID == serviceID));

                //Attempt to delete client housings
                context.HIFIS_Clients_Houses.RemoveRange(clientHouses.Where(ch => ch.HouseRetentionID == null));

                //Delete all other dependencies
                context.HIFIS_HousePlacementAttempt.RemoveRange(context.HIFIS_HousePlacementAttempt.Where(a => a.HousePlacementID == placement.HousePlacementID));
                // Only documents of type 11 whose ReferenceID is this placement's ID are removed.
                context.HIFIS_Documents.RemoveRange(context.HIFIS_Documents
                    .Where(d => d.DocumentTypeID == 11 && d.ReferenceID == placement.HousePlacementID));
                context.HIFIS_HousingTypes_HousingPlacements.RemoveRange(context.HIFIS_HousingTypes_HousingPlacements.Where(h => h.HousePlacementID == placement.HousePlacementID));
                context.HIFIS_Clients_HousePlacements.RemoveRange(context.HIFIS_Clients_HousePlacements.Where(h => h.HousePlacementID == placement.HousePlacementID));
                context.HIFIS_Client_Services.RemoveRange(context.HIFIS_Client_Services.Where(c => c.ServiceID == serviceID));
                context.HIFIS_Services_SP_Programs.RemoveRange(context.HIFIS_Services_SP_Programs.Where(s => s.ServiceID == serviceID));

                // The placement and its service are removed last, after every dependent row is
                // staged in the same context.
                context.HIFIS_HousePlacements.Remove(placement);
                context.HIFIS_Services.Remove(efService);

                // This saves the separate context. The UnitOfWork save after it writes whatever is
                // staged there, and the housing-status refresh then covers every client whose
                // housing row was touched, including retained ones.
                context.SaveChanges();

                //Save changes to database
                UnitOfWork.SaveChanges();

                //Update Client housing status if needed
                Helper.UpdateClientHousingStatus(clientHouses.Select(ch => ch.ClientID).ToList(), UnitOfWork, authentication);

                //Output the ID so we can update the select the proper node back on page for tree.
                validationResult.ObjectID = serviceID;
                // On success the result is marked Valid explicitly and carries the deleted
                // service's ID.
                validationResult.ValidationResultCode = ValidationResultCode.Valid;
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, e);
            }

            return validationResult;
        }

        /// <summary>
        /// Returns the full mapped placement for one ID.
        /// </summary>
        internal HousingPlacement SelectPlacement(int placementID, Authentication authentication)
        {
            var placement = drPlacements.GetByID(placementID);
            return HousingPlacementMapper.ToWCF(placement, authentication);
        }

        /// <summary>
        /// Returns the vitals mapping for the same placement lookup.
        /// </summary>
        internal HousingPlacementVitals GetPlacementVitals(int placementID, Authentication authentication)
        {
            var placement = drPlacements.GetByID(placementID);
            return HousingPlacementMapper.ToWCFVitals(placement, authentication);
        }

        internal WCFValidationResult SecureHousing(HousingPlacement wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult();
            // A separate context is used here too, so these edits are not part of the UnitOfWork.
            var context = new HIFISEntities();

            try
            {
                //Get placement record
                var placement = context.HIFIS_HousePlacements.Where(h => h.HousePlacementID == wcf.HousePlacementID).FirstOrDefault();
                //If already secured, free up the previously secured house
                if (placement.HouseID != null)
                {
                    //Update old house
                    var oldHouse = context.HIFIS_Houses.Where(h => h.HouseID == placement.HouseID).FirstOrDefault();
                    // A previously secured house is released to status 1 before the new house is
                    // set to 2. If the same house is chosen again, it is one tracked entity and
                    // ends at status 2.
                    oldHouse.OccupancyStatusTypeID = 1;
                    context.Entry(oldHouse).State = System.Data.Entity.EntityState.Modified;
                }

                //Update new house
                HIFIS_Houses house = context.HIFIS_Houses.Where(h => h.HouseID == wcf.HousingUnit.HouseID).FirstOrDefault();
                house.OccupancyStatusTypeID = 2;

                //Set placement data
                placement.HouseID = wcf.HousingUnit.HouseID;
                // Both dates are copied even when wcf holds null.
                placement.DateHousingSecured = wcf.DateHousingSecured;
                placement.DateExpectedMoveIn = wcf.DateExpectedMoveIn;

                //Update database
                context.Entry(house).State = System.Data.Entity.EntityState.Modified;
                context.Entry(placement).State = System.Data.Entity.EntityState.Modified;
                // Client IDs are read through the placement's memberships after this save. The
                // status refresh then runs against the UnitOfWork, not this context.
                context.SaveChanges();

                //Update clienthousing statuses
                var clientIDs = placement.HIFIS_Clients_HousePlacements.Select(c => c.ClientID).ToList();
           
                Helper.UpdateClientState(clientIDs, UnitOfWork);
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, e);
            }

            return validationResult;
        }

        internal WCFValidationResult MoveIntoHousing(DateTime? firstFollowUp, ClientHousingHistory wcf, Authentication authentication)
        {
            var placement = drPlacements.GetByID(wcf.HousePlacementID);
            var clientPlacements = new DataRepository<HIFIS_Clients_Houses>(UnitOfWork);
            var houses = new DataRepository<HIFIS_Houses>(UnitOfWork);
            var followups = new DataRepository<HIFIS_ScheduledFollowUps>(UnitOfWork);

            // Members are loaded once and reused for the housing rows and both status refreshes.
            var clients = placement.HIFIS_Clients_HousePlacements.ToList();

            WCFValidationResult validationResult = new WCFValidationResult();
            try
            {
                //Update house / update placement data
                var house = houses.GetByID(placement.HouseID);

                //Create client housing rows
                foreach (var client in clients)
                {
                    // The same wcf object is reused with ClientID reassigned, so ClientMapper.ToEF
                    // gives each member a row that differs only in ClientID.
                    wcf.ClientID = client.ClientID;
                    //End any active current Client Housing
                    var previousClientHousing = clientPlacements.Get(c =>
                        c.ClientID == client.ClientID && (c.DateEnd == null || c.DateEnd > DateTime.Now)).FirstOrDefault();
                    if (previousClientHousing != null)
                    {
                        previousClientHousing.DateEnd = wcf.ActiveDateEnd;
                        clientPlacements.Update(previousClientHousing);
                    }

                    clientPlacements.Add(ClientMapper.ToEF(wcf, authentication));
                }
                placement.DateSearchEnded = DateTime.Now;
                // The search ends now, while the move-in date comes from wcf.DateStart, which can
                // differ.
                placement.MovedInDate = wcf.DateStart;
                if(firstFollowUp != null)
                {
                    var followup = FollowUpsMapper.ToEF(placement.ServiceID, firstFollowUp, authentication);
                    followups.Add(followup);
                }

                //Update Housing Service / Units / Clients / Clienthousings
                house.Rent = wcf.LastRent;
                // Status 3 follows the 2 set by SecureHousing. The rent is taken from
                // wcf.LastRent.
                house.OccupancyStatusTypeID = 3;
                houses.Update(house);
                drPlacements.Update(placement);
                // The housing rows, ended rows, follow-up, house and placement are written
                // together before both client refreshes run.
                UnitOfWork.SaveChanges();

                //Update client statuses
                Helper.UpdateClientState(clients.Select(ch => ch.ClientID).ToList(), UnitOfWork);

                Helper.UpdateClientHousingStatus(clients.Select(ch => ch.ClientID).ToList(), UnitOfWork, authentication);


            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, e);
            }

            return validationResult;
        }

        internal HousingPlacement CheckMoveInValidity(int clientID, int housingPlacementID, Authentication authentication)
        {
            // Finds another placement, excluding housingPlacementID, that the client leads as
            // primary, that has moved in and that has not ended. Returns null when there is none.
            var  overlappingPlacement  = drPlacements.Get().Where(p =>p.PlacementEndedYN == "N" && p.MovedInDate != null && p.HousePlacementID != housingPlacementID
                && p.PrimaryClientID == clientID && p.HIFIS_Services.ServiceTypeID == 35).FirstOrDefault();
            if (overlappingPlacement == null)
                return null;
            else
                return HousingPlacementMapper.ToWCF(overlappingPlacement, authentication);


        }

        internal WCFValidationResult InsertPlacementAttempt(HousingPlacementAttempt wcf, Authentication authentication)
        {
            var clientHousings = new DataRepository<HIFIS_Clients_Houses>(UnitOfWork);

            WCFValidationResult validationResult = new WCFValidationResult();
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                var efAttempt = HousingPlacementMapper.ToEF(wcf, authentication);
                // A final attempt ends the placement: the search ends now, PlacementEndedYN
                // becomes "Y", the house link is cleared and the service's DateEnd is set to now.
                if (wcf.IsFinalAttempt == true)
                {
                    efAttempt.HIFIS_HousePlacements = drPlacements.GetByID(efAttempt.HousePlacementID);
                    efAttempt.HIFIS_HousePlacements.DateSearchEnded = DateTime.Now;
                    efAttempt.HIFIS_HousePlacements.PlacementEndedYN = "Y";
                    efAttempt.HIFIS_HousePlacements.HouseID = null;

                    efAttempt.HIFIS_HousePlacements.HIFIS_Services = drServices.GetByID(efAttempt.HIFIS_HousePlacements.ServiceID);
                    efAttempt.HIFIS_HousePlacements.HIFIS_Services.DateEnd = DateTime.Now;
                    drPlacements.Update(efAttempt.HIFIS_HousePlacements);
                    drServices.Update(efAttempt.HIFIS_HousePlacements.HIFIS_Services);
                }
                try
                {
                    //Create list of client IDS for updating status
                    List<int> clientIds = drPlacements.GetByID(efAttempt.HousePlacementID).HIFIS_Services.HIFIS_Client_Services.Select(c => c.ClientID).ToList();

                    drAttempts.Add(efAttempt);

                    UnitOfWork.SaveChanges();
                    Helper.UpdateClientState(clientIds, UnitOfWork);

                    // The attempt ID is read after the save so the stored key is returned.
                    validationResult.ObjectID = efAttempt.HousePlacementAttemptID;
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, e);
                }
            }
            return validationResult;
        }

        internal List<HousingPlacementAttempt> GetAttempts(int placementID, Authentication authentication)
        {
            // ToList loads the matching attempts before mapping, so ToWCF runs in memory.
            return drAttempts.Get().Where(a => a.HIFIS_HousePlacements.HousePlacementID == placementID).ToList().Select(l => HousingPlacementMapper.ToWCF(l, authentication)).ToList();
        }

        #region Query Local Methods
      
        public List<ListItem> GetHousingTypeList(Authentication authentication)
        {
            // A house type is listed only when it is active, placeable and linked to the current
            // organization through HIFIS_HouseTypes_SP.
            var efHouseTypes = drHouseTypes.Get(f => f.ActiveYN.Equals("Y") 
                && f.placeableYN.Equals("Y")
                && f.HIFIS_HouseTypes_SP.Any(s => s.OrgID == authentication.CurrentOrgID)).ToList();
            List<ListItem> htList = new List<ListItem>();
            htList.AddRange(efHouseTypes.Select(ef => SharedMapper.ToWCF(ef, authentication)));
            return htList;
        }
        #endregion

        #region FilteringAndSorting

        /// <summary>
        /// Applies the filters.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="filter">The filter.</param>
        private IQueryable<HIFIS_HousePlacements> applyFilters(IQueryable<HIFIS_HousePlacements> query, HousingPlacementFilter filter)
        {
            // A null filter returns the query unchanged. Each set property below narrows it
            // further, so the conditions combine with AND.
            if (filter == null)
                return query;
            else
            {
                // Matches a listed client as primary or as any member of the placement.
                if (!Helper.IsEmptyOrNull(filter.ClientIDs))
                    query = query
                        .Where(p => filter.ClientIDs.Contains(p.PrimaryClientID) || p.HIFIS_Clients_HousePlacements.Any(chp => filter.ClientIDs.Contains(chp.ClientID)));

                if (filter.IsActive != null)
                {
                    // IsActive true keeps placements flagged neither ended nor follow-up complete.
                    // False keeps those with either flag set to "Y".
                    query = query.Where(p => filter.IsActive.Value ? p.PlacementEndedYN == "N" && p.FollowUpCompleteYN == "N" : p.PlacementEndedYN == "Y" || p.FollowUpCompleteYN == "Y");
                }

                if (filter.OrganizationID != null)
                {
                    // Non-private organizations always pass. filter.OrganizationID only lets the
                    // matching private organization through as well.
                    query = query.Where(c => c.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || c.HIFIS_Services.OrganizationID == filter.OrganizationID);
                }

                if (filter.DaysPast != null)
                {
                    // DaysPast 7 spans from now minus 7 days to today at 23:59:59. DaysPast 0
                    // spans MinValue to MaxValue, which still drops placements with a null
                    // DateSearchStarted.
                    DateTime oldestDate = filter.DaysPast != 0 ? DateTime.Now.Subtract(TimeSpan.FromDays((double)filter.DaysPast)) : DateTime.MinValue,
                         newestDate = (filter.DaysPast == 0 ? DateTime.MaxValue : DateTime.Today + new TimeSpan(23, 59, 59));

                    query = query.Where(d => d.DateSearchStarted <= newestDate && d.DateSearchStarted >= oldestDate);
                }

                return query;
            }
        }       

        private IQueryable<vw_ClientHousePlacements> applyVWFilters(IQueryable<vw_ClientHousePlacements> query, HousingPlacementFilter filter)
        {
            // The 14-day look-ahead is fixed once per call and shared by the upcoming-date
            // filters.
            DateTime upcomingDate = DateTime.Now.AddDays(14);

            // Only the front-desk path narrows by PrimaryClientID. Otherwise the client
            // restriction comes from the caller's query.
            if (filter.ClientID != null && filter.FrontDesk == true)
            {
                //If filtering by client id and coming from the front desk, search by primary client
                query = query.Where(c => c.PrimaryClientID == filter.ClientID.Value);
            }

            //get history for caseworker's clients
            if (filter.CaseworkerID != null && filter.CaseworkerID != null)
            {
                query = query.Where(c => c.CaseWorkerID == filter.CaseworkerID.Value);
            }

            // IsActive true keeps statuses 1 to 3. False or null applies no status filter here.
            if (filter.IsActive.HasValue && filter.IsActive.Value)
            {
                query = query.Where(p => p.PlacementStatus == 1 ||
                p.PlacementStatus == 2 || p.PlacementStatus == 3);
            }

            // Keeps rows whose status appears in the given list.
            if (!Helper.IsEmptyOrNull(filter.PlacementStatus))
                query = query.Where(p => filter.PlacementStatus.Any(s => s == p.PlacementStatus));

            if (filter.FromDate != null && filter.ToDate != null)
            {
                // With both bounds, a row is kept if its range overlaps the window. For example, a
                // row started on day 3 and still open passes a day 5 to day 10 window.
                query = query.Where(c => c.DateStart <= filter.ToDate.Value &&
                (c.DateEnd >= filter.FromDate.Value || c.DateEnd == null));
            }
            else if (filter.FromDate != null)
            {
                query = query.Where(c => c.DateStart >= filter.FromDate.Value || c.DateEnd >= filter.FromDate.Value || c.DateEnd == null);
            }
            else if (filter.ToDate != null)
            {
                query = query.Where(c => c.DateStart <= filter.ToDate.Value || c.DateEnd <= filter.ToDate.Value);
            }

            // The four notification flags combine with AND. GetUrgentPlacementCounts sets only one
            // flag per query.
            if (filter.PastTargetDate)
            {
                query = query.Where(c => c.TargetDate < DateTime.Now && c.PlacementStatus == 1);
            }

            if (filter.UpcomingTargetDate)
            {
                query = query.Where(c => c.TargetDate >= DateTime.Now && c.TargetDate <= upcomingDate && c.PlacementStatus == 1);
            }

            if (filter.PastMoveInDate)
            {
                query = query.Where(c => c.DateExpectedMoveIn < DateTime.Now && c.PlacementStatus == 2);
            }

            if (filter.UpcomingFollowup)
            {
                // In effect, this keeps status 3 rows whose scheduled follow-up is no later than
                // 14 days from now, past ones included.
                query = query.Where(c => (c.ScheduledFollowupDate <= DateTime.Now || c.ScheduledFollowupDate <= upcomingDate) && c.PlacementStatus == 3);
            }

            // Ordering is applied only when OrderColumn is set and OrderDescending is non-null. A
            // null OrderDescending leaves the query unordered.
            if (!Helper.IsEmptyOrNull(filter.OrderColumn))
            {
                if (filter.OrderDescending != null && (bool)filter.OrderDescending)
                {
                    query = query.OrderByDescending(filter.OrderColumn);
                }
                else if (filter.OrderDescending != null && !(bool)filter.OrderDescending)
                {
                    query = query.OrderBy(filter.OrderColumn);
                }
            }
            return query;
        }

        #endregion
    }
}
