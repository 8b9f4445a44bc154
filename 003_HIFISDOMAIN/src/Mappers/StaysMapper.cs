/*
 * Translates shelter-stay entities (services with their stays, room/bed history, clients and
 * organizations) to and from WCF contracts. The ToWCF overloads build one stay tombstone per
 * service. When filling a StaysClientsAndShelters aggregate, they also add shelter, client, room
 * and bed tombstones, skipping any whose ID is already present, so each appears once even when
 * services share them. The ToEF overloads either build a new service graph from a stay contract,
 * or update the latest stay of an existing service and append a new room/bed history row. Audit
 * and base fields go through BaseTableMapper after the domain fields are set.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    public static class StaysMapper
    {



        /// <summary>
        /// Services are processed in list order into the same aggregate. The reservation list is
        /// only forwarded to the bed mapping.
        /// </summary>
        public static void ToWCF(ref StaysClientsAndShelters contract, List<DATA.EntityDataModel.HIFIS_Services> stayEntities, List<HIFIS_Reservations> reservationEntities, Authentication authentication)
        {

            foreach (DATA.EntityDataModel.HIFIS_Services service in stayEntities)
                ToWCF(ref contract, service, authentication, reservationEntities);
        }

        /// <summary>
        /// A stay tombstone is appended for every call, with no duplicate check. Only the shelter,
        /// client, room and bed entries are deduplicated by ID. The contract's tombstone lists must
        /// already exist, because Add and Any are called on them directly.
        /// </summary>
        public static void ToWCF(ref StaysClientsAndShelters stayContract, DATA.EntityDataModel.HIFIS_Services stayEntity, Authentication authentication, List<HIFIS_Reservations> reservationEntities = null)
        {
            StayTombstone stayTombstone;
            ToWCF(out stayTombstone, stayEntity, authentication);
            stayContract.StayTombstones.Add(stayTombstone);

            //Check that the shelter of the service isn't there then add it if not
            if (!stayContract.ShelterTombstones.Any(s => { return s.ID == stayEntity.OrganizationID; }))
            {
                ShelterTombstone shelterContract;
                DATA.EntityDataModel.HIFIS_Organizations EF_shelter = stayEntity.HIFIS_Organizations;
                ShelterMapper.ToWCF(out shelterContract, EF_shelter, authentication);
                stayContract.ShelterTombstones.Add(shelterContract);
            }

            //Check to see what clients there are
            foreach (var client_service in stayEntity.HIFIS_Client_Services)
            {
                // A client linked to several services is added on first sight only. Later links
                // with the same ClientID are skipped.
                if (!stayContract.ClientTombstones.Any(c => { return (c.ClientID == client_service.ClientID); }))
                {
                    stayContract.ClientTombstones.Add(ClientMapper.ToWCF(client_service.HIFIS_Clients, authentication));
                }
            }

            // Each stay of the service is checked, so a service with two stays can add up to two
            // rooms and two beds if their latest assignments differ.
            foreach (var stay in stayEntity.HIFIS_Stays)
            {
                //Process Rooms

                //Need to get the current room ID
                //closest to max StaysRoomBedsHistoryID
                var most_recent_room_bed = stay.HIFIS_StaysRoomBedsHistory.OrderByDescending(h => h.StaysRoomBedsHistoryID).FirstOrDefault();

                //Only process the most recent, we don't need to display any rooms/beds in which the client is no longer assigned
                if (!stayContract.RoomTombstones.Any(r => { return r.ID == most_recent_room_bed.RoomID; }))
                {
                    RoomTombstone roomContract;
                    ShelterMapper.ToWCF(out roomContract, most_recent_room_bed, authentication);
                    stayContract.RoomTombstones.Add(roomContract);
                }

                // The bed mapping also receives the reservation list, which is null when this
                // overload is called without one.
                if (!stayContract.BedTombstones.Any(r => { return r.ID == most_recent_room_bed.BedID; }))
                {
                    BedTombstone bedContract;
                    ShelterMapper.ToWCF(out bedContract, most_recent_room_bed, authentication, reservationEntities);
                    stayContract.BedTombstones.Add(bedContract);
                }
            }
        }

        /// <summary>
        /// The organization name is reached through the stay's parent service, so that navigation
        /// must be loaded.
        /// </summary>
        public static StayPeriodInfo ToWCF(HIFIS.DATA.EntityDataModel.HIFIS_Stays entity, Authentication authentication)
        {
            return new StayPeriodInfo()
            {
                DateStart = entity.DateStart,
                DateEnd = entity.DateEnd,
                StayID = entity.StayID,
                OrgName = BaseTableMapper.OrgName(entity.HIFIS_Services.HIFIS_Organizations, authentication)
            };
        }

        /// <summary>
        /// Summarizes a service using its latest stay by DateStart and that stay's newest room/bed
        /// row by CreatedDate. The service supplies IDs and book-in and book-out dates. The stay
        /// supplies expected departure, discharge, late pass, wake-up and intoxication.
        /// </summary>
        public static void ToWCF(out StayTombstone contract, DATA.EntityDataModel.HIFIS_Services entity, Authentication authentication)
        {
            contract = new StayTombstone();


            HIFIS_Stays stay;
            LastStayOfService(out stay, entity, authentication);

            DATA.EntityDataModel.HIFIS_StaysRoomBedsHistory recent_room;

            //We know currently the only place an unassigned client can have any services are in shelters,
            //so this will alway be non-null, when we have other types of services, this will have to be
            //refactored
            recent_room = stay.HIFIS_StaysRoomBedsHistory.OrderByDescending(rh => rh.CreatedDate).FirstOrDefault();

            contract.Accommodation.ServiceID = entity.ServiceID;
            // Ordering descending by the boolean PrimaryClientYN == "Y" puts rows flagged "Y"
            // (true) ahead of false ones. The primary client is therefore taken first, and another
            // linked client is used when none is flagged.
            contract.Accommodation.ClientID = entity.HIFIS_Client_Services.OrderByDescending(cs => cs.PrimaryClientYN == "Y").FirstOrDefault().ClientID;
            contract.Accommodation.ServiceProviderID = (int)entity.OrganizationID;
            contract.Accommodation.RoomID = recent_room.RoomID;
            contract.Accommodation.BedID = recent_room.BedID.Value;
            contract.StayDetails.StayID = stay.StayID;
            contract.StayDetails.HistoryID = recent_room.StaysRoomBedsHistoryID;
            contract.StayDetails.DateBookIn = entity.DateStart;
            contract.StayDetails.DateBookOut = entity.DateEnd;
            contract.StayDetails.DateExpectedDeparture = stay.ExpectedDepartureDate;
            contract.StayDetails.ReasonForServiceType = (short)entity.ReasonForServiceTypeID;
            contract.StayDetails.ReasonForServiceName = BaseTableMapper.LanguagePicker(entity.HIFIS_ReasonForServiceTypes.NameE, entity.HIFIS_ReasonForServiceTypes.NameF, authentication);
            contract.StayDetails.ReasonForDischargeType = stay.ReasonForDischargeID;
            // The discharge name is looked up only when a discharge reason ID is set. Otherwise
            // the name is null.
            contract.StayDetails.ReasonForDischargeName = stay.ReasonForDischargeID != null ? BaseTableMapper.LanguagePicker(stay.HIFIS_ReasonForDischargeTypes.NameE, stay.HIFIS_ReasonForDischargeTypes.NameF, authentication) : null;
            contract.StayDetails.ProgramID = entity.HIFIS_Program_ServiceProviders != null? entity.HIFIS_Program_ServiceProviders.ProgramID : (int?) null;
            contract.StayDetails.ProgramID = entity.HIFIS_Program_ServiceProviders != null? entity.HIFIS_Program_ServiceProviders.ProgramID : (int?) null;
            // The null-conditional yields a null ProgramName when the service has no
            // program/provider link.
            contract.StayDetails.ProgramName = entity.HIFIS_Program_ServiceProviders?.HIFIS_Programs.Name;
            contract.StayDetails.LatePassTime = stay.LatePassTime;
            contract.StayDetails.WakeUpTime = stay.WakeUpTime;
            contract.StayDetails.Comments = stay.HIFIS_Services.Comments;
            contract.StayDetails.IsIntoxicated = stay.IntoxicationYN == "Y";
            // A missing referrer becomes 0. The entity-building ToEF maps 0 back to null, so 0
            // means "no referrer" in the contract.
            contract.StayDetails.ReferredFromID = entity.FromReferrerPlaceID ?? default(int);

            // Each linked program/provider ID is appended, so ProgramIDs must be non-null on a new
            // StayTombstone.
            foreach (var program in entity.HIFIS_Services_SP_Programs)
                contract.StayDetails.ProgramIDs.Add(program.ProgramServiceProviderID);

            BaseDataContract baseContract = contract as BaseDataContract;

            BaseTableMapper.ToWCF(baseContract, entity);
        }

        /// <summary>
        /// Sorts the stays by DateStart and takes the last one, so the latest start wins. With no
        /// stays, LastOrDefault gives null. Stays with equal start dates keep collection order, so
        /// the later one in the collection is chosen.
        /// </summary>
        public static void LastStayOfService(out HIFIS_Stays stay, DATA.EntityDataModel.HIFIS_Services service, Authentication authentication)
        {
            stay = (from s in service.HIFIS_Stays
                    orderby s.DateStart
                    select s).LastOrDefault();
        }

        /// <summary>
        /// Produces one tombstone per service in enumeration order. It does not gather shelters,
        /// clients, rooms or beds.
        /// </summary>
        public static void ToWCF(out List<StayTombstone> contracts, IEnumerable<DATA.EntityDataModel.HIFIS_Services> entities, Authentication authentication)
        {
            contracts = new List<StayTombstone>();
            foreach (HIFIS_Services service in entities)
            {
                StayTombstone contract;
                ToWCF(out contract, service, authentication);
                contracts.Add(contract);
            }
        }

        /// <summary>
        /// Builds a new service graph for a booking: the service with ServiceTypeID set to 1, one
        /// stay, one room/bed history row and one client link marked primary. Each program link is
        /// dated from book-in. Nothing is attached to a context here.
        /// </summary>
        public static void ToEF(out DATA.EntityDataModel.HIFIS_Services entity, StayTombstone contract, Authentication authentication)
        {
            entity = new DATA.EntityDataModel.HIFIS_Services();
            entity.OrganizationID = contract.Accommodation.ServiceProviderID;
            entity.ServiceTypeID = 1;
            entity.ReasonForServiceTypeID = contract.StayDetails.ReasonForServiceType;
            entity.DateStart = contract.StayDetails.DateBookIn;
            entity.DateEnd = contract.StayDetails.DateBookOut;
            entity.Comments = contract.StayDetails.Comments;
            // A referrer ID of 0 becomes null, matching the reverse mapping in the tombstone
            // overload.
            entity.FromReferrerPlaceID = contract.StayDetails.ReferredFromID == 0 ? (int?)null : contract.StayDetails.ReferredFromID; ;
            foreach(var programId in contract.StayDetails.ProgramIDs)
                entity.HIFIS_Services_SP_Programs.Add(new HIFIS_Services_SP_Programs { ProgramServiceProviderID = (int)programId, DateStart = contract.StayDetails.DateBookIn });

            HIFIS_Stays entityStay = new HIFIS_Stays
            {
                DateStart = contract.StayDetails.DateBookIn,
                DateEnd = contract.StayDetails.DateBookOut,
                LatePassTime = contract.StayDetails.LatePassTime,
                WakeUpTime = contract.StayDetails.WakeUpTime,
                IntoxicationYN = contract.StayDetails.IsIntoxicated ? "Y" : "N",
                ReasonForDischargeID = contract.StayDetails.ReasonForDischargeType,
            };

            // The history row is linked to the stay through the navigation collection. Its StayID
            // is still copied from the contract by ToEF_room_beds.
            entityStay.HIFIS_StaysRoomBedsHistory.Add(ToEF_room_beds(contract, authentication));
            entity.HIFIS_Stays.Add(entityStay);

            HIFIS_Client_Services client_service = new DATA.EntityDataModel.HIFIS_Client_Services();
            client_service.ClientID = contract.Accommodation.ClientID;
            client_service.PrimaryClientYN = "Y";
            entity.HIFIS_Client_Services.Add(client_service);


            //row version not in contract, so we don't copy it over
            BaseTableMapper.ToEF(entity, contract, authentication);
        }

        /// <summary>
        /// DateStart is DateTime.Now at mapping time, not the book-in date, while DateEnd copies
        /// book-out. For example, a booking entered a day late still starts its room row today.
        /// </summary>
        public static HIFIS.DATA.EntityDataModel.HIFIS_StaysRoomBedsHistory ToEF_room_beds(StayTombstone contract, Authentication authentication)
        {
            var entity = new HIFIS_StaysRoomBedsHistory();
            entity.StayID = contract.StayDetails.StayID;
            entity.RoomID = contract.Accommodation.RoomID;
            entity.BedID = contract.Accommodation.BedID;
            entity.DateStart = DateTime.Now;
            entity.DateEnd = contract.StayDetails.DateBookOut;
            //row version not in contract, so we don't copy it over
            BaseTableMapper.ToEF(entity, contract, authentication);
            return entity;
        }

        /// <summary>
        /// Works like ToEF_room_beds but takes the stay ID explicitly and leaves DateEnd unset. The
        /// accommodation overload below uses it to append to the latest stay.
        /// </summary>
        public static HIFIS.DATA.EntityDataModel.HIFIS_StaysRoomBedsHistory ToEF_room_beds_Accom(Accommodation contract, long stayID, Authentication authentication)
        {
            var entity = new HIFIS_StaysRoomBedsHistory();
            entity.StayID = stayID;
            entity.RoomID = contract.RoomID;
            entity.BedID = contract.BedID;
            entity.DateStart = DateTime.Now;
            //row version not in contract, so we don't copy it over
            BaseTableMapper.ToEF(entity, contract, authentication);
            return entity;
        }

        /// <summary>
        /// Updates an existing stay in place and returns the same instance. The parent service
        /// navigation must be loaded, because the referred-to place is written there, with 0 stored
        /// as null. Every call appends a new history row rather than editing the current one, so
        /// repeated saves add rows even when room and bed are unchanged.
        /// </summary>
        public static HIFIS.DATA.EntityDataModel.HIFIS_Stays ToEF(HIFIS.DATA.EntityDataModel.HIFIS_Stays EF, StayTombstone contract, Authentication authentication)
        {
            EF.DateStart = contract.StayDetails.DateBookIn;
            EF.DateEnd = contract.StayDetails.DateBookOut;
            EF.LatePassTime = contract.StayDetails.LatePassTime;
            EF.WakeUpTime = contract.StayDetails.WakeUpTime;
            EF.IntoxicationYN = contract.StayDetails.IsIntoxicated ? "Y" : "N";
            EF.ReasonForDischargeID = contract.StayDetails.ReasonForDischargeType;
            EF.HIFIS_Services.ToReferrerPlaceID = (contract.StayDetails.ReferredToID == 0) ? (int?)null : contract.StayDetails.ReferredToID;
            EF.ExpectedDepartureDate = contract.StayDetails.DateExpectedDeparture;
            EF.HIFIS_StaysRoomBedsHistory.Add(ToEF_room_beds(contract, authentication));


            //row version not in contract, so we don't copy it over
            BaseTableMapper.ToEF(EF, contract, authentication);
            return EF;
        }

        /// <summary>
        /// Takes the last stay in collection order with Last(), not ordered by DateStart. Last()
        /// throws InvalidOperationException if the service has no stays. Only end date, late pass
        /// and wake-up time change, and the base fields are copied onto the service, not the stay.
        /// </summary>
        public static void ToEF1(ref DATA.EntityDataModel.HIFIS_Services entity, StayTombstone contract, Authentication authentication)
        {
            //There is only 1 stay for each accomodation record, so grab use it
            HIFIS.DATA.EntityDataModel.HIFIS_Stays entityStay = entity.HIFIS_Stays.Last();

            entityStay.DateEnd = contract.StayDetails.DateBookOut;
            entityStay.LatePassTime = contract.StayDetails.LatePassTime;
            entityStay.WakeUpTime = contract.StayDetails.WakeUpTime;

            //row version not in contract, so we don't copy it over
            BaseTableMapper.ToEF(entity, contract, authentication);
        }

        /// <summary>
        /// Appends a new room/bed row to the latest stay by DateStart and keeps earlier rows, so
        /// the assignment history grows. The service must have at least one stay, because
        /// LastStayOfService returns null otherwise.
        /// </summary>
        public static void ToEF(ref DATA.EntityDataModel.HIFIS_Services entity, Accommodation contract, Authentication authentication)
        {
            HIFIS.DATA.EntityDataModel.HIFIS_Stays entityStay;
            LastStayOfService(out entityStay, entity, authentication);
            entityStay.HIFIS_StaysRoomBedsHistory.Add(ToEF_room_beds_Accom(contract, entityStay.StayID, authentication));

            BaseTableMapper.ToEF(entity, contract, authentication);
        }

        /// <summary>
        /// Wraps separate accommodation and details objects into one tombstone. LastUpdatedBy and
        /// the row version come from the accommodation, then the full-contract overload builds the
        /// new service graph.
        /// </summary>
        public static void ToEF(out DATA.EntityDataModel.HIFIS_Services entity, Accommodation accomodation, StayDetails stayDetails, Authentication authentication)
        {
            StayTombstone contract = new StayTombstone();
            contract.Accommodation = accomodation;
            contract.StayDetails = stayDetails;

            contract.LastUpdatedBy = accomodation.LastUpdatedBy;
            contract.HifisRowVersion = accomodation.HifisRowVersion;
            ToEF(out entity, contract, authentication);
        }

        /// <summary>
        /// Creates a successor history row that keeps the stay ID and original start date and sets
        /// CreatedDate to now. Room and bed are not copied here. Base fields are carried over by
        /// round-tripping the current row through a fresh BaseDataContract.
        /// </summary>
        public static HIFIS_StaysRoomBedsHistory ToEF(HIFIS_StaysRoomBedsHistory currentHistory, Authentication authentication)
        {
            HIFIS_StaysRoomBedsHistory newHistory = new HIFIS_StaysRoomBedsHistory
            {
                //Keep these the same
                StayID = currentHistory.StayID,
                DateStart = currentHistory.DateStart,

                //this one is new
                CreatedDate = DateTime.Now,
               
            };
            BaseTableMapper.ToEF(newHistory, BaseTableMapper.ToWCF(new BaseDataContract(), currentHistory), authentication);
            return newHistory;
        }
    }
}
