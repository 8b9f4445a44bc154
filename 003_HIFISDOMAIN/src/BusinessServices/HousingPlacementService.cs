/*
 * Serves the housing placement contract by handing every call, unchanged, to a single placement
 * business-rules object created in the constructor with the UnitOfWork from BaseService. Reads
 * cover placement lists, paged lists, notifications, urgent counts, vitals, attempts, housing
 * types and clients in a placement. Writes cover insert, update, attempts, securing housing and
 * move-in. Several service method names differ from the rule names they call, such as Get calling
 * SelectPlacement. No validation or exception handling happens here.
 */
using System.Collections.Generic;

using HIFIS.DOMAIN.BusinessRules;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.BusinessServices
{
    internal class HousingPlacementService : BaseService, IHousingPlacementService
    {
        /// <summary>
        /// Assigned once in the constructor; every method dereferences it, so it must be set before
        /// any call.
        /// </summary>
        private HousePlacementBusinessRules br { get; set; }

        public HousingPlacementService()
        {
            br = new HousePlacementBusinessRules(UnitOfWork);
        }

        /// <summary>
        /// OrgFilter defaults to false when callers omit it and is forwarded as given to
        /// GetPlacementList.
        /// </summary>
        public List<HousingPlacement> GetList(Authentication authentication, HousingPlacementFilter filter, bool OrgFilter = false)
        {
            return br.GetPlacementList(authentication, filter, OrgFilter);
        }

        /// <summary>
        /// Pagination is passed through untouched; any page bounds are applied by the rules'
        /// GetPagedList.
        /// </summary>
        public PagedList<HousingPlacement> GetPagedList(Authentication authentication, HousingPlacementFilter filter, Pagination pagination)
        {
            return br.GetPagedList(authentication, filter, pagination);
        }

        public List<HousingPlacementNotification> GetNotificationList(Authentication authentication, HousingPlacementFilter filter, bool OrgFilter = false)
        {
            return br.GetNotificationPlacementList(authentication, filter, OrgFilter);
        }

        public List<HousingPlacementNotification> GetUrgentPlacementCounts(Authentication authentication)
        {
            return br.GetUrgentPlacementCounts(authentication);
        }

        public HousingPlacement Get(int housingPlacementID, Authentication authentication)
        {
            return br.SelectPlacement(housingPlacementID, authentication);
        }

        public HousingPlacementVitals GetVitals(int placementID, Authentication authentication)
        {
            return br.GetPlacementVitals(placementID, authentication);
        }

        public WCFValidationResult Insert(HousingPlacement wcf, Authentication authentication)
        {
            return br.InsertPlacement(wcf, authentication);
        }

        public WCFValidationResult Update(HousingPlacement wcf, Authentication authentication)
        {
            return br.UpdatePlacement(wcf, authentication);
        }

        /// <summary>
        /// Returns a HousingPlacement rather than a validation result; what counts as valid is
        /// decided entirely in the rules' CheckMoveInValidity.
        /// </summary>
        public HousingPlacement CheckMoveInValidity(int clientID, int housingPlacementID, Authentication authentication)
        {
            return br.CheckMoveInValidity(clientID, housingPlacementID, authentication);
        }

        public WCFValidationResult InsertAttempt(HousingPlacementAttempt wcf, Authentication authentication)
        {
            return br.InsertPlacementAttempt(wcf, authentication);
        }

        public List<HousingPlacementAttempt> GetAttempts(int placementID, Authentication authentication)
        {
            return br.GetAttempts(placementID, authentication);
        }

        public List<ListItem> GetHousingTypeList(Authentication authentication)
        {
            return br.GetHousingTypeList(authentication);
        }
        public WCFValidationResult SecureHousing(HousingPlacement wcf, Authentication authentication)
        {
            return br.SecureHousing(wcf, authentication);
        }
        /// <summary>
        /// firstFollowUp may be null and is forwarded as is, ahead of the ClientHousingHistory
        /// record.
        /// </summary>
        public WCFValidationResult MoveIntoHousing(System.DateTime? firstFollowUp, ClientHousingHistory wcf, Authentication authentication)
        {
            return br.MoveIntoHousing(firstFollowUp, wcf, authentication);
        }

        public List<ListItem> GetClientsInHousingList(int placementID, Authentication authentication)
        {
            return br.GetClientsInHousingList(placementID, authentication);
        }
    }
}
