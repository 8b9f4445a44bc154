using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    //class for Good and Service Refactoring
    class GoodsAndServices_Service : BaseService, IGoodsAndServices_Service
    {
        /// <summary>
        /// A fresh GoodsAndServicesBusinessRules sharing this service's UnitOfWork is created on
        /// every read. Nothing is kept between calls.
        /// </summary>
        public GoodsAndServicesBusinessRules br
        {
            get
            {
                return new GoodsAndServicesBusinessRules(UnitOfWork);
            }
        }
        /// <summary>
        /// Gets a GoodAndService Data contract for a particular service
        /// </summary>
        /// <param name="serviceID">service you are wanting to query</param>
        /// <returns>GoodAndService Data contract</returns>
        public GoodsAndServices Get(long serviceID, Authentication authentication)
        {
            // The service is looked up by its long ID.
            return br.Get(serviceID, authentication);
        }

        /// <summary>
        /// Gets a list of GoodAndService Data contracts
        /// </summary>
        /// <param name="filters">filters for the services you are wanting to query</param>
        /// <returns>GoodAndService Data contract</returns>
        public List<GoodsAndServices> GetList(Authentication authentication, GoodsAndServiceFilter filters, bool OrgFilter = false)
        {
            // OrgFilter is a C# optional parameter. Its false default is compiled into each
            // caller, so changing it here only affects callers once they are rebuilt.
            return br.GetList(authentication, filters, OrgFilter);
        }

        /// <summary>
        /// Inserts a new Service with all its information
        /// </summary>
        /// <param name="wcf">all the information for the service you want to capture</param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult Insert(int clientID, GoodsAndServices wcf, Authentication authentication)
        {
            // clientID travels separately from the contract and is passed to the rules layer
            // alongside it.
            return br.Insert(clientID, wcf, authentication);
        }
        
        /// <summary>
        /// Updates an existing GoodAndService Data contract for a particular service
        /// </summary>
        /// <param name="wcf">all the information for the service you want to update</param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult Update(GoodsAndServices wcf, Authentication authentication)
        {
            return br.Update(wcf, authentication);
        }
        
        /// <summary>
        /// Gets a specific Good for a service
        /// </summary>
        /// <param name="goodID">Good you are wanting to look for</param>
        /// <returns>Good Data contract</returns>
        public Good GetGood(int goodID, Authentication authentication)
        {
            return br.GetGood(goodID, authentication);
        }

        /// <summary>
        /// Gets a list of Goods for a service
        /// </summary>
        /// <param name="serviceID">service you are wanting to query</param>
        /// <returns>Good Data contract</returns>
        public List<Good> GetListGood(int serviceID, Authentication authentication)
        {
            // Goods are listed by the service they belong to.
            return br.GetListGood(serviceID, authentication);
        }
        
        /// <summary>
        /// Inserts a new good for a particular service
        /// </summary>
        /// <param name="wcf">Good Data contract you are wanting to insert</param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult InsertGood(Good wcf, Authentication authentication)
        {
            return br.InsertGood(wcf, authentication);
        }
        
        /// <summary>
        /// Updates an existing Good for a particular service
        /// </summary>
        /// <param name="wcf">Good Data contract you are wanting to update</param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult UpdateGood(Good wcf, Authentication authentication)
        {
            return br.UpdateGood(wcf, authentication);
        }
        
        /// <summary>
        /// Removes a previously entered good for a particular service
        /// </summary>
        /// <param name="goodID">good you are wanting to delete</param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult RemoveGood(int goodID, Authentication authentication)
        {
            // Removal is by good ID, and the outcome comes back in the returned result rather than
            // as an exception from this layer.
            return br.RemoveGood(goodID, authentication);
        }

        /// <summary>
        /// Insert a new GoodsItems inside the GoodsItems table in the database
        /// </summary>
        /// <param name="wcf">the new GoodsItems to insert</param>
        /// <param name="authentication"></param>
        /// <returns>A WCFValidationResult indicating Success or Failure of operation</returns>
        public WCFValidationResult InsertGoodsItems(GoodsItems wcf, Authentication authentication)
        {
            return br.InsertGoodsItems(wcf, authentication);
        }

        /// <summary>
        /// Update an existing GoodsItems inside the GoodsItems table in the database
        /// </summary>
        /// <param name="wcf">the existing GoodsItems to Update</param>
        /// <param name="authentication"></param>
        /// <returns>A WCFValidationResult indicating Success or Failure of operation</returns>
        public WCFValidationResult UpdateGoodsItems(GoodsItems wcf, Authentication authentication)
        {
            return br.UpdateGoodsItems(wcf, authentication);
        }

        /// <summary>
        /// GoodsItems are listed by organization, not by service.
        /// </summary>
        public List<GoodsItems> GetListGoodsItems(int organizationID, Authentication authentication)
        {
            return br.GetListGoodsItems(organizationID, authentication);
        }

        public GoodsItems GetGoodsItem(int goodsItemID, Authentication authentication)
        {
            return br.GetGoodsItem(goodsItemID, authentication);
        }

        public WCFValidationResult InsertExpressGood(GoodsAndServices wcf, bool isDefined, Authentication authentication)
        {
            // isDefined is passed through unchanged, and its effect on the insert is decided in
            // the rules layer.
            return br.InsertExpressGood(wcf, isDefined, authentication);
        }

        /// <summary>
        /// This has the same shape as InsertExpressGood but routes to the diversion insert.
        /// </summary>
        public WCFValidationResult InsertDiversionGood(GoodsAndServices wcf, bool isDefined, Authentication authentication)
        {
            return br.InsertDiversionGood(wcf, isDefined, authentication);
        }

        public List<ListItem> GetGoodsItemsListItem(int organizationID, Authentication authentication)
        {
            // This returns ListItem entries for the organization rather than full GoodsItems
            // contracts.
            return br.GetGoodsItemsListItem(organizationID, authentication);
        }
    }
}
