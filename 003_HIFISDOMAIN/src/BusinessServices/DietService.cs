/*
 * Serves the diet contract by forwarding each call to a single DietBusinessRules object, which the
 * constructor creates from UnitOfWork and keeps for the life of the service. Insert and Update
 * both go to InsertOrUpdate, so the rules, not the service, decide which of the two happens.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class DietService : BaseService, IDietService
    {
        /// <summary>
        /// Set once in the constructor and reused by every call.
        /// </summary>
        private DietBusinessRules dietBR;

        public DietService() : base()
        {
            // base() runs before this body, so UnitOfWork is read only after the base constructor
            // has finished.
            dietBR = new DietBusinessRules(this.UnitOfWork);
        }

        public List<Diet> GetList(int clientID, Authentication authentication)
        {
            return dietBR.GetList(clientID, authentication);
        }

        public Diet Get(int dietID, Authentication authentication)
        {
            return dietBR.Get(dietID, authentication);
        }
        
        public WCFValidationResult Insert(Diet wcf, Authentication authentication)
        {
            return dietBR.InsertOrUpdate(wcf, authentication);
        }

        public WCFValidationResult Update(Diet wcf, Authentication authentication)
        {
            return dietBR.InsertOrUpdate(wcf, authentication);
        }

        public WCFValidationResult Remove(int dietID, Authentication authentication)
        {
            return dietBR.Remove(dietID, authentication);
        }
    }
}
