/*
 * Forwards calls and visits log operations to CallsVisitsBusinessRules. The br property builds a
 * new rules object over UnitOfWork on every access, so no rules state carries between calls.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;

namespace HIFIS.DOMAIN.BusinessServices {

    public class CallsVisitsLogService : BaseService, ICallsVisitsLogService {

        CallsVisitsBusinessRules br => new CallsVisitsBusinessRules(this.UnitOfWork);

        public CallsVisitsLog Get(long clientContactEventTypeID, Authentication authentication) {
            return br.Get(clientContactEventTypeID, authentication);
        }

        /// <summary>
        /// Both filters and OrgFilter are optional, so a call that gives neither passes null and
        /// false through to the rules layer.
        /// </summary>
        public List<CallsVisitsLog> GetList(Authentication authentication, CallsVisitsLogFilter filters = null, bool OrgFilter = false) {
            return br.GetList(authentication, filters, OrgFilter);
        }

        /// <summary>
        /// Insert and Update share InsertOrUpdate, so the rules layer, not this entry point,
        /// decides which of the two happens.
        /// </summary>
        public WCFValidationResult Insert(CallsVisitsLog callsVisitsLog, Authentication authentication) {
            return br.InsertOrUpdate(callsVisitsLog, authentication);
        }

        public WCFValidationResult Update(CallsVisitsLog callsVisitsLog, Authentication authentication) {
            return br.InsertOrUpdate(callsVisitsLog, authentication);
        }
        public WCFValidationResult Delete(int callsVisitsLogID, Authentication authentication) {
            return br.Delete(callsVisitsLogID, authentication);
        }


    }
}
