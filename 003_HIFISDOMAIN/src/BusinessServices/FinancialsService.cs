/*
 * Serves a client's financial records (incomes, expenses, and liabilities or assets) by forwarding
 * each call unchanged to one FinancialsBusinessRules instance. That instance is built in the
 * constructor over the inherited UnitOfWork and shared by every method for the life of the service
 * object. No method catches exceptions or changes arguments or results, so validation and errors
 * come entirely from the rules layer.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class FinancialsService : BaseService, IFinancialsService
    {
        #region FIELDS
        private FinancialsBusinessRules financialsBR;
        #endregion

        #region CONSTRUCTORS
        /// <summary>
        /// The base constructor runs before this body, so anything BaseService sets up is in place
        /// before UnitOfWork is read here.
        /// </summary>
        public FinancialsService()
            : base()
        {
            financialsBR = new FinancialsBusinessRules(UnitOfWork);
        }
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Returns a single Financials contract for the client, not a collection, despite the
        /// method name.
        /// </summary>
        public Financials GetList(int clientID, Authentication authentication)
        {
            return financialsBR.GetList(clientID, authentication);
        }

        #region INCOMES

        /// <summary>
        /// Each of the three record kinds below follows the same pattern: fetch by ID, insert or
        /// update with a full contract, and remove by ID. Every write returns the rules layer's
        /// WCFValidationResult.
        /// </summary>
        public Incomes GetIncome(int incomeID, Authentication authentication)
        {
            return financialsBR.GetIncome(incomeID, authentication);
        }

        public WCFValidationResult InsertIncome(Incomes wcf, Authentication authentication)
        {
            return financialsBR.InsertIncome(wcf, authentication);
        }

        public WCFValidationResult UpdateIncome(Incomes wcf, Authentication authentication)
        {
            return financialsBR.UpdateIncome(wcf, authentication);
        }

        public WCFValidationResult RemoveIncome(int incomeID, Authentication authentication)
        {
            return financialsBR.RemoveIncome(incomeID, authentication);
        }
        #endregion //INCOMES

        #region EXPENSES

        public Expenses GetExpense(int expenseID, Authentication authentication)
        {
            return financialsBR.GetExpense(expenseID, authentication);
        }

        public WCFValidationResult InsertExpense(Expenses wcf, Authentication authentication)
        {
            return financialsBR.InsertExpense(wcf, authentication);
        }

        public WCFValidationResult UpdateExpense(Expenses wcf, Authentication authentication)
        {
            return financialsBR.UpdateExpense(wcf, authentication);
        }

        public WCFValidationResult RemoveExpense(int expenseID, Authentication authentication)
        {
            return financialsBR.RemoveExpense(expenseID, authentication);
        }
        #endregion //EXPENSES

        #region ASSETS_LIABILITIES

        /// <summary>
        /// One contract type, LiabilitiesOrAssets, covers both liabilities and assets, so the same
        /// four calls handle either kind.
        /// </summary>
        public LiabilitiesOrAssets GetLiabilityOrAsset(int liabilityOrAssetID, Authentication authentication)
        {
            return financialsBR.GetLiabilityOrAsset(liabilityOrAssetID, authentication);
        }

        public WCFValidationResult InsertLiabilityOrAsset(LiabilitiesOrAssets wcf, Authentication authentication)
        {
            return financialsBR.InsertLiabilityOrAsset(wcf, authentication);
        }

        public WCFValidationResult UpdateLiabilityOrAsset(LiabilitiesOrAssets wcf, Authentication authentication)
        {
            return financialsBR.UpdateLiabilityOrAsset(wcf, authentication);
        }

        public WCFValidationResult RemoveLiabilityOrAsset(int liabilityOrAssetID, Authentication authentication)
        {
            return financialsBR.RemoveLiabilityOrAsset(liabilityOrAssetID, authentication);
        }
        #endregion //ASSETS_LIABILITIES
        #endregion //PUBLIC_METHODS
    }
}
