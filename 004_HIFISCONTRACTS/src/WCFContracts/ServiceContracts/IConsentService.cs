/*
 * Declares WCF operations for consents: a filtered list per client, a single fetch by ID, insert,
 * update, removing a consent's document, and a coordinated-access check, each taking an
 * Authentication argument.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS;
using System.Collections.Generic;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [System.ServiceModel.ServiceContract]
    public interface IConsentService
    {
        [System.ServiceModel.OperationContract]
        List<Consent> GetListConsent(int clientID, ConsentsFilter filters, Authentication authentication);

        [System.ServiceModel.OperationContract]
        Consent GetConsent(int consentID, Authentication authentication);

        [System.ServiceModel.OperationContract]
        WCFValidationResult InsertConsent(Consent consent, Authentication authentication);

        [System.ServiceModel.OperationContract]
        WCFValidationResult UpdateConsent(Consent consent, Authentication authentication);

        /// <summary>
        /// Removal here is keyed by consentID and named for the document. No operation in this
        /// contract deletes a Consent by ID.
        /// </summary>
        [System.ServiceModel.OperationContract]
        WCFValidationResult RemoveConsentDocument(int consentID, Authentication authentication);

        /// <summary>
        /// Takes a whole Consent rather than an ID, unlike GetConsent and RemoveConsentDocument,
        /// and returns only a bool.
        /// </summary>
        [System.ServiceModel.OperationContract]
        bool CheckActiveCoordinatedAccessConsent(Consent consent, Authentication authentication);
    }
}
