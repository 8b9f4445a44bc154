using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;


namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// Get, Insert, Update and Remove reuse names found in other services. WCF allows this because
    /// each interface is its own contract, but two overloads inside this interface would need
    /// distinct OperationContract names. The parameter name referneceID is part of the message
    /// contract as spelled, so renaming it breaks clients.
    /// </summary>
    [ServiceContract]
    public interface IDocumentsService
    {
        /// <summary>
        /// Returns every document for the client as Document objects. The GetListOfDocumentsFor
        /// methods return DocumentsDisplay instead and narrow the results by document type.
        /// </summary>
        [OperationContract]
        List<Document> GetList(int clientID, Authentication authentication);

        /// <summary>
        /// Get a document object by Document ID
        /// </summary>
        [OperationContract]
        Document Get(int documentID, Authentication authentication);

        /// <summary>
        /// Get a list of documents associated with a client ID.
        /// Also sorted by document type ID.
        /// </summary>
        [OperationContract]
        List<DocumentsDisplay> GetListOfDocumentsForTypeAndID(short documentTypeID, int clientID, Authentication authentication);

        /// <summary>
        /// Get a list of documents associated with a client ID, and to an admission or incident.
        /// Also sorted by document type ID.
        /// </summary>
        [OperationContract]
        List<DocumentsDisplay> GetListOfDocumentsForTypeIDAndReferenceID(short documentTypeID, int clientID, int referneceID, Authentication authentication);

        /// <summary>
        /// Download a single document
        /// </summary>
        /// <param name="documentID">Document ID</param>
        /// <param name="authentication">For authorization</param>
        /// <returns>File containing the document</returns>
        [OperationContract]
        File Download(int documentID, Authentication authentication);

        /// <summary>
        /// Inserts a document into HIFIS.
        /// </summary>
        [OperationContract]
        WCFValidationResult Insert(Document wcf, Authentication authentication);

        /// <summary>
        /// Updates a document in HIFIS.
        /// </summary>
        [OperationContract]
        WCFValidationResult Update(Document wcf, Authentication authentication);

        /// <summary>
        /// Removes a document from the HIFIS database.
        /// </summary>
        [OperationContract]
        WCFValidationResult Remove(int documentID, Authentication authentication);

        /// <summary>
        /// Retrieves the default photo of a client.
        /// </summary>
        /// <param name="pClientID">The client ID to check.</param>
        /// <returns>The identification attachment holding the default photo, if found.</returns>
        [OperationContract]
        IdentificationAttachment
            GetDefaultPhotoOfClient(int pClientID, Authentication authentication);

        /// <summary>
        /// Retrieves the default photo of a person.
        /// </summary>
        /// <param name="PersonID">The person ID to check.</param>
        /// <returns>The identification attachment holding the default photo, if found.</returns>
        [OperationContract]
        IdentificationAttachment
            GetDefaultPhotoOfPeople(int PersonID, Authentication authentication);

        /// <summary>
        /// Inserts a document contatining an identification into HIFIS.
        /// </summary>
        /// <param name="pWCF">The identification document to be inserted.</param>
        /// <param name="authentication">Credentials of the user that is inserting the document.</param>
        [OperationContract]
        WCFValidationResult InsertIdentification(IdentificationAttachment pWCF, Authentication authentication);
    }
}
