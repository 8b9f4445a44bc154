/*
 * Declares the WCF operations for shelter admissions. They check bookings, reservations and beds,
 * and read stays and reservations as lists, pages and views. Writes admit, update, book out, move
 * beds, undo or delete. Stays and reservations share the Stay type, and several reads take a flag
 * that chooses between them. Every operation takes an Authentication, and writes answer with a
 * WCFValidationResult rather than data.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Web;
using System.ServiceModel.Web;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IAdmissionsService
    {
        /// <summary>
        /// Checks if  the specified client has an approved booking
        /// </summary>
        /// <param name="clientId">client to check for booking status</param>
        /// <param name="orgId">The org to check if this client has an approved booking</param>
        [OperationContract]
        bool IsClientBookedIn(int clientId,int orgId, Authentication authentication);
        /// <summary>
        /// Checks if the specified client has an approved reservation
        /// </summary>
        /// <param name="clientId">client to check for reservation</param>
        /// <param name="orgId">org to check for reservation against</param>
        /// <param name="requestedDate">date to check for reservation</param>
        [OperationContract]
        bool IsClientReservedOnRequestedDate(int clientId, int orgId, DateTime requestedDate, Authentication authentication);

        [OperationContract]
        bool IsExpectedBookOutDateMandatory(int orgID, Authentication authentication);
        /// <summary>
        /// The false default for isReservation exists only for C# callers compiled against this
        /// interface. The WCF message carries no default, so proxy clients must send the flag
        /// themselves.
        /// </summary>
        [OperationContract]
        bool IsBedBooked(int bedId, int roomId, Authentication authentication, bool isReservation = false);

        [OperationContract]
        Stay GetStay(int stayID, bool isReservation, Authentication authentication);

        [OperationContract]
        List<StayPeriodInfo> GetStayPeriodInfoForClient(int ClientID, Authentication authentication); 
            
        /// <summary>
        /// Returns a long while GetStay takes an int id, so passing the result on needs a narrowing
        /// cast. Here isActive comes after the Authentication.
        /// </summary>
        [OperationContract]
        long GetLatestStayByClientID(int clientId, Authentication authentication, bool isActive);

        [OperationContract]
        Stay GetLatestStayInfoByClientID(int clientId, Authentication authentication);

        [OperationContract]
        List<OrganizationRooms> GetOrganizationsRoomsListMeta(Authentication authentication);
        
        [OperationContract]
        List<ListItem> GetAvailableBedsInfo(
            Authentication authentication);

        /// <summary>
        /// Takes a long client id, while the booking checks take an int. isReservationList chooses
        /// between the reservation list and the stay list.
        /// </summary>
        [OperationContract]
        List<Stay> GetClientAdmissions(
            long clientId,
            bool isReservationList,
            Authentication authentication);

        /// <summary>
        /// Paging and sort order travel as plain values: index and length pick the slice,
        /// orderProperty is a string and orderByDesc sets the direction.
        /// </summary>
        [OperationContract]
        PagedList<Stay> GetClientAdmissionsPagedList(
            long clientId,
            int index,
            int length,
            string orderProperty,
            bool orderByDesc,
            bool isReservationList,
            BaseFilters filter,
            Authentication authentication);


        /// <summary>
        /// Takes a stay and a proposed date range, and lists the stays whose bed history conflicts
        /// with it.
        /// </summary>
        [OperationContract]
        List<Stay> GetStayBedHistoryConflicts(
            int stayID,
            DateTime dateStart,
            DateTime dateEnd,
            Authentication authentication);

        /// <summary>
        /// Reservations and booked-in stays each have two reads with no other parameters: one for a
        /// table and one for a graphical view.
        /// </summary>
        [OperationContract]
        List<Stay> GetReservationsListForTable(
            Authentication authentication);

        [OperationContract]
        List<Stay> GetReservationsListForGraphicalView(
            Authentication authentication);

        [OperationContract]
        List<Stay> GetBookedInListForTable(
            Authentication authentication);

        [OperationContract]
        List<Stay> GetBookedInListForGraphicalView(
            Authentication authentication);
        
        /// <summary>
        /// Here Authentication comes first and paging uses a Pagination object, unlike the index
        /// and length of GetClientAdmissionsPagedList.
        /// </summary>
        [OperationContract]
        PagedList<AdmissionsStatistics> GetAdmissionsStatistics(
            Authentication authentication,
            BaseFilters filter,
            Pagination pagination);

        [OperationContract]
        ShelterInfo GetShelterInformation(
            int orgId,
            Authentication authentication);

        [OperationContract]
        Reservation GetReservationInfoByClientIDonRequestedDate(
            int clientId,
            DateTime requestedDate,
            Authentication authentication);

        /// <summary>
        /// Takes a list of stays and answers with one WCFValidationResult for the whole batch.
        /// </summary>
        [OperationContract]
        WCFValidationResult Insert(
            List<Stay> stays,
            Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(
            Stay stay,
            Authentication authentication);

        [OperationContract]
        WCFValidationResult BookOut(
            Stay stay,
            Authentication authentication);

        [OperationContract]
        WCFValidationResult ChangeClientBed(
            Stay stay,
            Authentication authentication);

        [OperationContract]
        WCFValidationResult UndoLatestBookOut(
            int stayId,
            Authentication authentication);

        /// <summary>
        /// The id here is named serviceID, while DeleteReservation and UndoLatestBookOut take a
        /// stayId.
        /// </summary>
        [OperationContract]
        WCFValidationResult DeleteStay(
            int serviceID,
            Authentication authentication);

        [OperationContract]
        WCFValidationResult DeleteReservation(
            int stayId,
            Authentication authentication);

        [OperationContract]
        List<Accommodation> GetStaysForOrganization(
            int orgID,
            Authentication authentication);

        /// <summary>
        /// Applies one reasonForDischarge to every client in the list and returns a single
        /// WCFValidationResult.
        /// </summary>
        [OperationContract]
        WCFValidationResult BlockBookout(
            List<int> clientList, 
            short reasonForDischarge,
            Authentication authentication);
    }
}
