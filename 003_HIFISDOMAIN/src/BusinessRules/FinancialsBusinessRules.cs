/*
 * Reads and writes a client's incomes, expenses and liabilities or assets, turning stored entity
 * rows into service contract objects and back through FinancialsMapper. The three repositories
 * here and the drClients repository are all used with one UnitOfWork, so each SaveChanges call
 * commits whatever any of them has pending. Every write follows the same path: validate the
 * contract with DataObjectValidator, map or load the entity, set OwnerOrgID from the caller's
 * current organisation where needed, then Add, Update or Remove and save. Exceptions are not
 * rethrown but folded into the returned WCFValidationResult by
 * Helper.FormatErrorMessageValidationResults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DATA.EntityDataModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DOMAIN.Classes;
using System.Data.Entity;
using HIFIS.ENUMS.Labels;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal class FinancialsBusinessRules : ClientBusinessRules
    {
        private DataRepository<HIFIS_ClientIncomes> drIncome;
        private DataRepository<HIFIS_ClientExpenses> drExpense;
        /// <summary>
        /// One table holds both liabilities and assets, and GetList splits them on IsAssetYN.
        /// </summary>
        private DataRepository<HIFIS_LiabilitiesOrAssests> drLiabilityOrAsset;
        /// <summary>
        /// Each repository is built on the same UnitOfWork handed to the base class, so they share
        /// one change set and one SaveChanges.
        /// </summary>
        public FinancialsBusinessRules(UnitOfWork UnitOfWork)
            : base(UnitOfWork)
        {
            drIncome = new DataRepository<HIFIS_ClientIncomes>(UnitOfWork);
            drExpense = new DataRepository<HIFIS_ClientExpenses>(UnitOfWork);
            drLiabilityOrAsset = new DataRepository<HIFIS_LiabilitiesOrAssests>(UnitOfWork);
        }

        /// <summary>
        /// Builds four lists for one client, each filtered by the same ownership rule, and stamps
        /// the ClientID onto the result.
        /// </summary>
        internal HIFIS.CONTRACTS.WCFContracts.DataContracts.Financials GetList(int clientID, HIFIS.CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            // A row is kept if it has no owner, belongs to the caller's current organisation, or
            // has ShareYN "Y" or null. For example, a row owned by organisation 7 with ShareYN "N"
            // is dropped for a caller in organisation 3. ToList runs before Select, so
            // FinancialsMapper.ToWCF maps rows that are already loaded.
            Financials result = new Financials
            {
                Expenses = drExpense.Get(c => c.ClientID == clientID)
                    .Where(expense => expense.OwnerOrgID == null ||
                    expense.OwnerOrgID == authentication.CurrentOrgID ||
                    expense.ShareYN.Equals("Y") ||
                    expense.ShareYN == null)
                    .ToList()
                    .Select(c => FinancialsMapper.ToWCF(c, authentication))
                    .ToList(),
                Incomes = drIncome.Get(c => c.ClientID == clientID)
                    .Where(income => income.OwnerOrgID == null ||
                    income.OwnerOrgID == authentication.CurrentOrgID ||
                    income.ShareYN.Equals("Y") ||
                    income.ShareYN == null)
                    .ToList()
                    .Select(c => FinancialsMapper.ToWCF(c, authentication))
                    .ToList(),
                Liabilities = drLiabilityOrAsset.Get(c => c.ClientID == clientID && c.IsAssetYN != "Y")
                    .Where(liability => liability.OwnerOrgID == null ||
                    liability.OwnerOrgID == authentication.CurrentOrgID ||
                    liability.ShareYN.Equals("Y") ||
                    liability.ShareYN == null)
                    .ToList()
                    .Select(c => FinancialsMapper.ToWCF(c, authentication))
                    .ToList(),
                Assets = drLiabilityOrAsset.Get(c => c.ClientID == clientID && c.IsAssetYN == "Y")
                    .Where(asset => asset.OwnerOrgID == null ||
                    asset.OwnerOrgID == authentication.CurrentOrgID ||
                    asset.ShareYN.Equals("Y") ||
                    asset.ShareYN == null)
                    .ToList()
                    .Select(c => FinancialsMapper.ToWCF(c, authentication))
                    .ToList(),
                ClientID = clientID
            };
            return result;
        }
        public HIFIS.CONTRACTS.WCFContracts.DataContracts.Incomes GetIncome(int incomeID, HIFIS.CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            // Unlike GetList, no OwnerOrgID or ShareYN filter is applied here, and the row found
            // by key is mapped as is.
            return FinancialsMapper.ToWCF(drIncome.GetByID(incomeID), authentication);
        }

        internal WCFValidationResult InsertIncome(HIFIS.CONTRACTS.WCFContracts.DataContracts.Incomes wcf, HIFIS.CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            // When validation fails, the result filled in by TryValidate is returned and nothing
            // is mapped or saved.
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                HIFIS_ClientIncomes ef = FinancialsMapper.ToEF(wcf, authentication);
                // A new row is owned by the caller's current organisation, whatever the mapper
                // set.
                ef.OwnerOrgID = authentication.CurrentOrgID;
                // The client lookup sits outside the try, so an exception raised by this lookup is
                // not caught here.
                var client = drClients.GetByID(wcf.ClientID);
                //Make sure income is correct for client's age determined by date of birth
                try
                {
                    //DOB and age checks
                    if (wcf.SourceOfIncomeTypeID == 1)
                    {
                        //Checking the client's indigenous indicator
                        if (client.AboriginalIndicatorID != 2
                            && client.AboriginalIndicatorID != 3
                            && client.AboriginalIndicatorID != 4
                            && client.AboriginalIndicatorID != 5)
                        {
                            // For source type 1, only AboriginalIndicatorID 2, 3, 4 or 5 is
                            // accepted. An indicator of 1 or 6, for example, ends up here.
                            result.ValidationResultCode = ENUMS.CommonClasses.ValidationResultCode.Error;
                            result.ValidationMessages.Add(HIFIS.ENUMS.Labels.Labels.IndigenousIndicatorError);
                            // Returning before the Add means nothing is staged, so the save below
                            // cannot commit the rejected row.
                            return result;
                        }
                    }
                    else if (wcf.SourceOfIncomeTypeID == 27 ||
                     wcf.SourceOfIncomeTypeID == 37 ||
                     wcf.SourceOfIncomeTypeID == 2 ||
                     wcf.SourceOfIncomeTypeID == 12)
                    {
                        //calculate age determined by date of birth
                        var age = client.HIFIS_People.CurrentAge;
                        // Types 27, 37, 2 and 12 need a CurrentAge of at least 60. A client aged
                        // 59 is rejected here, while one aged 60 passes.
                        if (age < 60)
                        {
                            result.ValidationResultCode = ENUMS.CommonClasses.ValidationResultCode.Error;
                            result.ValidationMessages.Add(HIFIS.ENUMS.Labels.Labels.SeniorBenefitsError);
                            return result;
                        }
                    };
                    //below line of code needs to go at the end of the try statement
                    drIncome.Add(ef);
                    UnitOfWork.SaveChanges();
                    // ObjectID is read after SaveChanges, so it carries the key that Entity
                    // Framework fills in from the store on save.
                    result.ObjectID = ef.ClientIncomeID;
                }
                catch (Exception ex)
                {
                    // Any exception thrown inside the try, from the checks, the Add or the save,
                    // becomes validation messages instead of propagating.
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        internal WCFValidationResult UpdateIncome(HIFIS.CONTRACTS.WCFContracts.DataContracts.Incomes wcf, HIFIS.CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                // The stored row is loaded by IncomeID, so the ownership test below compares the
                // stored owner against the incoming flags.
                HIFIS_ClientIncomes ef = drIncome.GetByID(wcf.IncomeID);
                //If owner is null and share is false, OR editable is false
                if ((ef.OwnerOrgID == null && wcf.ShareYN == false) || wcf.EditableYN == false)
                {
                    // For example, a stored owner of null with ShareYN false moves to the caller's
                    // organisation. So does any row sent with EditableYN false. A row owned by
                    // organisation 5 with ShareYN false and EditableYN true keeps its owner.
                    ef.OwnerOrgID = authentication.CurrentOrgID;
                }
                try
                {
                    // The mapper writes the contract's values onto the loaded entity in place,
                    // after the owner adjustment above.
                    FinancialsMapper.ToEF(ref ef, wcf, authentication);
                    drIncome.Update(ef);
                    // Update only marks the entity; the change reaches the store at SaveChanges.
                    UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }


        /// <summary>
        /// Deletes by key with no ownership check. The result carries no ObjectID, only any error
        /// messages.
        /// </summary>
        internal WCFValidationResult RemoveIncome(int incomeID, HIFIS.CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            // The lookup happens outside the try, while errors from Remove or SaveChanges are
            // caught below.
            HIFIS_ClientIncomes ef = drIncome.GetByID(incomeID);
            WCFValidationResult result = new WCFValidationResult(false);

            try
            {
                drIncome.Remove(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        public HIFIS.CONTRACTS.WCFContracts.DataContracts.Expenses GetExpense(int expenseID, HIFIS.CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            return FinancialsMapper.ToWCF(drExpense.GetByID(expenseID), authentication);
        }

        /// <summary>
        /// Same path as InsertIncome but with no source-of-income, indigenous or age checks.
        /// </summary>
        internal WCFValidationResult InsertExpense(HIFIS.CONTRACTS.WCFContracts.DataContracts.Expenses wcf, HIFIS.CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                HIFIS_ClientExpenses ef = FinancialsMapper.ToEF(wcf, authentication);
                // As with incomes, a new expense is always owned by the caller's current
                // organisation.
                ef.OwnerOrgID = authentication.CurrentOrgID;
                try
                {
                    drExpense.Add(ef);
                    UnitOfWork.SaveChanges();
                    // The key is read after the save, once Entity Framework has filled it in.
                    result.ObjectID = ef.ClientExpenseID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        internal WCFValidationResult UpdateExpense(HIFIS.CONTRACTS.WCFContracts.DataContracts.Expenses wcf, HIFIS.CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                // Expenses are loaded by ClientExpenseID and follow the same owner reassignment
                // rule as UpdateIncome.
                HIFIS_ClientExpenses ef = drExpense.GetByID(wcf.ClientExpenseID);
                //If owner is null and share is false, OR editable is false
                if ((ef.OwnerOrgID == null && wcf.ShareYN == false) || wcf.EditableYN == false)
                {
                    ef.OwnerOrgID = authentication.CurrentOrgID;
                }
                try
                {
                    // Values are copied into the tracked entity in place, then marked as updated
                    // and saved in one step.
                    FinancialsMapper.ToEF(ref ef, wcf, authentication);
                    drExpense.Update(ef);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }


        /// <summary>
        /// Mirrors RemoveIncome for expenses: the row is loaded outside the try, and save errors
        /// are folded into the result.
        /// </summary>
        internal WCFValidationResult RemoveExpense(int expenseID, HIFIS.CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            HIFIS_ClientExpenses ef = drExpense.GetByID(expenseID);
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                drExpense.Remove(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        /// <summary>
        /// The id is looked up in the shared liability/asset repository, so the same call returns
        /// either kind.
        /// </summary>
        public HIFIS.CONTRACTS.WCFContracts.DataContracts.LiabilitiesOrAssets GetLiabilityOrAsset(int expenseID, HIFIS.CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            return FinancialsMapper.ToWCF(drLiabilityOrAsset.GetByID(expenseID), authentication);
        }

        /// <summary>
        /// Inserts into the shared table. Whether the row counts as an asset depends on the
        /// IsAssetYN value the mapper copies over.
        /// </summary>
        internal WCFValidationResult InsertLiabilityOrAsset(HIFIS.CONTRACTS.WCFContracts.DataContracts.LiabilitiesOrAssets wcf, HIFIS.CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                HIFIS_LiabilitiesOrAssests ef = FinancialsMapper.ToEF(wcf, authentication);
                // Ownership goes to the caller's current organisation, as with incomes and
                // expenses.
                ef.OwnerOrgID = authentication.CurrentOrgID;
                try
                {
                    drLiabilityOrAsset.Add(ef);
                    UnitOfWork.SaveChanges();
                    // LiabilityOrAssetID is available only after SaveChanges has run.
                    result.ObjectID = ef.LiabilityOrAssetID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        internal WCFValidationResult UpdateLiabilityOrAsset(HIFIS.CONTRACTS.WCFContracts.DataContracts.LiabilitiesOrAssets wcf, HIFIS.CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                // The row is loaded by LiabilityOrAssetID before the owner rule is applied, the
                // same as for incomes and expenses.
                HIFIS_LiabilitiesOrAssests ef = drLiabilityOrAsset.GetByID(wcf.LiabilityOrAssetID);
                //If owner is null and share is false, OR editable is false
                if ((ef.OwnerOrgID == null && wcf.ShareYN == false) || wcf.EditableYN == false)
                {
                    ef.OwnerOrgID = authentication.CurrentOrgID;
                }
                try
                {
                    // If the mapper copies IsAssetYN, an update can move a row between the
                    // Liabilities and Assets lists that GetList builds.
                    FinancialsMapper.ToEF(ref ef, wcf, authentication);
                    drLiabilityOrAsset.Update(ef);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }


        /// <summary>
        /// Removes a liability or asset by key from the shared table, with the same error handling
        /// as the other Remove methods.
        /// </summary>
        internal WCFValidationResult RemoveLiabilityOrAsset(int expenseID, HIFIS.CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            HIFIS_LiabilitiesOrAssests ef = drLiabilityOrAsset.GetByID(expenseID);
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                drLiabilityOrAsset.Remove(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            // When no exception occurred, the result is returned as constructed.
            return result;
        }
    }
}
