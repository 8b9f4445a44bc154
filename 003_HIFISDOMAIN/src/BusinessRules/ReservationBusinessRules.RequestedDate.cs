/*
 * Answers whether and how a client is booked on one calendar day. Both internal methods start from
 * the private query of open, not cancelled reservations starting that day on a service the client
 * belongs to, then narrow it by organization. One only tests for any match, the other takes the
 * latest at the current organization and maps it, with its open room and bed, into a Reservation.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class ReservationBusinessRules : ServiceBusinessRules
    {
        /// <summary>
        /// Returns true if the client holds an open (not ended, not cancelled) reservation at the organization on the requested date.
        /// </summary>
        internal bool IsClientReservedOnRequestedDate(int clientId, int orgId, DateTime requestedDate)
        {
            return GetReservationsOnRequestedDate(clientId, requestedDate)
                .Any(r => r.HIFIS_Services.OrganizationID == orgId);
        }

        /// <summary>
        /// Returns the client's open reservation at the current organization on the requested date (with its room and bed), null if there is none.
        /// </summary>
        internal Reservation GetReservationInfoByClientIDonRequestedDate(int clientId, DateTime requestedDate, Authentication authentication)
        {
            // If several match, the one starting latest that day wins; the result is null when the
            // client has none at the current organization.
            HIFIS_Reservations reservation = GetReservationsOnRequestedDate(clientId, requestedDate)
                .Where(r => r.HIFIS_Services.OrganizationID == authentication.CurrentOrgID)
                .OrderByDescending(r => r.DateStart)
                .FirstOrDefault();
            if (reservation == null)
                return null;

            // The open room and bed entry with the latest start; if none is open, RoomID and BedID
            // stay null.
            HIFIS_StaysRoomBedsHistory roomBed = reservation.HIFIS_StaysRoomBedsHistory
                .OrderByDescending(rb => rb.DateStart)
                .FirstOrDefault(rb => rb.DateEnd == null);
            // PrimaryClientID is the client asked about, who may be any client on the service; a
            // missing status becomes 0.
            return new Reservation
            {
                ReservationID = (int)reservation.ReservationID,
                PrimaryClientID = clientId,
                ServiceID = reservation.ServiceID,
                DateOfReservation = reservation.DateStart,
                OrganizationID = reservation.HIFIS_Services.OrganizationID,
                OrganizationName = BaseTableMapper.OrgName(reservation.HIFIS_Services.HIFIS_Organizations, authentication),
                StatusTypeID = reservation.ReservationStatusID ?? 0,
                RoomID = roomBed?.RoomID,
                BedID = roomBed?.BedID
            };
        }

        private IQueryable<HIFIS_Reservations> GetReservationsOnRequestedDate(int clientId, DateTime requestedDate)
        {
            DateTime dayStart = requestedDate.Date;
            // Half-open window from midnight to the next midnight: a requested time of 15:30 still
            // matches reservations starting at 08:00 or 23:59 that day, but not one at midnight of
            // the next day.
            DateTime dayEnd = dayStart.AddDays(1);
            short canceled = (short)ReservationStatusTypes.Canceled;
            // The query is returned unexecuted, so the callers' organization filter and ordering
            // are composed into it. The null test keeps reservations with no status alongside
            // every status other than Canceled.
            return drReservations.Get(r => r.DateEnd == null
                && r.DateStart >= dayStart && r.DateStart < dayEnd
                && (r.ReservationStatusID == null || r.ReservationStatusID != canceled)
                && r.HIFIS_Services.HIFIS_Client_Services.Any(c => c.ClientID == clientId));
        }
    }
}
