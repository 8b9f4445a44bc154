using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// The reservation WCF service contract
    /// </summary>
    [ServiceContract]
    public interface IReservationService
    {
        /// <summary>
        /// Gets the reservation specified by the reservation identifier.
        /// </summary>
        /// <param name="reservationID">the reservationID.</param>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        /// <returns>a completed reservation object</returns>
        [OperationContract]
        Stay Get(int reservationID, Authentication authentication);


        /// <summary>
        /// Gets the reservations specified by the given reservation filters.
        /// </summary>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        /// <param name="filters">the filters describing the limitations on the search.</param>
        /// <returns>a list of reservations.</returns>
        [OperationContract]
        List<Stay> GetList(Authentication authentication, ReservationFilter filters);


        /// <summary>
        /// Inserts the specified WCF.
        /// </summary>
        /// <param name="wcf">The reservation describing the data to be inserted.</param>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        /// <returns>a valid or invalid WCF validation result indicating the insert success status.</returns>
        [OperationContract]
        WCFValidationResult Insert(Stay wcf, Authentication authentication);


        /// <summary>
        /// Updates the specified WCF.
        /// </summary>
        /// <param name="wcf">The reservation describing the data to be updated.</param>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        /// <returns>a valid or invalid WCF validation result indicating the update success status.</returns>
        [OperationContract]
        WCFValidationResult Update(Stay wcf, Authentication authentication);


        /// <summary>
        /// Removes the reservation.
        /// </summary>
        /// <param name="reservationID">The reservation identifier.</param>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        /// <returns>a valid or invalid WCF validation result indicating the delete success status.</returns>
        [OperationContract]
        WCFValidationResult Remove(int reservationID, Authentication authentication);


        /// <summary>
        /// Clones the specified reservation.
        /// </summary>
        /// <param name="reservationID">The reservation identifier.</param>
        /// <param name="numberOfClones">The number of clones.</param>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        /// <returns>a valid or invalid WCF validation result indicating the duplication success status.</returns>
        [OperationContract]
        WCFValidationResult Clone(int reservationID, int numberOfClones,  Authentication authentication);
    }
}
