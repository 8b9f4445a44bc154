using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// A collection of methods for manipulating the digital contacts
    /// contained within the EFDigitalContact table in the database
    /// </summary>
    [ServiceContract]
    public interface IDigitalContactsService
    {
        /// <summary>
        /// Get a list of digital contact objects which correspond to a certain client.
        /// </summary>
        /// <param name="clientID">The ID of the client whose digital contacts you are interested in retrieving. </param>
        /// <param name="authentication">Credentials of the user doing the operation.</param>
        /// <returns>A list of the client's digital contact objects.</returns>
        [OperationContract]
        List<DigitalContact> GetClientDigitalContactsList(int clientID, Authentication authentication);

        /// <summary>
        /// Get a list of digital contact objects which correspond to a certain person.
        /// </summary>
        /// <param name="peopleID">The ID of the person whose digital contacts you are interested in retrieving. </param>
        /// <param name="authentication">Credentials of the user doing the operation.</param>
        /// <returns>A list of the person's digital contact objects.</returns>
        [OperationContract]
        List<DigitalContact> GetPeopleDigitalContactsList(int peopleID, Authentication authentication);

        /// <summary>
        /// Retrieve a digital contact with a certain ID.
        /// </summary>
        /// <param name="digitalContactID">The unique ID for the digital contact you intend to retrieve.</param>
        /// <param name="authentication">Credentials of the user doing the operation.</param>
        /// <returns>The digital contact object. </returns>
        [OperationContract]
        DigitalContact SelectDigitalContact(int digitalContactID, Authentication authentication);

        /// <summary>
        /// Insert a digital contact into the database.
        /// </summary>
        /// <param name="wcf">The digital contact object to be inserted.</param>
        /// <param name="authentication">Credentials of the user doing the operation.</param>
        /// <returns>A validation result indicating/explaining insertion success or failure</returns>
        [OperationContract]
        WCFValidationResult InsertDigitalContact(DigitalContact wcf, Authentication authentication);

        /// <summary>
        /// Update a digital contact in the database.
        /// </summary>
        /// <param name="wcf">The digital contact object to be updated.</param>
        /// <param name="authentication">Credentials of the user doing the operation.</param>
        /// <returns>A validation result indicating/explaining the updating success or failure.</returns>
        [OperationContract]
        WCFValidationResult UpdateDigitalContact(DigitalContact wcf, Authentication authentication);

        /// <summary>
        /// Delete a specified digital contact in the database.
        /// </summary>
        /// <param name="digitalContactID">The ID of the digital contact to be deleted.</param>
        /// <param name="authentication">Credentials of the user doing the operation.</param>
        [OperationContract]
        WCFValidationResult DeleteDigitalContact(int digitalContactID, Authentication authentication);
    }
}
