/*
 * Exposes housing retention operations as a service by forwarding each call, with its
 * Authentication argument, to a single HouseRetentionBusinessRules object built in the constructor
 * from the inherited UnitOfWork, and returning its result unchanged. Lists and single records are
 * read through that rules object, and inserts and updates return a WCFValidationResult.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using System.Collections.Generic;
using HIFIS.DOMAIN.BusinessRules;

namespace HIFIS.DOMAIN.BusinessServices
{
    internal class HousingRetentionService : BaseService, IHousingRetentionService
    {
        // Properties
        HouseRetentionBusinessRules br { get; set; }

        public HousingRetentionService()
        {
            this.br = new HouseRetentionBusinessRules(UnitOfWork);
        }

        /// <summary>
        /// OrgFilter defaults to false when a caller omits it and is passed on unchanged.
        /// </summary>
        public List<HousingRetention> GetList(Authentication authentication, HousingRetentionFilter filter, bool OrgFilter = false)
        {
            return this.br.GetList(authentication, filter, OrgFilter);
        }

        public List<ListItem> GetClientsInHousingList(int placementID, Authentication authentication)
        {
            return this.br.GetClientsInHousingList(placementID, authentication);
        }

        public List<HousingRetentionNotification> GetNotificationList(Authentication authentication,
            HousingRetentionFilter filter)
        {
            return this.br.GetNotificationList(authentication, filter);
        }

        public HousingRetention Get(int HousingRetentionID, Authentication authentication)
        {
            return this.br.Get(HousingRetentionID, authentication);
        }

        /// <summary>
        /// Returns a HousingPlacement contract rather than a HousingRetention, looked up by a
        /// retention ID.
        /// </summary>
        public HousingPlacement GetFull(int HousingRetentionID, Authentication authentication)
        {
            return this.br.GetFull(HousingRetentionID, authentication);
        }

        /// <summary>
        /// The method name differs from the rules method it calls, GetHousingRetentionVitals, and
        /// it is keyed by placementID rather than a retention ID.
        /// </summary>
        public HousingRetentionVitals GetVitals(int placementID, Authentication authentication)
        {
            return this.br.GetHousingRetentionVitals(placementID, authentication);
        }

        public WCFValidationResult Insert(HousingRetention wcf, Authentication authentication)
        {
            return this.br.Insert(wcf, authentication);
        }

        public WCFValidationResult Update(HousingRetention wcf, Authentication authentication)
        {
            return this.br.Update(wcf, authentication);
        }
    }
}
