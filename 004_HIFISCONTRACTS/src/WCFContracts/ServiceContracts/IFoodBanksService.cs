/*
 * WCF contract for food bank transactions and the items in them. Transactions are HIFISService
 * records keyed by a long service ID. They can be listed per client or with a FoodBankFilter,
 * either in full or in the smaller HIFISServiceMini form. Items are managed on two levels,
 * FoodBankItem and FoodBankItemDetails, and each level has select, insert, update and remove
 * operations.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IFoodBanksService
    {
        [OperationContract]
        List<HIFISServiceMini> GetListTransactionsForClient(int clientID, FoodBankFilter filters, Authentication authentication);

        /// <summary>
        /// Here Authentication comes before the filter, the reverse of the order in
        /// GetListTransactionsForClient.
        /// </summary>
        [OperationContract]
        List<HIFISService> GetListTransactions(Authentication authentication, FoodBankFilter filters);

        [OperationContract]
        List<HIFISServiceMini> GetListTransactionsMini(Authentication authentication, FoodBankFilter filters);

        [OperationContract]
        HIFISService GetLatestFoodBanksTransactionForClient(int ClientID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertTransaction(int clientID, HIFISService service, Authentication authentication);

        [OperationContract]
        HIFISService GetTransaction(long serviceID, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateTransaction(HIFISService service, Authentication authentication);

        /// <summary>
        /// Takes a client ID and an existing long service ID rather than a full HIFISService,
        /// unlike InsertTransaction.
        /// </summary>
        [OperationContract]
        WCFValidationResult InsertTransactionUsingLastVisit(int clientID, long serviceID, Authentication authentication);

        [OperationContract]
        List<FoodBankItem> GetListFoodBankItemsForTransaction(long transactionID, Authentication authentication);

        [OperationContract]
        FoodBankItem SelectFoodBankItem(int FoodBankItemID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertFoodBankItem(FoodBankItem FoodBankItem, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateFoodBankItem(FoodBankItem FoodBankItem, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemoveFoodBankItem(int FoodBankItemID, Authentication authentication);

        [OperationContract]
        List<ListItem> GetListFoodBankItemSelectList(Authentication authentication);
        /// <summary>
        /// Returns a plain bool rather than a WCFValidationResult, telling the caller whether an
        /// item with the given product code exists.
        /// </summary>
        [OperationContract]
        bool existsItembyProductCode(String productCode, Authentication authentication);

        [OperationContract]
        FoodBankItemDetails SelectFoodBankItemDetails(int foodBankItemDetailsID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertFoodBankItemDetails(FoodBankItemDetails foodBankItemDetails, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateFoodBankItemDetails(FoodBankItemDetails foodBankItemDetails, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemoveFoodBankItemDetails(int foodBankItemDetailsID, Authentication authentication);

        /// <summary>
        /// Both IDs are long service IDs. The first names the transaction the items come from, and
        /// the second names the transaction that receives them.
        /// </summary>
        [OperationContract]
        WCFValidationResult InsertFoodBankItemsFromPreviousTransaction(long oldSrviceID, long newServiceID, Authentication authentication);

        [OperationContract]
        List<FoodBankItemDetails> GetListFoodBankItemDetails(Authentication authentication);
    }
}
