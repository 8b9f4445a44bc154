/*
 * Exposes turnaway get, list, insert, update and remove as ITurnawaysService by forwarding each
 * call to TurnawaysBusinessRules. The br property returns a new rules object built from the
 * current UnitOfWork on every access, so each method works with its own instance.
 */
using System.Collections.Generic;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class TurnawaysService : BaseService, ITurnawaysService
    {
        private TurnawaysBusinessRules br
        {
            get
            {
                return new TurnawaysBusinessRules(this.UnitOfWork);
            }
        }

        public Turnaway Get(int turnawayID, Authentication authentication)
        {
            return br.Get(turnawayID, authentication);
        }
        /// <summary>
        /// When filters is omitted it reaches the rules layer as null, and OrgFilter defaults to
        /// false.
        /// </summary>
        public List<Turnaway> GetList(Authentication authentication, TurnawayFilters filters = null, bool OrgFilter = false)
        {
            return br.GetList(authentication, filters, OrgFilter);
        }
        public WCFValidationResult Insert(Turnaway pClientTurnAway, Authentication authentication)
        {
            return br.Insert(pClientTurnAway, authentication);
        }
        public WCFValidationResult Update(Turnaway turnaway, Authentication authentication)
        {
            return br.Update(turnaway, authentication);
        }
        public WCFValidationResult Remove(int turnawayID, Authentication authentication)
        {
            return br.Remove(turnawayID, authentication);
        }
    }
}
