/*
 * Service-contract entry point for a client's contributing and behavioural factors, watch
 * concerns, risks and life events. Each call is forwarded to one ClientFactorsBusinessRules
 * instance built over this service's UnitOfWork. The user-by-role lookup goes through
 * SupportBusinessRules instead. Several methods take a clientID they do not pass on, so the record
 * ID alone selects the record.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    /// <summary>
    /// Implements IClientFactorsService by delegation only; any validation or rights checks happen
    /// in the business rules.
    /// </summary>
    public class ClientFactorsService : BaseService, IClientFactorsService
    {
        /// <summary>
        /// Created once per service instance and shares the service's UnitOfWork for every call.
        /// </summary>
        private ClientFactorsBusinessRules factorsBR;

        public ClientFactorsService() : base()
        {
            // Built after base() has run, so it receives the UnitOfWork that BaseService provides.
            factorsBR = new ClientFactorsBusinessRules(this.UnitOfWork);
        }

        public List<ClientFactors> ClientContributingFactorList(int clientID, Authentication authentication)
        {
            return factorsBR.ClientContributingFactorList(clientID, authentication);
        }

        public List<ClientFactors> ClientBehaviouralFactorList(int clientID, Authentication authentication)
        {
            return factorsBR.ClientBehaviouralFactorList(clientID, authentication);
        }

        /// <summary>
        /// clientID is not forwarded. The factor is found by clientFactorID and
        /// isContributingFactor alone.
        /// </summary>
        public ClientFactors SelectFactor(int clientID, int clientFactorID, bool isContributingFactor, Authentication authentication)
        {
            return factorsBR.SelectFactor(clientFactorID, isContributingFactor, authentication);
        }

        public WCFValidationResult UpdateFactor(ClientFactors factors, Authentication authentication)
        {
            return factorsBR.UpdateFactor(factors, authentication);
        }

        /// <summary>
        /// Unlike SelectFactor, delete does pass clientID to the rules.
        /// </summary>
        public WCFValidationResult DeleteFactor(int clientFactorID, int clientID, bool isContributingFactor, Authentication authentication)
        {
            return factorsBR.DeleteFactor(clientFactorID, clientID, isContributingFactor, authentication);
        }

        public List<ClientWatchConcerns> ClientWatchConcernList(int clientID, Authentication authentication)
        {
            return factorsBR.ClientWatchConcernList(clientID, authentication);
        }

        /// <summary>
        /// clientID is ignored; the concern is looked up by clientWatchConcernID alone.
        /// </summary>
        public ClientWatchConcerns SelectConcern(int clientID, int clientWatchConcernID, Authentication authentication)
        {
            return factorsBR.SelectConcern(clientWatchConcernID, authentication);
        }

        public WCFValidationResult UpdateConcern(ClientWatchConcerns concerns, Authentication authentication)
        {
            return factorsBR.UpdateConcern(concerns, authentication);
        }

        public WCFValidationResult DeleteConcern(int clientWatchConcernID, Authentication authentication)
        {
            return factorsBR.DeleteConcern(clientWatchConcernID, authentication);
        }

        public List<ClientRisks> ClientRisksList(int clientID, Authentication authentication)
        {
            return factorsBR.ClientRisksList(clientID, authentication);
        }

        /// <summary>
        /// clientID is ignored; the risk is looked up by riskOfHomelessnessID alone.
        /// </summary>
        public ClientRisks SelectRisk(int clientID, int riskOfHomelessnessID, Authentication authentication)
        {
            return factorsBR.SelectRisk(riskOfHomelessnessID, authentication);
        }

        public WCFValidationResult UpdateRisk(ClientRisks risk, Authentication authentication)
        {
            return factorsBR.UpdateRisk(risk, authentication);
        }

        public WCFValidationResult DeleteRisk(int riskOfHomelessnessID, Authentication authentication)
        {
            return factorsBR.DeleteRisk(riskOfHomelessnessID, authentication);
        }

        public List<PeopleLifeEvents> ClientLifeEventsList(int clientID, Authentication authentication)
        {
            return factorsBR.ClientLifeEventsList(clientID, authentication);
        }

        public PeopleLifeEvents SelectLifeEvent(int clientLifeEventID, Authentication authentication)
        {
            return factorsBR.SelectLifeEvent(clientLifeEventID, authentication);
        }

        /// <summary>
        /// Life events have separate insert and update calls. Factors, concerns and risks expose
        /// only Update here.
        /// </summary>
        public WCFValidationResult InsertLifeEvent(PeopleLifeEvents lifeEvent, Authentication authentication)
        {
            return factorsBR.InsertLifeEvent(lifeEvent, authentication);
        }

        public WCFValidationResult UpdateLifeEvent(PeopleLifeEvents lifeEvent, Authentication authentication)
        {
            return factorsBR.UpdateLifeEvent(lifeEvent, authentication);
        }

        public WCFValidationResult DeleteLifeEvent(int clientLifeEventID, Authentication authentication)
        {
            return factorsBR.DeleteLifeEvent(clientLifeEventID, authentication);
        }

        public List<UserListContract> GetUserListByRole(int roleID, Authentication authentication)
        {
            // A new SupportBusinessRules is built for each call, on the same UnitOfWork as
            // factorsBR.
            return new SupportBusinessRules(this.UnitOfWork).GetUserListByRole(roleID, authentication);
        }
    }
}
