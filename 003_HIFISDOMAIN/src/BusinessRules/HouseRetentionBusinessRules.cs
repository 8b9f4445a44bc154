/*
 * Reads, creates, updates and deletes housing retention records: each is a house placement row
 * tied to a service row of type 43, plus its client links, programs and follow-ups. The read
 * methods fetch placements through the shared repositories and shape them with
 * HousingRetentionMapper, and list queries go through applyFilters. Insert links a retention to an
 * existing client-house row, and it must save twice because later rows need keys generated by the
 * first save. Update and Insert share the UnitOfWork passed to the constructor. DeleteHLPService
 * removes the related rows through a separate HIFISEntities context and then saves both that
 * context and the unit of work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Domain logic for Housing Retention services to create Services, HousePlacements, ScheduledFollowUps and Client_Services rows in the EF Entity Model
    /// </summary>
    internal class HouseRetentionBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// The repositories are all built over the same unit of work, so rows added or updated
        /// through any of them are committed together by a single UnitOfWork.SaveChanges call.
        /// </summary>
        private DataRepository<HIFIS_HousePlacements> drPlacements;
        private DataRepository<HIFIS_FollowUps> drFollowUps;
        private DataRepository<HIFIS_Services> drServices;
        private DataRepository<HIFIS_Services_SP_Programs> drPrograms;
        private DataRepository<HIFIS_Houses> drHouses;
        private DataRepository<HIFIS_HouseTypes> drHouseTypes;
        private DataRepository<HIFIS_Clients_Houses> drClientHouses;

        /// <summary>
        /// Construstor
        /// </summary>
        /// <param name="unitOfWork">Entity Framework unit of work</param>
        internal HouseRetentionBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            drServices = new DataRepository<HIFIS_Services>(unitOfWork);
            drPlacements = new DataRepository<HIFIS_HousePlacements>(unitOfWork);
            drFollowUps = new DataRepository<HIFIS_FollowUps>(unitOfWork);
            drPrograms = new DataRepository<HIFIS_Services_SP_Programs>(UnitOfWork);
            drHouses = new DataRepository<HIFIS_Houses>(UnitOfWork);
            drHouseTypes = new DataRepository<HIFIS_HouseTypes>(UnitOfWork);
            drClientHouses = new DataRepository<HIFIS_Clients_Houses>(UnitOfWork);

        }

        /// <summary>
        /// Call through to EF DataRepository HIFIS_HousePlacement.GetById and Mapping to return a WCF HousingRetention object
        /// </summary>
        /// <param name="houseRetentionID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal HousingRetention Get(int houseRetentionID, Authentication authentication)
        {
            // Get, GetFull and GetHousingRetentionVitals all load the same placement row by ID and
            // differ only in which mapper method shapes it for the caller.
            return HousingRetentionMapper.ToWCF(drPlacements.GetByID(houseRetentionID), authentication);
        }

        /// <summary>
        /// Call through to EF DataRepository HIFIS_HousePlacement.GetById and Mapping to return a full WCF HousingPlacement object
        /// </summary>
        /// <param name="houseRetentionID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal HousingPlacement GetFull(int houseRetentionID, Authentication authentication)
        {
            return HousingRetentionMapper.ToWCF_Full(drPlacements.GetByID(houseRetentionID), authentication);
        }

        /// <summary>
        /// Returns the vitals projection of one placement; the lookup is the same as in Get.
        /// </summary>
        internal HousingRetentionVitals GetHousingRetentionVitals(int houseRetentionID, Authentication authentication)
        {
            return HousingRetentionMapper.ToWCFVitals(drPlacements.GetByID(houseRetentionID), authentication);
        }

        /// <summary>
        /// Call through to EF DataRepository HIFIS_HousePlacement.Get and Mapping to return a filtered List of WCF mini HousingRetention objects
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>Returns list of HousingRetention WCF objects</returns>
        internal List<HousingRetention> GetList(Authentication authentication, HousingRetentionFilter filter, Boolean OrgFilter = false)
        {
            // With OrgFilter set, only services owned by the caller's current organization are
            // returned; both branches restrict to service type 43 before the shared filters run.
            // The first ToList runs the database query, so ToWCF_Mini is applied in memory and is
            // not translated into the query.
            if (OrgFilter)
            {
                return applyFilters(drPlacements.Get().Where(p => p.HIFIS_Services.OrganizationID == authentication.CurrentOrgID && p.HIFIS_Services.ServiceTypeID == 43 ), filter)
                                               .ToList().Select(p => HousingRetentionMapper.ToWCF_Mini(p, authentication)).ToList();
            }
            else
            { return applyFilters(drPlacements.Get().Where(p => p.HIFIS_Services.ServiceTypeID == 43 ), filter).ToList().Select(p => HousingRetentionMapper.ToWCF_Mini(p, authentication)).ToList(); }
        }

        /// <summary>
        /// Lists the clients still in the housing, meaning client-house links under this placement
        /// with no DateEnd. Each item is labelled "LastName, FirstName" and carries the ClientID as
        /// its value.
        /// </summary>
        internal List<ListItem> GetClientsInHousingList(int houseRetentionID, Authentication authentication)
        {
            return drPlacements.GetByID(houseRetentionID).HIFIS_Clients_Houses1
                               .Where(c => !c.DateEnd.HasValue)
                               .Select(c => new ListItem()
                               {
                                   Label = c.HIFIS_Clients.HIFIS_People.LastName + ", " + c.HIFIS_Clients.HIFIS_People.FirstName,
                                   Value = c.ClientID
                               })
                               .ToList();
        }

        internal List<HousingRetentionNotification> GetNotificationList(Authentication authentication, HousingRetentionFilter filter)
        {
            // Builds one notification for each placement in the caller's current organization that
            // has a scheduled follow-up due within the next DaysPast days.
            List<HousingRetentionNotification> response = new List<HousingRetentionNotification>();
            var query = drPlacements.Get(p => p.HIFIS_Services.OrganizationID == authentication.CurrentOrgID && p.HIFIS_Services.ServiceTypeID == 43);
            // The cast needs filter.DaysPast to have a value. Here it is a look-ahead window, so
            // DaysPast 7 gives a cutoff of now plus seven days.
            var upcomingNotificationDays = DateTime.Now.AddDays((int)filter.DaysPast);
            // Clearing DaysPast stops applyFilters from also using it as a DateSearchStarted
            // window. This changes the caller's filter object.
            filter.DaysPast = null;
            // The ordering does not affect the test: a placement is kept when any scheduled
            // follow-up falls on or before the cutoff. With a cutoff of now+7, a follow-up at
            // now+3 qualifies, while one only at now+10 does not.
            var result = applyFilters(query, filter)
                                           .Where(p => p.HIFIS_Services.HIFIS_ScheduledFollowUps.Where(s => s.ScheduledFollowupDate <= upcomingNotificationDays).OrderByDescending(s => s.ScheduledFollowupDate).FirstOrDefault() != null)
                                           .ToList();
            foreach (HIFIS_HousePlacements item in result)
            {
                HousingRetentionNotification notification = new HousingRetentionNotification();
                notification.PrimaryClientID = item.PrimaryClientID;
                // The client name comes from the primary client's person record, while
                // CaseWorkerName below comes from the placement's own person link.
                notification.PrimaryClientName = item.HIFIS_Clients.HIFIS_People.LastName + ", " + item.HIFIS_Clients.HIFIS_People.FirstName;
                notification.HouseRetentionID = item.HousePlacementID;
                notification.DateStart = item.HIFIS_Services.DateStart;
                notification.CaseWorkerName = item.HIFIS_People.LastName + ", " + item.HIFIS_People.FirstName;
                // This picks the latest scheduled follow-up with no cutoff. If follow-ups exist at
                // now+3 and now+10 and DaysPast is 7, the placement qualifies through now+3 but
                // reports now+10.
                HIFIS_ScheduledFollowUps followUp = item.HIFIS_Services.HIFIS_ScheduledFollowUps.OrderByDescending(s => s.ScheduledFollowupDate).FirstOrDefault();
                if (followUp != null)
                    notification.NextScheduledFollowUp = followUp.ScheduledFollowupDate;
                response.Add(notification);
            }

            return response;
        }

        /// <summary>
        /// Method to validate the given WCF Object, create and populate a HIFIS_Services EF object, create + populate a HIFIS_Houseretention EF objec to add to it
        /// and then pass down to the EF Repository to Save the Changes (and return a WCFValidationResult object)
        /// </summary>
        /// <param name="wcf">HouseRetention WCF Object</param>
        /// <param name="authentication">Authentication object for Order and stamping of fields</param>
        /// <returns>Validation result for the given request</returns>
        internal WCFValidationResult Insert(HousingRetention wcf, Authentication authentication)
        {
            // The result starts with the false constructor argument; on success the only change
            // made later is setting ObjectID.
            WCFValidationResult WVResult = new WCFValidationResult(false);
            ClientHousingBusinessRules clientHousingBR = new ClientHousingBusinessRules(UnitOfWork);            //Use the given WCF object validation attributes to build the validation results
                                                                                                                 //If the WCF object is valid, then proceed to create the EF Object, plus this one
            if (DataObjectValidator.TryValidate(wcf, ref WVResult))
            {
                try
                {
                    // TryValidate can pass while still leaving messages, so any message at all
                    // turns the result into a failure before anything is written.
                    if (WVResult.ValidationMessages != null && WVResult.ValidationMessages.Count > 0)
                    {
                        WVResult.ValidationResultCode = ValidationResultCode.Failed;
                        return WVResult;
                    }
                    // The retention hangs off an existing client-house row. A row that already has
                    // a HouseRetentionID is rejected, which keeps it to at most one retention per
                    // client house.
                    HIFIS_Clients_Houses clientHouse = drClientHouses.GetByID(wcf.ClientHouseID);
                    if (clientHouse.HouseRetentionID.HasValue)
                    {
                        WVResult.ValidationMessages.Add(HIFIS.ENUMS.Labels.Labels.HousingRetentionExists);
                        WVResult.ValidationResultCode = ValidationResultCode.Failed;
                        return WVResult;
                    }

                    // The new service is owned by the organization given as ServiceProviderID, not
                    // by the caller's current organization.
                    HIFIS_Services service = new HIFIS_Services
                    {
                        OrganizationID = wcf.ServiceProviderID,
                        DateStart = wcf.DateStart,
                        ServiceTypeID = 43,
                        NumberOfAdults = wcf.NumberOfAdults,
                        NumberOfChildren = wcf.NumberOfChildren,
                        SessionID = wcf.SessionID,
                        ReasonForServiceTypeID = wcf.ReasonForServiceTypeID,
                        ReferredByName = wcf.ReferredByName
                    };

                    BaseTableMapper.ToEF(service, wcf, authentication);

                    //Create the Client_Service row as the PrimaryClientID
                    HIFIS_Client_Services cs = new HIFIS_Client_Services
                    {
                        ClientID = wcf.PrimaryClientID,
                        PrimaryClientYN = "Y"
                    };

                    BaseTableMapper.ToEF(cs, wcf, authentication);
                    service.HIFIS_Client_Services.Add(cs);

                    // The mapper wraps the new service into the placement. The move-in date and
                    // the housing-secured date are both taken from the client-house start date,
                    // and the house comes from the same row.
                    HIFIS_HousePlacements housePlacement = HousingRetentionMapper.ToEF(wcf, authentication, service);
                    housePlacement.PrimaryClientID = wcf.PrimaryClientID;
                    housePlacement.MovedInDate = clientHouse.DateStart;
                    housePlacement.DateHousingSecured = clientHouse.DateStart;
                    housePlacement.HouseID = clientHouse.HouseID;

                    // The primary client is also linked through the placement's client join table,
                    // which is the table applyFilters searches for ClientIDs.
                    HIFIS_Clients_HousePlacements primaryClientPlacement = new HIFIS_Clients_HousePlacements
                    {
                        ClientID = wcf.PrimaryClientID
                    };
                    BaseTableMapper.ToEF(primaryClientPlacement, wcf, authentication);
                    housePlacement.HIFIS_Clients_HousePlacements.Add(primaryClientPlacement);

                    // Add in any associated programs
                    foreach (int programSPOrgID in wcf.AssociatedProgramIDs)
                    {
                        HIFIS_Services_SP_Programs program = new HIFIS_Services_SP_Programs
                        {
                            ProgramServiceProviderID = programSPOrgID,
                            DateStart = DateTime.Now
                        };
                        BaseTableMapper.ToEF(program, wcf, authentication);
                        housePlacement.HIFIS_Services.HIFIS_Services_SP_Programs.Add(program);
                    }

                    // create next follow-up
                    if (wcf.NextScheduledFollowUp.HasValue)
                    {
                        // The follow-up is attached through the service's collection, so it is
                        // saved with the service in the first SaveChanges.
                        HIFIS_ScheduledFollowUps nextfollowUp = FollowUpsMapper.ToEF(housePlacement.ServiceID, wcf.NextScheduledFollowUp, authentication);
                        housePlacement.HIFIS_Services.HIFIS_ScheduledFollowUps.Add(nextfollowUp);
                    }

                    // Save changes ------------------------
                    drPlacements.Add(housePlacement);
                    // The first save generates HousePlacementID and ServiceID. The back-link on
                    // the client house and the initial follow-up below both need these keys, so
                    // they must come after this call.
                    UnitOfWork.SaveChanges();
                    // Client state is refreshed only after the placement and its client links
                    // exist in the database.
                    Helper.UpdateClientState(wcf.PrimaryClientID, UnitOfWork);
                    // Stamping the client house with the new placement ID is what the duplicate
                    // check above looks for on a later insert.
                    clientHouse.HouseRetentionID = housePlacement.HousePlacementID;
                    drClientHouses.Update(clientHouse);

                    DataRepository<HIFIS_ScheduledFollowUps> drSchedFollowUps = new DataRepository<HIFIS_ScheduledFollowUps>(UnitOfWork);
                    // create initial follow-up
                    if (wcf.FirstFollowUpDate.HasValue)
                    {
                        // housePlacement.ServiceID is a generated value at this point, so the
                        // initial follow-up is added through its own repository rather than
                        // through the navigation collection.
                        HIFIS_ScheduledFollowUps followup = FollowUpsMapper.ToEF(housePlacement.ServiceID, wcf.FirstFollowUpDate, authentication);
                        drSchedFollowUps.Add(followup);
                    }

                    // The second save commits the client-house back-link and the initial
                    // follow-up.
                    UnitOfWork.SaveChanges();

                    // ObjectID returns the new placement's ID, not the service's ID.
                    WVResult.ObjectID = housePlacement.HousePlacementID;
                }
                catch (Exception ex)
                {
                    // Exceptions from either save are turned into messages on the result rather
                    // than thrown to the caller.
                    Helper.FormatErrorMessageValidationResults(ref WVResult, ex);
                }
            }
            return WVResult;
        }

        internal WCFValidationResult Update(HousingRetention wcf, Authentication authentication)
        {
            WCFValidationResult WVResult = new WCFValidationResult(false);

            //If the WCF object is valid, then proceed to create the EF Object, plus this one
            if (DataObjectValidator.TryValidate(wcf, ref WVResult))
            {
                // update housing placement ------------------------
                HIFIS_HousePlacements placement = drPlacements.GetByID(wcf.HouseRetentionID);
                DataRepository<HIFIS_HousingTypes_HousingPlacements> drHousings = new DataRepository<HIFIS_HousingTypes_HousingPlacements>(UnitOfWork);

                // The case worker and the service owner are changed through the placement's own
                // service navigation.
                placement.CaseWorkerID = wcf.CaseWorkerID;
                // update service owner
                placement.HIFIS_Services.OrganizationID = wcf.ServiceProviderID;

                // update service dates
                HIFIS_Services service = drServices.GetByID(wcf.ServiceID);
                service.ReasonForServiceTypeID = wcf.ReasonForServiceTypeID;
                service.DateStart = wcf.DateStart;
                BaseTableMapper.ToEF(service, wcf, authentication);
                drServices.Update(service);

                try
                {
                    DataRepository<HIFIS_ScheduledFollowUps> drSchedFollowUps = new DataRepository<HIFIS_ScheduledFollowUps>(UnitOfWork);
                    // Remove old follow-up
                    drSchedFollowUps.RemoveAll(f => f.ServiceID == placement.ServiceID);
                    // create complete scheduled follow-up
                    if (wcf.NextScheduledFollowUp.HasValue)
                    {
                        drSchedFollowUps.Add(FollowUpsMapper.ToEF(placement.ServiceID, wcf.NextScheduledFollowUp, authentication));
                    }

                    BaseTableMapper.ToEF(placement, wcf, authentication);
                    drPlacements.Update(placement);
                    // A single save commits the placement, the service and the follow-up changes
                    // together.
                    UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref WVResult, ex);
                }
            }
            return WVResult;
        }

        internal WCFValidationResult DeleteHLPService(int serviceID, Authentication authentication)
        {
            WCFValidationResult WVResult = new WCFValidationResult(false);
            try
            {
                // The deletes run through this separate context and are committed by
                // context.SaveChanges below, apart from the unit of work used by the rest of the
                // class.
                HIFISEntities context = new HIFISEntities();
                // Get the house placement for the given serviceID
                HIFIS_Services service = context.HIFIS_Services.FirstOrDefault(s => s.ServiceID == serviceID);
                HIFIS_HousePlacements placement = service.HIFIS_HousePlacements.FirstOrDefault();
                // These are the client-house rows that point to this placement as their retention.
                // They are unlinked but not deleted.
                List<HIFIS_Clients_Houses> clientHouses = service.HIFIS_HousePlacements.FirstOrDefault().HIFIS_Clients_Houses1.Where(c => c.HouseRetentionID == placement.HousePlacementID).ToList();

                foreach (HIFIS_Clients_Houses clientHouse in clientHouses)
                {
                    // Find all housing subsidies linked to the placement
                    List<HIFIS_HousingSubsidy> housingSubsidies = context.HIFIS_HousingSubsidy.Where(s => s.ClientHouseID == clientHouse.ClientHouseID).ToList();
                    // Create list of services required for the following delete section
                    List<long?> subsidyServiceIDList = housingSubsidies.Select(s => s.ServiceID).ToList();

                    // For each linked subsidy, the subsidy service's follow-ups and client links
                    // are removed, then the subsidy rows, then the subsidy services themselves, so
                    // that child rows go before their parents.
                    if (housingSubsidies.Count() > 0)
                    {
                        foreach (long? subsidyServiceID in subsidyServiceIDList)
                        {
                            context.HIFIS_FollowUps.RemoveRange(context.HIFIS_FollowUps.Where(f => f.ServiceID == subsidyServiceID));
                            context.HIFIS_Client_Services.RemoveRange(context.HIFIS_Client_Services.Where(cs => cs.ServiceID == subsidyServiceID));
                        }
                        context.HIFIS_HousingSubsidy.RemoveRange(housingSubsidies);
                        context.HIFIS_Services.RemoveRange(context.HIFIS_Services.Where(s => subsidyServiceIDList.Contains(s.ServiceID)));
                    }
                    // Clearing the back-link lets a new retention be inserted for the same client
                    // house later.
                    clientHouse.HouseRetentionID = null;
                }

                // Delete follow-ups
                List<HIFIS_FollowUps> followUps = context.HIFIS_FollowUps.Where(f=>f.ServiceID==serviceID).ToList();
                foreach (HIFIS_FollowUps followUp in followUps)
                {
                    // Follow-up housing rows are removed before the follow-ups they belong to.
                    context.HIFIS_Followup_Housing.RemoveRange(context.HIFIS_Followup_Housing.Where(fh=>fh.FollowUpID==followUp.FollowUpID));
                }
                context.HIFIS_FollowUps.RemoveRange(followUps);
                // Scheduled follow-ups are removed as well as recorded follow-ups.
                context.HIFIS_ScheduledFollowUps.RemoveRange(context.HIFIS_ScheduledFollowUps.Where(sf => sf.ServiceID == serviceID));
                // Delete Documents
                context.HIFIS_Documents.RemoveRange(context.HIFIS_Documents.Where(d => d.DocumentTypeID == 11 && d.ReferenceID == placement.HousePlacementID));
                // Delete Housing Type
                context.HIFIS_HousingTypes_HousingPlacements.RemoveRange(context.HIFIS_HousingTypes_HousingPlacements.Where(h => h.HousePlacementID == placement.HousePlacementID));
                // Delete placement association
                context.HIFIS_Clients_HousePlacements.RemoveRange(context.HIFIS_Clients_HousePlacements.Where(h => h.HousePlacementID == placement.HousePlacementID));
                // Delete client service
                context.HIFIS_Client_Services.RemoveRange(context.HIFIS_Client_Services.Where(c => c.ServiceID == serviceID));
                // Delete Programs
                context.HIFIS_Services_SP_Programs.RemoveRange(context.HIFIS_Services_SP_Programs.Where(s => s.ServiceID == serviceID));
                // Delete placement
                context.HIFIS_HousePlacements.Remove(placement);
                // Delete Service
                context.HIFIS_Services.Remove(service);
                // Commits every removal from this context in one save.
                context.SaveChanges();

                UnitOfWork.SaveChanges();

                // Housing status is recalculated for each client whose client house was unlinked,
                // after both saves have run.
                Helper.UpdateClientHousingStatus(clientHouses.Select(ch => ch.ClientID).ToList(), UnitOfWork, authentication);

                WVResult.ObjectID = serviceID;
                // Success is set only on this path; any exception leaves the result at its
                // starting state plus the error messages.
                WVResult.ValidationResultCode = ValidationResultCode.Success;
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref WVResult, ex);
            }
            return WVResult;
        }

        // private utility method to handle query filters
        private IQueryable<HIFIS_HousePlacements> applyFilters(IQueryable<HIFIS_HousePlacements> query, HousingRetentionFilter filter)
        {
            // A null filter leaves the query unchanged.
            if (filter == null)
                return query;
            // A client matches either as the primary client or through any row in the placement's
            // client join table.
            if (!filter.ClientIDs.IsEmptyOrNull())
                query = query.Where(p => filter.ClientIDs.Contains(p.PrimaryClientID) || p.HIFIS_Clients_HousePlacements.Any(chp => filter.ClientIDs.Contains(chp.ClientID)));
            // Active means that neither the placement-ended flag nor the follow-up-complete flag
            // is "Y". For example, ended "N" with follow-up complete "Y" counts as inactive.
            if (filter.IsActive.HasValue)
                query = query.Where(p => filter.IsActive.Value
                    ? (p.PlacementEndedYN == "N" && p.FollowUpCompleteYN == "N")
                    : (p.PlacementEndedYN == "Y" || p.FollowUpCompleteYN == "Y"));
            if (filter.OrganizationID.HasValue)
            {
                // The OrganizationID filter keeps placements from organizations whose PrivacyYN is
                // "N", plus those owned by the given organization.
                query = query.Where(c => c.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || c.HIFIS_Services.OrganizationID == filter.OrganizationID);
            }
            if (filter.DaysPast != null)
            {
                // DaysPast 0 means no date limit, from MinValue to MaxValue. DaysPast 30 keeps a
                // DateSearchStarted from 30 days before the current moment up to 23:59:59 today.
                var oldestDate = filter.DaysPast != 0 ? DateTime.Now.Subtract(TimeSpan.FromDays((double)filter.DaysPast)) : DateTime.MinValue;
                var newestDate = filter.DaysPast != 0 ? DateTime.Today + new TimeSpan(23, 59, 59) : DateTime.MaxValue;

                // The bounds are inclusive at both ends.
                query = query.Where(d => d.DateSearchStarted <= newestDate && d.DateSearchStarted >= oldestDate);
            }

            // The query is still unexecuted, so callers can add further conditions before it runs.
            return query;
        }
    }
    
}
