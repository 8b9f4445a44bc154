/*
 * Exposes document and client-photo operations by handing each call to business-rules objects
 * built over the inherited UnitOfWork. Most methods pass their arguments unchanged to one
 * DocumentsBusinessRules instance created in the constructor, and any exception reaches the
 * caller. The identification and default-photo methods instead build their own rules object on
 * each call. They catch every exception, pass it with the caller's Authentication to
 * ErrorCollector, and return a preset fallback value.
 */
using System;
using System.Collections.Generic;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class DocumentsService : BaseService, IDocumentsService
    {
        /// <summary>
        /// Created once per service instance and shared by every forwarding method below, so all of
        /// them work through the same UnitOfWork.
        /// </summary>
        private DocumentsBusinessRules br;
        public DocumentsService()
        {
            br = new DocumentsBusinessRules(UnitOfWork);
        }

        public List<Document> GetList(int clientID, Authentication authentication)
        {
            List<Document> output = br.GetList(clientID, authentication);
            return output;
        }

        public List<DocumentsDisplay> GetListOfDocumentsForTypeAndID(short documentTypeID, int clientID, Authentication authentication)
        {
            return br.GetListOfDocumentsForTypeAndID(documentTypeID, clientID, authentication);
        }

        /// <summary>
        /// referneceID is passed through unchanged as the third filter, alongside the document type
        /// and the client.
        /// </summary>
        public List<DocumentsDisplay> GetListOfDocumentsForTypeIDAndReferenceID(short documentTypeID, int clientID, int referneceID, Authentication authentication)
        {
            return br.GetListOfDocumentsForTypeIDAndReferenceID(documentTypeID, clientID, referneceID, authentication);        
        }

        public Document Get(int documentID, Authentication authentication)
        {
            return br.Get(documentID, authentication);
        }

        public File Download(int documentID, Authentication authentication)
        { 
            return br.Download(documentID, authentication);
        }

        public WCFValidationResult Insert(Document wcf, Authentication authentication)
        {            
            return br.Insert(wcf, authentication);
        }

        public WCFValidationResult Update(Document wcf, Authentication authentication)
        {            
            return br.Update(wcf, authentication);
        }

        public WCFValidationResult Remove(int documentID, Authentication authentication)
        {
            return br.Remove(documentID, authentication);
        }

        public WCFValidationResult InsertIdentification(IdentificationAttachment pWCF, Authentication authentication)
        {
            // Preset with false so that, if the insert throws, the caller still receives a result
            // object instead of an exception.
            var validationResult = new WCFValidationResult(false);
            // A separate rules instance is built here instead of reusing br; it is given the same
            // UnitOfWork.
            DocumentsBusinessRules documentsBRInsert = new DocumentsBusinessRules(UnitOfWork);
            try
            {
                validationResult = documentsBRInsert.InsertIdentification(pWCF, authentication);
            }
            catch (Exception e)
            {
                ErrorCollector(e, authentication);
            }
            return validationResult;
        }

        public IdentificationAttachment GetDefaultPhotoOfClient(int pClientID, Authentication authentication)
        {
            int clientID = pClientID;
            // Returned as it is when GetDefaultPhoto throws, so on failure the caller gets a new,
            // empty attachment rather than null or an exception.
            IdentificationAttachment identificationAttachment = new IdentificationAttachment();
            ClientPhotoBusinessRules clientPhotoBusinessRules = new ClientPhotoBusinessRules(UnitOfWork);
            try
            {
                identificationAttachment = clientPhotoBusinessRules.GetDefaultPhoto(clientID, authentication);
            }
            catch (Exception e)
            {
                ErrorCollector(e, authentication);
            }

            return identificationAttachment;
        }

        /// <summary>
        /// Same pattern as GetDefaultPhotoOfClient, but looks the photo up by person ID through
        /// GetDefaultPhotoPeople.
        /// </summary>
        public IdentificationAttachment GetDefaultPhotoOfPeople(int PersonID, Authentication authentication)
        {
            IdentificationAttachment identificationAttachment = new IdentificationAttachment();
            ClientPhotoBusinessRules clientPhotoBusinessRules = new ClientPhotoBusinessRules(UnitOfWork);
            try
            {
                identificationAttachment = clientPhotoBusinessRules.GetDefaultPhotoPeople(PersonID, authentication);
            }
            catch (Exception e)
            {
                ErrorCollector(e, authentication);
            }

            return identificationAttachment;
        }

    }
}
