/*
 * Serves client consents through ConsentBusinessRules, which is built fresh over UnitOfWork on
 * each access of br. Each method forwards its arguments and returns the rules layer's result.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices {
    public class ConsentService : BaseService, IConsentService {

        ConsentBusinessRules br => new ConsentBusinessRules(this.UnitOfWork);

        /// <summary>
        /// GetListConsent on the service maps to GetConsentList on the rules side, scoped by
        /// clientID and filters.
        /// </summary>
        public List<Consent> GetListConsent(int clientID, ConsentsFilter filters, Authentication authentication) {
            return br.GetConsentList(clientID, filters, authentication);
        }

        public Consent GetConsent(int consentID, Authentication authentication) {
            return br.GetConsent(consentID, authentication);
        }

        public WCFValidationResult InsertConsent(Consent consent, Authentication authentication) {
            return br.Insert(consent, authentication);
        }

        public WCFValidationResult UpdateConsent(Consent consent, Authentication authentication) {
            return br.Update(consent, authentication);
        }

        /// <summary>
        /// Removal forwards to RemoveConsentDocument by consentID, and this service has no separate
        /// consent delete.
        /// </summary>
        public WCFValidationResult RemoveConsentDocument(int consentID, Authentication authentication) {
            return br.RemoveConsentDocument(consentID, authentication);
        }

        /// <summary>
        /// Unlike the writes, this check returns a plain bool straight from the rules layer.
        /// </summary>
        public bool CheckActiveCoordinatedAccessConsent(Consent consent, Authentication authentication) => br.CheckActiveCoordinatedAccessConsent(consent, authentication);
    }
}
