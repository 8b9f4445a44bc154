/*
 * Serves shelter admissions and reservations for the admissions contract by turning each call into
 * one call on AdmissionsBusinessRules or ReservationBusinessRules, built fresh on the inherited
 * UnitOfWork. Where one operation covers both kinds of stay, a flag decides which rules class
 * handles it, and the other class is not used for that call. The flag is isReservation,
 * isReservationList or the stay's own IsReservation. The service holds no fields, so the only
 * thing calls share is the base unit of work. Results and validation outcomes come back unchanged
 * from the rules classes, and no exceptions are caught here.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.ENUMS;
using HIFIS.VERSION;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class AdmissionsService : BaseService, IAdmissionsService
    {
        #region Get

        /// <summary>
        /// Returns true/false if the client is already booked into another shelter
        /// </summary>
        /// <param name="clientId">Client ID number</param>
        /// <param name="orgId">Organization ID number</param>
        /// <param name="authentication">Credentials used to access the server</param>
        /// <returns>true/false if the client has a booking in another shelter</returns>
        public bool IsClientBookedIn(int clientId, int orgId, Authentication authentication)
        {

            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            return br.IsClientBookedIn(clientId, orgId);
        }

        public bool IsExpectedBookOutDateMandatory(int orgID, Authentication authentication)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            return br.IsExpectedBookOutDateMandatory(orgID);
        }

        /// <summary>
        /// isReservation defaults to false when omitted. The flag, bed id and room id are handed
        /// unchanged to the admissions rules, which decide how the flag changes the check.
        /// </summary>
        public bool IsBedBooked(int bedId, int roomId, Authentication authentication, bool isReservation = false)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            return br.IsBedBooked(bedId, roomId, isReservation);
        }

        public bool IsClientReservedOnRequestedDate(int clientId, int orgId, DateTime requestedDate, Authentication authentication)
        {
            // This check is answered by ReservationBusinessRules, not by the admissions rules used
            // for the neighbouring checks.
            ReservationBusinessRules br = new ReservationBusinessRules(UnitOfWork);
            return br.IsClientReservedOnRequestedDate(clientId, orgId, requestedDate);
        }


        public Stay GetStay(int stayID, bool isReservation, Authentication authentication)
        {
            Stay stay;

            // isReservation picks the rules class. The same stayID value is handed to the
            // reservation reader when it is true and to the admission reader when it is false.
            if (isReservation)
            {
                ReservationBusinessRules br = new ReservationBusinessRules(UnitOfWork);
                stay = br.GetReservation(stayID, authentication);
            }
            else
            {
                AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
                stay = br.GetStay(stayID, authentication);
            }

            return stay;
        }

        public List<StayPeriodInfo> GetStayPeriodInfoForClient(int ClientID, Authentication authentication)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            return br.GetStayPeriodInfoForClient(ClientID, authentication);
        }

        /// <summary>
        /// Returns the rules' long result directly rather than a Stay; GetLatestStayInfoByClientID
        /// below is the variant that yields a Stay object.
        /// </summary>
        public long GetLatestStayByClientID(int clientId, Authentication authentication, bool isActive)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            return br.GetLatestStayByClientID(clientId, authentication, isActive);
        }

        public Stay GetLatestStayInfoByClientID(int clientId, Authentication authentication)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            return br.GetLatestStayInfoByClientID(clientId, authentication);
        }

        /// <summary>
        /// The requested date is forwarded with the client id, so the reservation returned is the
        /// one the reservation rules match to that date.
        /// </summary>
        public Reservation GetReservationInfoByClientIDonRequestedDate(int clientId, DateTime requestedDate, Authentication authentication)
        {
            ReservationBusinessRules br = new ReservationBusinessRules(UnitOfWork);
            return br.GetReservationInfoByClientIDonRequestedDate(clientId, requestedDate, authentication);
        }

        public List<OrganizationRooms> GetOrganizationsRoomsListMeta(Authentication authentication)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            return br.GetOrganizationsRoomsListMeta(authentication);
        }

        #region GetAvailableBeds
        /// <summary>
        /// returns a list of available beds for all facilities and relevant
        /// rooms using the logged in organization from the token
        /// </summary>
        /// <param name="authentication">Credentials used to access the server</param>
        public List<ListItem> GetAvailableBedsInfo(Authentication authentication)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            return br.GetAvailableBedsInfo(authentication);
        }
        #endregion

        #region GetDailyDashboard
        /// <summary>
        /// isReservationList chooses between the client's reservations and admissions. Either way
        /// the whole list comes back unpaged, unlike GetClientAdmissionsPagedList below.
        /// </summary>
        public List<Stay> GetClientAdmissions(long clientId, bool isReservationList, Authentication authentication)
        {
            List<Stay> allClientAdmissions;

            if (isReservationList)
            {
                ReservationBusinessRules br = new ReservationBusinessRules(UnitOfWork);
                allClientAdmissions = br.GetClientReservations(clientId, authentication);
            }
            else
            {
                AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
                allClientAdmissions = br.GetClientAdmissions(clientId, authentication);
            }

            return allClientAdmissions;
        }

        public PagedList<Stay> GetClientAdmissionsPagedList(long clientId, int index, int length, string orderProperty, bool orderByDesc, bool isReservationList, BaseFilters filter, Authentication authentication)
        {
            if(isReservationList)
            {
                throw new NotImplementedException();
            }

            // Sorting by orderProperty and orderByDesc, the index and length window, and the
            // filter are all applied inside the admissions rules; this method only forwards them
            // and returns the PagedList as built there.
            PagedList<Stay> allClientAdmissions = new AdmissionsBusinessRules(UnitOfWork).GetClientAdmissionsPagedList(clientId, index, length, orderProperty, orderByDesc, filter, authentication);
            return allClientAdmissions;
        }

        public List<Stay> GetStayBedHistoryConflicts(int stayID, DateTime dateStart, DateTime dateEnd, Authentication authentication)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            // The stay id and the start and end dates go to the admissions rules, which build the
            // list of stays reported as conflicting.
            return br.GetStayBedHistoryConflicts(stayID, dateStart, dateEnd);
        }

        public List<Stay> GetReservationsListForTable(Authentication authentication)
        {
            ReservationBusinessRules br = new ReservationBusinessRules(UnitOfWork);
            // Table and graphical reservation views come from separate rules methods, so the
            // shaping of one view can change without touching the other.
            return br.GetReservationsListForTable(authentication);
        }


        public List<Stay> GetReservationsListForGraphicalView(Authentication authentication)
        {
            ReservationBusinessRules br = new ReservationBusinessRules(UnitOfWork);
            return br.GetReservationsListForGraphicalView(authentication);
        }


        #region GetBookedInList
        /// <summary>
        /// Gets all admissions which are currently booked in.
        /// </summary>
        public List<Stay> GetBookedInListForTable(Authentication authentication)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            // Booked-in lists, like the reservation lists above, have separate table and graphical
            // rules methods; both take only the credentials.
            return br.GetBookedInListForTable(authentication);
        }
        #endregion

        #region GetBookedInListV2
        /// <summary>
        /// Gets all admissions which are currently booked in.
        /// </summary>
        public List<Stay> GetBookedInListForGraphicalView(Authentication authentication)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            return br.GetBookedInListForGraphicalView(authentication);
        }
        #endregion

        #endregion

        #region GetAdmissionsStatistics
        /// <summary>
        /// Get all stays for a shelter with relevant statistical information
        /// </summary>
        public PagedList<AdmissionsStatistics> GetAdmissionsStatistics(Authentication authentication, BaseFilters filter, Pagination pagination)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            // The filter and pagination objects are forwarded as they are; the rules build the
            // paged statistics.
            return br.GetAdmissionsStatistics(authentication, filter, pagination);
        }
        #endregion

        #region GetShelterInformation
        /// <summary>
        /// Returns organzition details for the 'Shelter Information' tab
        /// </summary>
        /// <param name="orgId">Organization ID number</param>
        /// <param name="authentication">Credentials used to access the server</param>
        public ShelterInfo GetShelterInformation(int orgId, Authentication authentication)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            return br.GetShelterInformation(orgId, authentication);
        }
        #endregion

        #endregion

        #region Insert,Update

        public WCFValidationResult Insert(List<Stay> stays, Authentication authentication)
        {
            WCFValidationResult result;

            // The first stay's IsReservation routes the whole list, so every stay in one call goes
            // to the same rules class. The list must be non-empty: FirstOrDefault on an empty list
            // yields null, and reading IsReservation from it throws.
            if (stays.FirstOrDefault().IsReservation)
            {
                ReservationBusinessRules br = new ReservationBusinessRules(UnitOfWork);
                // The reservation insert takes an extra middle argument, passed as null here; the
                // admissions insert has no such argument.
                result = br.Insert(stays, null, authentication);
            }
            else
            {
                AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
                result = br.Insert(stays, authentication);
            }

            return result;
        }

        public WCFValidationResult Update(Stay stay, Authentication authentication)
        {
            WCFValidationResult result;
            // Unlike Insert, routing here uses the single stay's own IsReservation flag.
            if (stay.IsReservation)
            {
                ReservationBusinessRules br = new ReservationBusinessRules(UnitOfWork);
                result = br.Update(stay, authentication);
            }
            else
            {
                AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
                result = br.Update(stay, authentication);
            }

            return result;
        }
        #endregion

        #region Custom
        #region CustomBookOut
        public WCFValidationResult BookOut(Stay stay, Authentication authentication)
        {
            // Book-out, bed change, undo and stay deletion below are served only by the admissions
            // rules; reservations are removed through DeleteReservation instead.
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            return br.BookOut(stay, authentication);
        }
        #endregion

        #region ChangeClientBed
        /// <summary>
        /// Change the bed that a client is currently occupying, the clients original
        /// bed is recorded and marked as unoccupied
        /// </summary>
        /// <param name="stay">Stay that links the client record with the new bed</param>
        /// <param name="authentication">Credentials used to access the server</param>
        public WCFValidationResult ChangeClientBed(Stay stay, Authentication authentication)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            return br.ChangeClientBed(stay, authentication);
        }
        #endregion

        #region UndoLatestBookOut
        /// <summary>
        /// Undos the latest book out made, will not undo any book outs made before the latest one
        /// </summary>
        /// <param name="stayId">The StayID of the stay to be undid</param>
        public WCFValidationResult UndoLatestBookOut(int stayId, Authentication authentication)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            return br.UndoLatestBookOut(stayId, authentication);
        }
        #endregion

        #region DeleteStay
        /// <summary>
        /// Deletes stay with the corresponding stayId
        /// </summary>
        /// <param name="serviceID">The ID of the stay to be deleted</param>
        public WCFValidationResult DeleteStay(int serviceID, Authentication authentication)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            // Forwards to DeleteStayService on the admissions rules, not to a method named
            // DeleteStay.
            return br.DeleteStayService(serviceID, authentication);
        }
        #endregion

        #region DeleteReservation
        /// <summary>
        /// Deletes reservation with the corresponding stayId
        /// </summary>
        /// <param name="stayId">The StayID of the reservation to be deleted</param>
        public WCFValidationResult DeleteReservation(int stayId, Authentication authentication)
        {
            ReservationBusinessRules br = new ReservationBusinessRules(UnitOfWork);
            // Reservation deletion goes to ReservationBusinessRules, keeping it apart from
            // DeleteStay above.
            return br.DeleteReservation(stayId, authentication);
        }
        #endregion


        public List<Accommodation> GetStaysForOrganization(int orgID, Authentication authentication)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            // Returns Accommodation records rather than Stay objects for the given organization.
            return br.GetStaysForOrganization(orgID, authentication);
        }

        public WCFValidationResult BlockBookout(List<int> clientList, short reasonForDischarge, Authentication authentication)
        {
            AdmissionsBusinessRules br = new AdmissionsBusinessRules(UnitOfWork);
            // The whole client list and one discharge reason code go to the rules in a single
            // call, so all listed clients get that same reason and one validation result comes
            // back for the batch.
            return br.BlockBookout(clientList, reasonForDischarge, authentication);
        }

        #endregion
    }
}
