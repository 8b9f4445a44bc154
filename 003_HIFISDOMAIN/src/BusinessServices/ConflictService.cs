/*
 * Forwards conflict operations to ConflictBusinessRules with the caller's Authentication,
 * returning lists, records and WCFValidationResult values unchanged.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;

namespace HIFIS.DOMAIN.BusinessServices {
    public class ConflictService : BaseService, IConflictService {
        /// <summary>
        /// The getter builds a new ConflictBusinessRules over UnitOfWork on each access, so every
        /// method call works with its own rules object.
        /// </summary>
        HIFIS.DOMAIN.BusinessRules.ConflictBusinessRules ConflictsBusinessRules {
            get {
                return new ConflictBusinessRules(this.UnitOfWork);
            }
        }

        /// <summary>
        /// OrgFilter defaults to false and is forwarded as given.
        /// </summary>
        public List<Conflict> GetList(Authentication authentication, ConflictFilter filters, bool OrgFilter = false) {
            return ConflictsBusinessRules.GetList(authentication, filters, OrgFilter);
        }

        public Conflict Get(int conflictID, Authentication authentication) {
            return ConflictsBusinessRules.Get(conflictID, authentication);
        }

        /// <summary>
        /// Insert and Update both call InsertOrUpdateConflict, so the rules layer decides which
        /// path runs and this service draws no distinction.
        /// </summary>
        public WCFValidationResult Insert(Conflict conflict, Authentication authentication) {
            return ConflictsBusinessRules.InsertOrUpdateConflict(conflict, authentication);
        }

        public WCFValidationResult Update(Conflict conflict, Authentication authentication) {
            return ConflictsBusinessRules.InsertOrUpdateConflict(conflict, authentication);
        }

        public WCFValidationResult Remove(int conflictID, Authentication authentication) {
            return ConflictsBusinessRules.Remove(conflictID, authentication);
        }

    }
}
