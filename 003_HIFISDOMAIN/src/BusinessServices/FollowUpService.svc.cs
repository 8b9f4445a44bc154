/*
 * Exposes follow-up operations as a service by forwarding every call, with its Authentication
 * argument, to one FollowUpBusinessRules object and returning that object's result unchanged. The
 * rules object is built once in the constructor from the UnitOfWork inherited from BaseService, so
 * all calls on one service instance share the same rules object and unit of work. Reads return
 * follow-up data contracts, while inserts and updates return a WCFValidationResult.
 */
using System.Collections.Generic;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessRules;

namespace HIFIS.DOMAIN.BusinessServices
{
    internal class FollowUpService : BaseService, IFollowUpService
    {
        // Properties
        FollowUpBusinessRules br { get; set; }

        public FollowUpService()
        {
            // Runs after the BaseService constructor, so it takes whatever UnitOfWork that base
            // has made available at this point; br is assigned nowhere else in this class.
            this.br = new FollowUpBusinessRules(UnitOfWork);
        }

        /// <summary>
        /// serviceID is a long here while the other lookups take int IDs, so callers must pass a
        /// long.
        /// </summary>
        public List<HIFIS.CONTRACTS.WCFContracts.DataContracts.FollowUp> GetList(long serviceID,
            Authentication authentication)
        {
            return this.br.GetList(serviceID, authentication);
        }

        public List<HIFIS.CONTRACTS.WCFContracts.DataContracts.FollowUp> GetClientHouseFollowUpList(int clienthouseID,
            Authentication authentication)
        {
            return this.br.GetClientHouseFollowUpList(clienthouseID, authentication);
        }

        public FollowUp GetFollowUp(int followUpID, Authentication authentication)
        {
            return this.br.GetFollowUp(followUpID, authentication);
        }

        public FollowUpPlacement GetPlacementFollowUp(int followUpID, Authentication authentication)
        {
            return this.br.GetPlacementFollowUp(followUpID, authentication);
        }

        public List<FollowUpPlacementDetails> GetPlacementFollowUpDetailsList(int followUpID, 
            Authentication authentication)
        {
            return this.br.GetPlacementFollowUpDetailsList(followUpID, authentication);
        }

        public WCFValidationResult InsertPlacementFollowUp(FollowUpPlacement wcf, Authentication authentication)
        {
            return this.br.InsertPlacementFollowUp(wcf, authentication);
        }

        public WCFValidationResult InsertHousingHistoryFollowUp(FollowUpHousingHistory wcf, Authentication authentication)
        {
            return this.br.InsertHousingHistoryFollowUp(wcf, authentication);
        }

        public WCFValidationResult InsertFollowUp(FollowUp wcf, Authentication authentication)
        {
            return this.br.InsertFollowUp(wcf, authentication);
        }

        public WCFValidationResult UpdateFollowUp(FollowUp wcf, Authentication authentication)
        {
            return this.br.UpdateFollowUp(wcf, authentication);
        }
    }
}
