/*
 * Serves the Indian status contract by passing each call, unchanged, to an
 * IndianStatusBusinessRules object built on this service's UnitOfWork. The rules object comes from
 * a property that constructs a new instance on every access, so each method works with a fresh
 * rules object while sharing the same UnitOfWork. Nothing here validates input or catches
 * exceptions.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class IndianStatusService : BaseService, IIndianStatusService
    {
        /// <summary>
        /// Each get returns a new instance, so a method that read this property twice would get two
        /// distinct rules objects.
        /// </summary>
        private IndianStatusBusinessRules IndianStatusBusinessRules
        {
            get
            {
                return new IndianStatusBusinessRules(this.UnitOfWork);
            }
        }

        public IndianStatus Get(int clientID, Authentication authentication)
        {
            return IndianStatusBusinessRules.Get(clientID, authentication);
        }
        public WCFValidationResult Insert(IndianStatus wcf, Authentication authentication)
        {
            return IndianStatusBusinessRules.Insert(wcf, authentication);
        }
        public WCFValidationResult Update(IndianStatus wcf, Authentication authentication)
        {
            return IndianStatusBusinessRules.Update(wcf, authentication);
        }
        /// <summary>
        /// Remove takes the whole IndianStatus record rather than an ID, unlike Get, which looks up
        /// by clientID.
        /// </summary>
        public WCFValidationResult Remove(IndianStatus wcf, Authentication authentication)
        {
            return IndianStatusBusinessRules.Remove(wcf, authentication);
        }

        public List<BandType> GetBandTypes(int ProvinceID, Authentication authentication)
        {
            return IndianStatusBusinessRules.GetBandTypes(ProvinceID, authentication);
        }

        public List<HomeReserveType> GetHomeReserveTypes(int ProvinceID, Authentication authentication)
        {
            return IndianStatusBusinessRules.GetHomeReserveTypes(ProvinceID, authentication);
        }

        public List<ListItem> GetListDropdownAboriginalStatusTypes(Authentication authentication)
        {
            return IndianStatusBusinessRules.GetListDropdownAboriginalStatusTypes(authentication);
        }

        public WCFValidationResult UpdateClient(int clientID, short aboriginalIndicatorID, Authentication authentication)
        {
            return IndianStatusBusinessRules.UpdateClient(clientID, aboriginalIndicatorID, authentication);
        }

        /// <summary>
        /// Returns short?, so callers must handle null as well as a value.
        /// </summary>
        public short? GetIndianStatusState(int clientID, Authentication authentication)
        {
            return IndianStatusBusinessRules.GetIndianStatusState(clientID, authentication);
        }
    }
}
