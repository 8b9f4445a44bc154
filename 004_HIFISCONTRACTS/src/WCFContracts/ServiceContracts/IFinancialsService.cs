/*
 * WCF contract for a client's finances, split into three record kinds: incomes, expenses, and
 * liabilities or assets. GetList returns one Financials object for a client rather than a list.
 * Each kind has its own get-by-ID, insert, update and remove operations, and the writes return a
 * WCFValidationResult. Every operation takes Authentication.
 */
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IFinancialsService
    {
        /// <summary>
        /// Despite its name, this returns a single Financials value for the given client ID.
        /// </summary>
        [OperationContract]
        Financials GetList(int clientID, Authentication authentication);

        [OperationContract]
        Incomes GetIncome(int incomeID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertIncome(Incomes wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateIncome(Incomes wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemoveIncome(int incomeID, Authentication authentication);

        [OperationContract]
        Expenses GetExpense(int expenseID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertExpense(Expenses wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateExpense(Expenses wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemoveExpense(int expenseID, Authentication authentication);

        /// <summary>
        /// Liabilities and assets share one record type and one set of operations, keyed by
        /// liabilityOrAssetID.
        /// </summary>
        [OperationContract]
        LiabilitiesOrAssets GetLiabilityOrAsset(int liabilityOrAssetID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertLiabilityOrAsset(LiabilitiesOrAssets wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateLiabilityOrAsset(LiabilitiesOrAssets wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemoveLiabilityOrAsset(int liabilityOrAssetID, Authentication authentication);

    }
}
