/*
 * Answers read-only admissions lookups: whether a bed is booked or active, which stays a client
 * has, the client's latest stay, the organization's rooms, and which beds are free to assign. Each
 * method builds its own DataRepository over the shared UnitOfWork. Client, room and free-bed
 * queries are limited to authentication.CurrentOrgID, while IsBedBooked, IsBedActive and GetStay
 * look up by ID alone. Results go back as contract types, either through the mappers or as Stay
 * and ListItem objects built in place.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS;
using Labels = HIFIS.ENUMS.Labels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class AdmissionsBusinessRules : ServiceBusinessRules
    {
        /// <summary>
        /// Method to check if the bed is assigned, returns bool
        /// </summary>
        /// <param name="bedId">BedID</param>
        /// <param name="roomId">RoomID</param>
        /// <param name="isReservation">Check reservations instead of stays</param>
        /// <returns>bool</returns>
        internal bool IsBedBooked(int bedId, int roomId, bool isReservation = false)
        {
            var repo = new DataRepository<HIFIS_StaysRoomBedsHistory>(UnitOfWork);
            IQueryable<HIFIS_StaysRoomBedsHistory> stayRoomBedHistoryList;
            if (!isReservation)
            {
                // A bed counts as booked for a stay when a history row for that room and bed has
                // no DateEnd and is linked to a stay.
                stayRoomBedHistoryList = repo.Get(b => b.BedID == bedId && b.RoomID == roomId && b.DateEnd == null && b.HIFIS_Stays != null);
            }
            else
            {
                // Reservations count only while open and starting today or later, so an open
                // reservation row that started yesterday does not make the bed booked.
                stayRoomBedHistoryList = repo.Get(b => b.BedID == bedId && b.RoomID == roomId && b.DateEnd == null && b.ReservationID != null && b.DateStart >= DateTime.Today);
            }
            // Any single matching row is enough to report the bed as booked.
            return stayRoomBedHistoryList.Count() > 0;
        }

        /// <summary>
        /// Method to check if the bed is still marked as active, returns bool
        /// </summary>
        /// <param name="bedID">BedID</param>
        /// <returns>bool</returns>
        internal bool IsBedActive(int bedID)
        {
            var bedRepo = new DataRepository<HIFIS_Beds>(UnitOfWork);
            var bed = bedRepo.GetByID(bedID);
            // Only the exact flag "Y" counts as active; any other value, including null, gives
            // false.
            bool result = bed.ActiveYN == "Y";
            return result;
        }

        internal Stay GetStay(int stayID, Authentication authentication)
        {
            var repo = new DataRepository<HIFIS_Stays>(UnitOfWork);
            // Loads by primary key with no organization check before mapping.
            HIFIS_Stays stay = repo.GetByID(stayID);

            return AdmissionsMapper.ToWCF_Stay(stay, authentication);
        }

        /// <summary>
        /// Method to return list of stay start and end dates for any stays for given client
        /// </summary>
        /// <param name="ClientID">ClientID</param>
        /// <param name="authentication">Authentication object required to validate service</param>
        /// <returns>List StayPeriodInfo</returns>
        internal List<StayPeriodInfo> GetStayPeriodInfoForClient(int ClientID, Authentication authentication)
        {
            var serviceRepo = new DataRepository<HIFIS_Services>(UnitOfWork);

            // Keeps only services in the current organization that are linked to the client and
            // have at least one stay. ToList runs the query before the mapper is called in memory.
            var stayInfo = serviceRepo.Get(s => s.HIFIS_Client_Services.Any(cs => cs.ClientID == ClientID) && s.OrganizationID == authentication.CurrentOrgID && s.HIFIS_Stays.Count > 0).ToList();

            // Only the first stay of each service is mapped. The Count > 0 filter above means
            // FirstOrDefault finds a stay for every service here.
            return stayInfo.Select(s => StaysMapper.ToWCF(s.HIFIS_Stays.FirstOrDefault(), authentication)).ToList();
        }

        internal long GetLatestStayByClientID(int clientId, Authentication authentication, bool isActive)
        {
            var repo = new DataRepository<HIFIS_Stays>(UnitOfWork);

            IQueryable<Stay> res;
            if (isActive)
            {
                // The client is matched through the first client-service link only. isActive
                // chooses open stays (no DateEnd) or ended ones, newest DateStart first.
                res = repo.Get().Where(st => st.HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().ClientID == clientId && st.DateEnd == null && st.HIFIS_Services.OrganizationID == authentication.CurrentOrgID)
                    .OrderByDescending(st => st.DateStart)
                    .Select(st => new Stay { StayID = st.StayID });
            }
            else
            {
                res = repo.Get().Where(st => st.HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().ClientID == clientId && st.DateEnd != null && st.HIFIS_Services.OrganizationID == authentication.CurrentOrgID)
                   .OrderByDescending(st => st.DateStart)
                   .Select(st => new Stay { StayID = st.StayID });
            }

            // Returns 0 when no stay matches. Count and FirstOrDefault each run their own query.
            return res.Count() > 0 ? res.FirstOrDefault().StayID : 0;
        }

        internal Stay GetLatestStayInfoByClientID(int clientId, Authentication authentication)
        {
            var repo = new DataRepository<HIFIS_Stays>(UnitOfWork);

            // Picks the ended stay with the latest DateStart. Room and bed come from its first
            // history row, and the projection keeps the work in the query.
            var res = repo.Get()
                .Where(s => s.HIFIS_Services.OrganizationID == authentication.CurrentOrgID)
                .Where(s => s.HIFIS_Services.HIFIS_Client_Services.Any(cs => cs.ClientID == clientId))
                .Where(s => s.DateEnd != null) // show only completed latest stays
                .OrderByDescending(s => s.DateStart)
                .Select(s => new { ReasonForService = s.HIFIS_Services.ReasonForServiceTypeID, RoomID = s.HIFIS_StaysRoomBedsHistory.FirstOrDefault().RoomID, BedID = s.HIFIS_StaysRoomBedsHistory.FirstOrDefault().BedID })
                .FirstOrDefault();

            // Gives null when the client has no ended stay in this organization. Only the reason,
            // bed and room are filled in.
            return res == null ? null : new Stay { ReasonForServiceTypeID = res.ReasonForService, BedID = res.BedID, RoomID = res.RoomID };
        }

        internal List<OrganizationRooms> GetOrganizationsRoomsListMeta(Authentication authentication)
        {
            var roomRepo = new DataRepository<HIFIS_Rooms>(UnitOfWork);

            // Sorts by room name in the query, then AsEnumerable moves mapping into memory.
            List<OrganizationRooms> rooms = roomRepo.Get(r => r.OrganizationID == authentication.CurrentOrgID).OrderBy(r => r.RoomName).AsEnumerable()
                .Select(r => AdmissionsMapper.ToWCF_Room(r, authentication)).ToList();

            return rooms;
        }



        public List<ListItem> GetAvailableBedsInfo(Authentication authentication)
        {
            var bedRepo = new DataRepository<HIFIS_Beds>(UnitOfWork);
            var roomRepo = new DataRepository<HIFIS_Rooms>(UnitOfWork);

            var bedHistoryRepo = new DataRepository<HIFIS_StaysRoomBedsHistory>(UnitOfWork);

            // now tests stay rows, and today/tomorrow bound reservation rows (those with no
            // StayID). At 14:00, a stay that began at 08:00 with no DateEnd excludes its bed,
            // while a reservation starting 09:00 tomorrow does not.
            var now = DateTime.Now;
            var today = DateTime.Today;
            var tomorrow = DateTime.Today.AddDays(1);
            // Beds in list of excluded due to current stay or reservation for today
            var bedsExcept = bedHistoryRepo.Get(b => b.HIFIS_Beds.ActiveYN == "Y" && b.HIFIS_Rooms.OrganizationID == authentication.CurrentOrgID
                && ((b.StayID != null && b.DateStart < now && (b.DateEnd == null || b.DateEnd > now))
                || (b.StayID == null && b.DateStart >= today && b.DateStart < tomorrow)))
                .Select(b => b.BedID);
            // bedsExcept is still a query, so Contains becomes a subquery instead of loading the
            // excluded IDs first.
            var availableBeds = bedRepo.Get(b => b.ActiveYN == "Y" && b.HIFIS_Rooms.OrganizationID == authentication.CurrentOrgID && !bedsExcept.Contains(b.BedID))
                .OrderBy(b => b.HIFIS_Rooms.RoomName);
            var assignableBeds = availableBeds.Select(b => new
            {
                RoomID = b.RoomID,
                RoomName = b.HIFIS_Rooms.RoomName,
                OrgID = b.HIFIS_Rooms.OrganizationID,
                b.BedName,
                BedID = b.BedID,
            }).ToList();

            List<ListItem> availableBedList = new List<ListItem>();
            foreach (var bed in assignableBeds)
            {
                var Item = new ListItem();
                // Value packs both IDs as "roomId/bedId", so room 3 and bed 12 give "3/12", and
                // callers must split on the slash.
                Item.Value = bed.RoomID + "/" + bed.BedID;
                // Room and Bed captions come from the Labels resources, followed by the stored
                // names.
                Item.Label = $"{Labels.Labels.Room}: {bed.RoomName} - {Labels.Labels.Bed}: {bed.BedName}";
                availableBedList.Add(Item);

            }
            return availableBedList;
        }
    }
}
