using System.Collections.Generic;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;

namespace HIFIS.DOMAIN.BusinessServices
{
    //class for foodbanks service call refactoring methods
    class FoodBanksService: BaseService, IFoodBanksService
    {
        /// <summary>
        /// A fresh FoodBanksBusinessRules sharing this service's UnitOfWork is created on every
        /// read. Each call below therefore works on its own instance. None of the methods catch
        /// exceptions, so rules-layer errors reach the caller.
        /// </summary>
        private FoodBanksBusinessRules br
        {
            get
            {
                return new FoodBanksBusinessRules(UnitOfWork);
            }
        }

        /// <summary>
        /// Get GetListTransactionsForClient from food bank Business Rules
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="filters"></param>
        /// <param name="authentication"></param>
        /// <returns>list of HIFIS Service</returns>
        public List<HIFISServiceMini> GetListTransactionsForClient(int clientID, FoodBankFilter filters, Authentication authentication)
        {
            // This returns the Mini contract scoped to one client, while GetListTransactions
            // returns full HIFISService records.
            return br.GetListTransactionsForClient(clientID, filters, authentication);
        }
        /// <summary>
        /// Get GetListTransactions from food bank Business Rules
        /// </summary>
        /// <param name="authentication"></param>
        /// <param name="filters"></param>
        /// <returns>list of HIFIS Service</returns>
        public List<HIFISService> GetListTransactions(Authentication authentication, FoodBankFilter filters)
        {
            // Authentication comes before filters here, the reverse of the per-client method. The
            // rules call keeps the same order.
            return br.GetListTransactions(authentication, filters);
        }
        /// <summary>
        /// Get GetListTransactionsMini from food bank Business Rules
        /// </summary>
        /// <param name="authentication"></param>
        /// <param name="filters"></param>
        /// <returns>list of HIFIS Service</returns>
        public List<HIFISServiceMini> GetListTransactionsMini(Authentication authentication, FoodBankFilter filters)
        {
            // This takes the same filters as GetListTransactions but returns the smaller
            // HIFISServiceMini contract.
            return br.GetListTransactionsMini(authentication, filters);
        }

        /// <summary>
        /// Get GetLatestFoodBanksTransactionForClient from food bank Business Rules
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="authentication"></param>
        /// <returns>the latest HIFIS Service for client</returns>
        public HIFISService GetLatestFoodBanksTransactionForClient(int clientID, Authentication authentication)
        {
            // Only the latest transaction is returned. What happens when the client has none is
            // decided in the rules layer.
            return br.GetLatestFoodBanksTransactionForClient(clientID, authentication);
        }

        /// <summary>
        /// Get Transaction for serviceID  from food bank Business Rules
        /// </summary>
        /// <param name="serviceID"></param>
        /// <param name="authentication"></param>
        /// <returns>HIFISService</returns>
        public HIFISService GetTransaction(long serviceID, Authentication authentication)
        {
            // Transactions are read through the rules' general Select, keyed by the long service
            // ID.
            return br.Select(serviceID, authentication);
        }
        /// <summary>
        /// InsertTransactionUsingLastVisit from food bank Business Rules
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="serviceID"></param>
        /// <param name="authentication"></param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult InsertTransactionUsingLastVisit(int clientID, long serviceID, Authentication authentication)
        {
            // Both IDs are passed through unchanged. How the earlier visit is used is decided in
            // the rules layer.
            return br.InsertTransactionUsingLastVisit(clientID, serviceID, authentication);
        }
        /// <summary>
        /// InsertTransaction from food bank Business Rules
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="service"></param>
        /// <param name="authentication"></param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult InsertTransaction(int clientID, HIFISService service, Authentication authentication)
        {
            // This entry point always passes false as the fourth argument to the rules'
            // InsertTransaction.
            return br.InsertTransaction(clientID, service, authentication, false);
        }
        /// <summary>
        /// UpdateTransaction from food bank Business Rules
        /// </summary>
        /// <param name="service"></param>
        /// <param name="authentication"></param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult UpdateTransaction(HIFISService service, Authentication authentication)
        {
            return br.UpdateTransaction(service, authentication);
        }

        /// <summary>
        /// existsItembyProductCode from food bank Business Rules
        /// </summary>
        /// <param name="productCode"></param>
        /// <param name="authentication"></param>
        /// <returns>bool</returns>
        public bool existsItembyProductCode(string productCode, Authentication authentication)
        {
            // productCode is passed as given, including null or empty values. Any check on it
            // belongs to the rules layer.
            return br.existsItembyProductCode(productCode, authentication);
        }

        /// <summary>
        /// GetListFoodBankItemsForTransaction from food bank Business Rules
        /// </summary>
        /// <param name="serviceID"></param>
        /// <param name="authentication"></param>
        /// <returns>list of food bank item</returns>
        public List<FoodBankItem> GetListFoodBankItemsForTransaction(long serviceID, Authentication authentication)
        {
           // Items are looked up by the transaction's long service ID, not by an item ID.
           return br.GetListFoodBankItemsForTransaction(serviceID, authentication);
        }
        
