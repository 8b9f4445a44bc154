/*
 * Runs FinancialsService end to end for one new client. It inserts an income, an expense, a
 * liability and an asset, then reads and updates each kind. It checks the client's combined list,
 * removes three of the four records and checks that only the asset remains, with its updated
 * amount. Every call carries the Authentication from TestSession.SignIn. The ObjectID returned by
 * each insert is the key that the later Get, Update and Remove calls use.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J33: income, expenses, liabilities and assets (FinancialsService).</summary>
    public class J33_FinancialsTests
    {
        // A new service object for every call, as the host makes them.
        private FinancialsService service => new FinancialsService();

        [Fact]
        public void IncomesExpensesLiabilitiesAndAssetsAreKept()
        {
            Authentication auth = TestSession.SignIn();
            int clientID = TestClients.Create(auth, "Financials");

            WCFValidationResult income = service.InsertIncome(new Incomes { ClientID = clientID, SourceOfIncomeTypeID = 7, PayAmount = 2000m,
                MonthlyAmount = 2000m, FrequencyTypeID = 6, DateStart = new DateTime(2024, 1, 1), EmployerName = "Acme", IsPrimaryYN = "Y",
                EditableYN = true, ShareYN = true }, auth);
            WCFValidationResult expense = service.InsertExpense(new Expenses { ClientID = clientID, ExpenseTypeID = 1, DateStart = new DateTime(2024, 1, 1),
                ExpenseAmount = 750m, IsEssentialYN = "Y", PayFrequencyTypeID = 6, EditableYN = true, ShareYN = true }, auth);
            // Liabilities and assets share one insert method: IsAssetYN "N" goes with a
            // LiabilityTypeID, and "Y" goes with an AssetTypeID. GetList later returns the two in
            // separate Liabilities and Assets collections.
            WCFValidationResult liability = service.InsertLiabilityOrAsset(new LiabilitiesOrAssets { ClientID = clientID, Amount = 300m,
                LiabilityTypeID = 1, IsAssetYN = "N", CountryID = 1, Description = "Loan", EditableYN = true, ShareYN = true }, auth);
            WCFValidationResult asset = service.InsertLiabilityOrAsset(new LiabilitiesOrAssets { ClientID = clientID, Amount = 5000m,
                AssetTypeID = 1, IsAssetYN = "Y", CountryID = 1, Description = "Car", EditableYN = true, ShareYN = true }, auth);
            // The joined ValidationMessages become the assertion message, so a failed insert shows
            // the service's reasons instead of a bare false.
            foreach (var r in new[] { income, expense, liability, asset })
                Assert.True(r.Success && r.ObjectID != null, string.Join(" | ", r.ValidationMessages));

            Incomes readIncome = service.GetIncome(Convert.ToInt32(income.ObjectID), auth);
            Assert.Equal("Acme", readIncome.EmployerName);
            Assert.Equal(2000m, readIncome.MonthlyAmount);

            // The update sends back the object just read, so IncomeID and the other fields keep
            // their stored values and only MonthlyAmount moves from 2000 to 2100.
            readIncome.MonthlyAmount = 2100m;
            Assert.True(service.UpdateIncome(readIncome, auth).Success);
            Assert.Equal(2100m, service.GetIncome(readIncome.IncomeID, auth).MonthlyAmount);

            Financials list = service.GetList(clientID, auth);
            // A single GetList call fills all four collections for the client. Because the client
            // is new, each collection holds exactly the one row inserted above.
            Assert.Equal(new[] { 2100m }, list.Incomes.Select(i => i.MonthlyAmount));
            Assert.Equal(new[] { 750m }, list.Expenses.Select(e => e.ExpenseAmount));
            Assert.Equal(new[] { "Loan" }, list.Liabilities.Select(l => l.Description));
            Assert.Equal(new[] { "Car" }, list.Assets.Select(a => a.Description));

            Expenses readExpense = service.GetExpense(Convert.ToInt32(expense.ObjectID), auth);
            readExpense.ExpenseAmount = 800m;
            Assert.True(service.UpdateExpense(readExpense, auth).Success);
            LiabilitiesOrAssets readAsset = service.GetLiabilityOrAsset(Convert.ToInt32(asset.ObjectID), auth);
            readAsset.Amount = 4500m;
            Assert.True(service.UpdateLiabilityOrAsset(readAsset, auth).Success);

            Assert.True(service.RemoveIncome(readIncome.IncomeID, auth).Success);
            // RemoveExpense takes ClientExpenseID cast to int, while the income is removed by
            // IncomeID and the liability by its insert ObjectID.
            Assert.True(service.RemoveExpense((int)readExpense.ClientExpenseID, auth).Success);
            Assert.True(service.RemoveLiabilityOrAsset(Convert.ToInt32(liability.ObjectID), auth).Success);
            list = service.GetList(clientID, auth);
            Assert.Empty(list.Incomes);
            Assert.Empty(list.Expenses);
            Assert.Empty(list.Liabilities);
            // The asset was kept, so it shows the 4500 set by UpdateLiabilityOrAsset rather than
            // the inserted 5000. The expense update to 800 is checked only for Success, because
            // the expense is removed before it is read again.
            Assert.Equal(new[] { 4500m }, list.Assets.Select(a => a.Amount));
        }
    }
}
