/*
 * Maps three kinds of client financial record between entity rows and contracts: incomes,
 * expenses, and liabilities or assets. All three follow the same pattern. Reading copies the
 * fields, adds the owner organization when OwnerOrgID is set, and turns the EditableYN and ShareYN
 * strings into booleans. Writing uses a creating overload that allocates an empty entity and
 * passes it to a ref overload, which can also fill an existing row. The sharing flags are written
 * only when the application settings enable sharing, and BaseTableMapper fills the common columns
 * last.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.Mappers
{
    public static class FinancialsMapper
    {
        public static Incomes ToWCF(HIFIS_ClientIncomes ef, Authentication authentication)
        {

            Incomes wcf = new Incomes()
            {
                ClientID = ef.ClientID,
                IncomeID = ef.ClientIncomeID,
                DateEnd = ef.DateEnd,
                DateStart = ef.DateStart,
                FrequencyTypeID = ef.FrequencyTypeID,
                MonthlyAmount = ef.MonthlyAmount,
                SourceOfIncomeTypeID = ef.IncomeTypeID,
                IsPrimaryYN = ef.PrimaryYN,
                EmployerName = ef.EmployerName,
                EmployerTypeID = ef.EmployerTypeID,
                EmploymentTypeID = ef.EmploymentTypeID,
                HoursDays = ef.HoursDays
            };
            // The name is read through HIFIS_Organizations, so that navigation must be loaded
            // whenever OwnerOrgID has a value. With no owner, both fields keep their defaults.
            if (ef.OwnerOrgID != null)
            {
                wcf.OwnerOrgID = ef.OwnerOrgID;
                wcf.OwnerOrgName = ef.HIFIS_Organizations.Name;
            }
            // A null flag reads as true, so rows saved while sharing was off come back as editable
            // and shared. Only null or an exact "Y" gives true; "N" or a lowercase "y" gives
            // false.
            wcf.EditableYN = ef.EditableYN == null || ef.EditableYN.Equals("Y");
            wcf.ShareYN = ef.ShareYN == null || ef.ShareYN.Equals("Y");

            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        public static HIFIS_ClientIncomes ToEF(Incomes wcf, Authentication authentication)
        {
            HIFIS_ClientIncomes ef = new HIFIS_ClientIncomes();
            // The ref overload does all the copying and returns the same instance it was given.
            ToEF(ref ef, wcf, authentication);

            return ef;
        }

        public static HIFIS_ClientIncomes ToEF(ref HIFIS_ClientIncomes ef, Incomes wcf, Authentication authentication)
        {
            ef.ClientID = wcf.ClientID;
            ef.ClientIncomeID = wcf.IncomeID;
            ef.DateEnd = wcf.DateEnd;
            ef.DateStart = wcf.DateStart;
            ef.FrequencyTypeID = wcf.FrequencyTypeID;
            ef.MonthlyAmount = wcf.MonthlyAmount;
            ef.IncomeTypeID = wcf.SourceOfIncomeTypeID;
            // The primary flag is copied as is, with none of the "Y"/"N" conversion used for the
            // sharing flags.
            ef.PrimaryYN = wcf.IsPrimaryYN;
            ef.EmployerName = wcf.EmployerName;
            ef.EmployerTypeID = wcf.EmployerTypeID;
            ef.EmploymentTypeID = wcf.EmploymentTypeID;
            ef.HoursDays = wcf.HoursDays;
            // With sharing disabled, EditableYN and ShareYN are left untouched. They stay null on
            // a new row, which ToWCF later reads as true, or keep their stored values on an
            // existing one.
            if (authentication.AppSettings.EnableSharing())
            {
                ef.EditableYN = wcf.EditableYN ? "Y" : "N";
                ef.ShareYN = wcf.ShareYN ? "Y" : "N";
            }
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        public static Expenses ToWCF(HIFIS_ClientExpenses ef, Authentication authentication)
        {

            Expenses wcf = new Expenses()
            {
                ClientID = ef.ClientID,
                ClientExpenseID = ef.ClientExpenseID,
                DateEnd = ef.DateEnd,
                DateStart = ef.DateStart,
                PayFrequencyTypeID = ef.PayFrequencyTypeID,
                ExpenseAmount = ef.ExpenseAmount,
                ExpenseTypeID = ef.ExpenseTypeID,
                IsEssentialYN = ef.IsEssentialYN,
                ExpenseHoursDays = ef.ExpenseHoursDays
            };
            // The same owner rule as for incomes applies: HIFIS_Organizations must be loaded when
            // OwnerOrgID is set.
            if (ef.OwnerOrgID != null)
            {
                wcf.OwnerOrgID = ef.OwnerOrgID;
                wcf.OwnerOrgName = ef.HIFIS_Organizations.Name;
            }
            // Null or "Y" reads as true, as for incomes.
            wcf.EditableYN = ef.EditableYN == null || ef.EditableYN.Equals("Y");
            wcf.ShareYN = ef.ShareYN == null || ef.ShareYN.Equals("Y");

            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        public static HIFIS_ClientExpenses ToEF(Expenses wcf, Authentication authentication)
        {
            HIFIS_ClientExpenses ef = new HIFIS_ClientExpenses();
            // Delegates to the ref overload so that new and existing rows share one copy routine.
            ToEF(ref ef, wcf, authentication);

            return ef;
        }

        public static HIFIS_ClientExpenses ToEF(ref HIFIS_ClientExpenses ef, Expenses wcf, Authentication authentication)
        {
            ef.ClientID = wcf.ClientID;
            ef.ClientExpenseID = wcf.ClientExpenseID;
            ef.DateEnd = wcf.DateEnd;
            ef.DateStart = wcf.DateStart;
            ef.PayFrequencyTypeID = wcf.PayFrequencyTypeID;
            ef.ExpenseAmount = wcf.ExpenseAmount;
            ef.ExpenseTypeID = wcf.ExpenseTypeID;
            ef.IsEssentialYN = wcf.IsEssentialYN;
            ef.ExpenseHoursDays = wcf.ExpenseHoursDays;
            // The sharing flags are written only when sharing is enabled; otherwise the entity's
            // current values remain.
            if (authentication.AppSettings.EnableSharing())
            {
                ef.EditableYN = wcf.EditableYN ? "Y" : "N";
                ef.ShareYN = wcf.ShareYN ? "Y" : "N";
            }
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        public static LiabilitiesOrAssets ToWCF(HIFIS_LiabilitiesOrAssests ef, Authentication authentication)
        {

            LiabilitiesOrAssets wcf = new LiabilitiesOrAssets()
            {
                ClientID = ef.ClientID,
                Amount = ef.Amount,
                AssetTypeID = ef.AssetTypeID,
                CountryID = ef.CountryID,
                DateEnd = ef.DateEnd,
                DateStart = ef.DateStart,
                Description = ef.Description,
                IsAssetYN = ef.IsAssetYN,
                LiabilityOrAssetID = ef.LiabilityOrAssetID,
                LiabilityTypeID = ef.LiabilityTypeID,
                ProvinceID = ef.ProvinceID
            };

            // The owner organization is added only when OwnerOrgID is set, and it needs the
            // HIFIS_Organizations navigation to be loaded.
            if(ef.OwnerOrgID != null)
            {
                wcf.OwnerOrgID = ef.OwnerOrgID;
                wcf.OwnerOrgName = ef.HIFIS_Organizations.Name;
            }
            // A missing flag is treated as editable and shared, matching the other two readers.
            wcf.EditableYN = ef.EditableYN == null || ef.EditableYN.Equals("Y");
            wcf.ShareYN = ef.ShareYN == null || ef.ShareYN.Equals("Y");

            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        public static HIFIS_LiabilitiesOrAssests ToEF(LiabilitiesOrAssets wcf, Authentication authentication)
        {
            HIFIS_LiabilitiesOrAssests ef = new HIFIS_LiabilitiesOrAssests();
            // A fresh entity is filled by the ref overload below.
            ToEF(ref ef, wcf, authentication);

            return ef;
        }

        public static HIFIS_LiabilitiesOrAssests ToEF(ref HIFIS_LiabilitiesOrAssests ef, LiabilitiesOrAssets wcf, Authentication authentication)
        {
            ef.ClientID = wcf.ClientID;
            ef.Amount = wcf.Amount;
            ef.AssetTypeID = wcf.AssetTypeID;
            ef.CountryID = wcf.CountryID;
            ef.DateEnd = wcf.DateEnd;
            ef.DateStart = wcf.DateStart;
            ef.Description = wcf.Description;
            // IsAssetYN is copied unchanged; it tells whether the row is an asset or a liability.
            ef.IsAssetYN = wcf.IsAssetYN;
            ef.LiabilityOrAssetID = wcf.LiabilityOrAssetID;
            ef.LiabilityTypeID = wcf.LiabilityTypeID;
            ef.ProvinceID = wcf.ProvinceID;
            // The sharing flags change only under the sharing setting, so saving with sharing off
            // preserves what an existing row already holds.
            if (authentication.AppSettings.EnableSharing())
            {
                ef.EditableYN = wcf.EditableYN ? "Y" : "N";
                ef.ShareYN = wcf.ShareYN ? "Y" : "N";
            }
            // The common columns are filled last, after every field specific to the record.
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
    }
}