        /// <summary>
        /// Select FoodBankItem from food bank Business Rules
        /// </summary>
        /// <param name="foodBankID"></param>
        /// <param name="authentication"></param>
        /// <returns>food bank item</returns>
        public FoodBankItem SelectFoodBankItem(int foodBankID, Authentication authentication)
        {
            // foodBankID here is the int ID of the item, not a transaction's service ID.
            return br.SelectFoodBankItem(foodBankID, authentication);
        }
        /// <summary>
        /// InsertFoodBankItem from food bank Business Rules
        /// </summary>
        /// <param name="foodBank"></param>
        /// <param name="authentication"></param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult InsertFoodBankItem(FoodBankItem foodBank, Authentication authentication)
        {
            return br.InsertFoodBankItem(foodBank, authentication);
        }
        /// <summary>
        /// InsertFoodBankItemsFromPreviousTransaction from food bank Business Rules
        /// </summary>
        /// <param name="oldSrviceID"></param>
        /// <param name="newServiceID"></param>
        /// <param name="authentication"></param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult InsertFoodBankItemsFromPreviousTransaction(long oldSrviceID, long newServiceID, Authentication authentication)
        {
            // oldSrviceID is the source and newServiceID the target. Both are long, so swapping
            // them would still compile but copy in the wrong direction.
            return br.InsertFoodBankItemsFromPreviousTransaction(oldSrviceID, newServiceID, authentication);
        }
        /// <summary>
        /// UpdateFoodBankItem from food bank Business Rules
        /// </summary>
        /// <param name="foodBank"></param>
        /// <param name="authentication"></param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult UpdateFoodBankItem(FoodBankItem foodBank, Authentication authentication)
        {
            return br.UpdateFoodBankItem(foodBank, authentication);
        }
        /// <summary>
        /// RemoveFoodBankItem from food bank Business Rules
        /// </summary>
        /// <param name="foodBankID"></param>
        /// <param name="authentication"></param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult RemoveFoodBankItem(int foodBankID, Authentication authentication)
        {
            // Removal is by the int item ID.
            return br.RemoveFoodBankItem(foodBankID, authentication);
        }

        /// <summary>
        /// Gets a list of used FoodBank Items to be displayed in a drop down list
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns>list of food bank item</returns>
        public List<ListItem> GetListFoodBankItemSelectList(Authentication authentication)
        {
            // This returns ListItem entries for a drop-down list rather than full FoodBankItem
            // contracts.
            return br.GetListFoodBankItemSelectList(authentication);
        }

        /// <summary>
        /// Gets a list of used FoodBank ItemDetails
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns>list of food bank item details</returns>
        public List<FoodBankItemDetails> GetListFoodBankItemDetails(Authentication authentication) {
            // Only authentication is passed, so this list is not scoped by client or transaction
            // here.
            return br.GetListFoodBankItemDetails(authentication);
        }
        
        /// <summary>
        /// Adds a FoodBankItemDetails
        /// </summary>
        /// <param name="foodBankItemDetails"></param>
        /// <param name="authentication"></param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult InsertFoodBankItemDetails(FoodBankItemDetails foodBankItemDetails, Authentication authentication) {
            // The details contract goes to the rules layer unchanged, and the outcome is reported
            // in the returned result.
            return br.InsertFoodBankItemDetails(foodBankItemDetails, authentication);
        }

        /// <summary>
        /// Update a FoodBankItemDetails
        /// </summary>
        /// <param name="foodBankItemDetails"></param>
        /// <param name="authentication"></param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult UpdateFoodBankItemDetails(FoodBankItemDetails foodBankItemDetails, Authentication authentication) {
            return br.UpdateFoodBankItemDetails(foodBankItemDetails, authentication);
        }

        /// <summary>
        /// Remove a FoodBankItemDetails
        /// </summary>
        /// <param name="foodBankItemDetailsID"></param>
        /// <param name="authentication"></param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult RemoveFoodBankItemDetails(int foodBankItemDetailsID, Authentication authentication) {
            // Removal is by the details ID, not by a FoodBankItem ID.
            return br.RemoveFoodBankItemDetails(foodBankItemDetailsID, authentication);
        }

        /// <summary>
        /// Get a FoodBankItems in specified FoodBankItemDetails
        /// </summary>
        /// <param name="foodBankItemDetailsID"></param>
        /// <param name="authentication"></param>
        /// <returns>food bank item details data contract</returns>
        public FoodBankItemDetails SelectFoodBankItemDetails(int foodBankItemDetailsID, Authentication authentication) {
            // This returns one FoodBankItemDetails contract selected by its ID.
            return br.SelectFoodBankItemDetails(foodBankItemDetailsID, authentication);
        }
    }
}
