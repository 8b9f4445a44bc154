/*
 * Builds the two reservation lists for the current organization, returned as Stay items.
 * GetOpenReservations holds the filter both lists share and returns a query. Each public method
 * orders that query and projects it with the expression from ToReservationListItem. Because Select
 * gets an expression tree, the projection stays part of the query, and everything runs when ToList
 * is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class ReservationBusinessRules : ServiceBusinessRules
    {
        /// <summary>
        /// Returns the open (not ended, not cancelled) reservations at the current organization, latest first.
        /// </summary>
        internal List<Stay> GetReservationsListForTable(Authentication authentication)
        {
            // Ordered by DateStart, newest first, with no paging. The result is an empty list when
            // no reservation passes the shared filter.
            return GetOpenReservations(authentication)
                .OrderByDescending(r => r.DateStart)
                .Select(ToReservationListItem(authentication))
                .ToList();
        }

        /// <summary>
        /// Returns the open reservations at the current organization that hold a bed from today on, room by room, for the graphical view of the beds.
        /// </summary>
        internal List<Stay> GetReservationsListForGraphicalView(Authentication authentication)
        {
            // Today is read once into a local, so the query compares against one fixed midnight
            // value. For example, a reservation starting today at 09:00 is kept, and one that
            // started yesterday is dropped.
            DateTime today = DateTime.Today;
            // Keeps only reservations with a room-bed row that has no DateEnd, which is the bed it
            // holds now. The sort uses such a row's room name, then its bed name, then the start
            // date, so reservations on the same bed come in date order.
            return GetOpenReservations(authentication)
                .Where(r => r.DateStart >= today && r.HIFIS_StaysRoomBedsHistory.Any(rb => rb.DateEnd == null))
                .OrderBy(r => r.HIFIS_StaysRoomBedsHistory.Where(rb => rb.DateEnd == null).FirstOrDefault().HIFIS_Rooms.RoomName)
                .ThenBy(r => r.HIFIS_StaysRoomBedsHistory.Where(rb => rb.DateEnd == null).FirstOrDefault().HIFIS_Beds.BedName)
                .ThenBy(r => r.DateStart)
                .Select(ToReservationListItem(authentication))
                .ToList();
        }

        /// <summary>
        /// A reservation passes when its service belongs to the current organization, it has no
        /// DateEnd, its status is null or anything but Canceled, and it has at least one room-bed
        /// history row. Users with the ClientSearch_Hidden right see every client; other users see
        /// only reservations whose primary client (PrimaryClientYN "Y") has IsStealthYN equal to
        /// "N".
        /// </summary>
        private IQueryable<HIFIS_Reservations> GetOpenReservations(Authentication authentication)
        {
            short canceled = (short)ReservationStatusTypes.Canceled;
            // The right is checked once, outside the query, so the query only receives a constant
            // bool.
            bool canSeeStealth = Helper.HasRight(authentication.CurrentOrgID, (int)UserRights.ClientSearch_Hidden, authentication);
            return drReservations.Get(r => r.HIFIS_Services.OrganizationID == authentication.CurrentOrgID
                && r.DateEnd == null
                && (r.ReservationStatusID == null || r.ReservationStatusID != canceled)
                && r.HIFIS_StaysRoomBedsHistory.Count != 0
                && (canSeeStealth || r.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().HIFIS_Clients.IsStealthYN == "N"));
        }

        /// <summary>
        /// Room and bed come from the history row with the latest DateStart, not from the open row
        /// the graphical view sorts on. The primary client is the client-service row marked
        /// PrimaryClientYN "Y".
        /// </summary>
        private System.Linq.Expressions.Expression<Func<HIFIS_Reservations, Stay>> ToReservationListItem(Authentication authentication)
        {
            // Only the exact culture "en-CA" gets the English NameE; any other culture gets NameF.
            bool isEnglish = HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA";
            return res => new Stay
            {
                StayID = res.ReservationID,
                ServiceID = res.ServiceID,
                IsReservation = true,
                ReservationStatusTypeID = res.ReservationStatusID,
                OrganizationID = res.HIFIS_Services.OrganizationID,
                OrganizationName = res.HIFIS_Services.HIFIS_Organizations.Name,
                PrimaryClientID = res.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().ClientID,
                PrimaryClientInfo = new ClientReadOnlyVitals
                {
                    ClientID = res.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().ClientID,
                    FirstName = res.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().HIFIS_Clients.HIFIS_People.FirstName,
                    LastName = res.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().HIFIS_Clients.HIFIS_People.LastName,
                    isStealthYN = res.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().HIFIS_Clients.IsStealthYN,
                },
                DateStart = res.DateStart,
                DateEnd = res.DateEnd,
                ExpectedBookOutDate = res.ExpectedDepartureDate,
                ReasonForServiceTypeID = res.HIFIS_Services.ReasonForServiceTypeID,
                ReasonForServiceName = isEnglish ? res.HIFIS_Services.HIFIS_ReasonForServiceTypes.NameE : res.HIFIS_Services.HIFIS_ReasonForServiceTypes.NameF,
                RoomID = res.HIFIS_StaysRoomBedsHistory.OrderByDescending(d => d.DateStart).FirstOrDefault().RoomID,
                RoomName = res.HIFIS_StaysRoomBedsHistory.OrderByDescending(d => d.DateStart).FirstOrDefault().HIFIS_Rooms.RoomName,
                BedID = res.HIFIS_StaysRoomBedsHistory.OrderByDescending(d => d.DateStart).FirstOrDefault().BedID,
                BedName = res.HIFIS_StaysRoomBedsHistory.OrderByDescending(d => d.DateStart).FirstOrDefault().HIFIS_Beds.BedName
            };
        }
    }
}
