/*
 * Declares the WCF contract for client identification documents and their attachments: per-client
 * list, single fetch, insert, single and bulk update, removal of a document or of one attachment,
 * and attachment download. Every operation takes Authentication as its last argument.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IIdentificationService
    {

        [OperationContract]
        IdentificationAttachment Download(int ID, Authentication authentication);

        [OperationContract]
        WCFValidationResult Insert(Identification wcf, Authentication authentication);

        /// <summary>
        /// GetList returns an IdentificationList wrapper, the same type UpdateList accepts back,
        /// while Get and Update work on one Identification.
        /// </summary>
        [OperationContract]
        IdentificationList GetList(int clientID, Authentication authentication);

        [OperationContract]
        Identification Get(int clientIdentificationID, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateList(IdentificationList identificationDocs, Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(Identification identificationDoc, Authentication authentication);

        [OperationContract]
        WCFValidationResult Remove(int identificationDocID, Authentication authentication);

        /// <summary>
        /// Attachments are removed by clientIdentificationAttachmentID, a separate key from the
        /// document ID that Remove takes.
        /// </summary>
        [OperationContract]
        WCFValidationResult RemoveAttachment(int clientIdentificationAttachmentID, Authentication authentication);
    }
}
