/*
 * Serves chore records for a client by forwarding each call, with the caller's Authentication, to
 * one ChoresBusinessRules object and returning its result unchanged.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices {
    public class ChoresService : BaseService, IChoresService {

        ChoresBusinessRules choresBR;
        /// <summary>
        /// The rules object is built once per service instance over the UnitOfWork available at
        /// construction, and every method reuses it.
        /// </summary>
        public ChoresService() {
            choresBR = new ChoresBusinessRules(this.UnitOfWork);
        }

        /// <summary>
        /// Lists are scoped by clientID plus filters, while single reads, updates and deletes use
        /// the choreID or the chore itself.
        /// </summary>
        public List<Chore> GetList(int clientID, ChoresFilter filters, Authentication authentication) {
            return choresBR.GetList(clientID, filters, authentication);
        }

        public Chore Get(int choreID, Authentication authentication) {
            return choresBR.Get(choreID, authentication);
        }

        public WCFValidationResult Insert(Chore chore, Authentication authentication) {
            return choresBR.Insert(chore, authentication);
        }

        public WCFValidationResult Update(Chore chore, Authentication authentication) {
            return choresBR.Update(chore, authentication);
        }

        public WCFValidationResult Delete(int choreID, Authentication authentication) {
            return choresBR.Delete(choreID, authentication);
        }
    }
}
