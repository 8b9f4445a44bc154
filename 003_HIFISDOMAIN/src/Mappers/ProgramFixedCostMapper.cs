using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using WCF = HIFIS.CONTRACTS.WCFContracts;

namespace HIFIS.DOMAIN.Mappers {
    /// <summary>
    ///  This class handles converting ProgramFixedCosts to and from EF and WCF objects. 
    /// </summary>
    public static class ProgramFixedCostMapper {

        /// <summary>
        /// Converts a WCF ProgramFixedCost object into an EF ProgramFixedCost object. 
        /// </summary>
        /// <param name="wcf">The WCF object to convert.</param>
        /// <param name="authentication">The authentication of the current user.</param>
        /// <returns>An EF ProgramFixedCost object.</returns>
        public static HIFIS_ProgramFixedCosts ToEF(WCF.DataContracts.ProgramFixedCost wcf, WCF.DataContracts.Authentication authentication) {

            // ShowOnReports is stored as a Y/N flag rather than a bool.
            HIFIS_ProgramFixedCosts ef = new HIFIS_ProgramFixedCosts {
                Amount = wcf.Amount,
                DateFrom = wcf.DateFrom,
                DateTo = wcf.DateTo,
                Description = wcf.Description,
                ProgramFixedCostID = wcf.ProgramFixedCostID,
                ProgramID = wcf.ProgramID,
                ShowOnReportsYN = BaseTableMapper.YNBoolean(wcf.ShowOnReports)
            };

            // The base columns are set after the fixed-cost fields, using the caller's
            // authentication.
            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }

        /// <summary>
        /// Converts an EF ProgramFixedCost object into an WCF ProgramFixedCost object.
        /// </summary>
        /// <param name="ef">The EF object to convert.</param>
        /// <param name="authentication">The authentication of the current user.</param>
        /// <returns>An WCF ProgramFixedCost object.</returns>
        public static WCF.DataContracts.ProgramFixedCost ToWCF(HIFIS_ProgramFixedCosts ef, WCF.DataContracts.Authentication authentication) {

            // OwnerOrgID is read through ef.HIFIS_Programs, so the owning program must be loaded.
            WCF.DataContracts.ProgramFixedCost wcf = new WCF.DataContracts.ProgramFixedCost {
                Amount = ef.Amount,
                DateFrom = ef.DateFrom,
                DateTo = ef.DateTo,
                Description = ef.Description,
                ProgramFixedCostID = ef.ProgramFixedCostID,
                OwnerOrgID = ef.HIFIS_Programs.OwnerOrgID,
                ProgramID = ef.ProgramID,
                ShowOnReports = BaseTableMapper.YNBoolean(ef.ShowOnReportsYN)
            };

            // Copies the shared base columns onto the contract.
            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

    }
}
