using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using WCF = HIFIS.CONTRACTS.WCFContracts;

namespace HIFIS.DOMAIN.Mappers {
    /// <summary>
    ///  This class handles converting ProgramServiceProviders to and from EF and WCF objects. 
    /// </summary>
    public static class ProgramServiceProviderMapper {

        /// <summary>
        /// Converts a WCF ProgramServiceProvider object into an EF ProgramServiceProvider object. 
        /// </summary>
        /// <param name="wcf">The WCF object to convert.</param>
        /// <param name="authentication">The authentication of the current user.</param>
        /// <returns>An EF ProgramServiceProvider object.</returns>
        public static HIFIS_Program_ServiceProviders ToEF(WCF.DataContracts.ProgramServiceProvider wcf, WCF.DataContracts.Authentication authentication) {

            // DefaultYN is not set here and keeps the entity's default.
            // ProgramMapper.ToEF_SPProgram is the mapping that writes it.
            HIFIS_Program_ServiceProviders ef = new HIFIS_Program_ServiceProviders {
                DateEnd = wcf.DateEnd,
                DateStart = wcf.DateStart,
                OrganizationID = wcf.OrganizationID,
                ProgramID = wcf.ProgramID,
                HIFIS_ProgramServiceProviderID = wcf.ProgramServiceProviderID,
                MaxFundingPerPeriod = wcf.MaxFundingPerPeriod,
                MaxBedsPerPeriod = wcf.MaxBedsPerPeriod,
                TimeUnitTypeID = wcf.TimeUnitTypeID,
                Rate = wcf.Rate,
                Comments = wcf.Comments
            };

            // Adds the shared base columns, using the caller's authentication.
            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }

        /// <summary>
        /// Converts an EF ProgramServiceProvider object into an WCF ProgramServiceProvider object.
        /// </summary>
        /// <param name="ef">The EF object to convert.</param>
        /// <param name="authentication">The authentication of the current user.</param>
        /// <returns>An WCF ProgramServiceProvider object.</returns>
        public static WCF.DataContracts.ProgramServiceProvider ToWCF(HIFIS_Program_ServiceProviders ef, WCF.DataContracts.Authentication authentication) {
            // The organization name is resolved before the contract is built, for the caller's
            // authentication. ef.HIFIS_Organizations must be loaded.
            string orgName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication);

            // ef.HIFIS_Programs must be loaded for ProgramName. Unlike
            // ProgramMapper.ToWCF_SPProgram, this mapping leaves DefaultYN and OwnerOrgID at their
            // defaults.
            WCF.DataContracts.ProgramServiceProvider wcf = new WCF.DataContracts.ProgramServiceProvider {
                DateEnd = ef.DateEnd,
                DateStart = ef.DateStart,
                OrganizationID = ef.OrganizationID,
                ProgramID = ef.ProgramID,
                ProgramName = ef.HIFIS_Programs.Name,
                ProgramServiceProviderID = ef.HIFIS_ProgramServiceProviderID,
                ProgramServiceProviderName = orgName,
                MaxFundingPerPeriod = ef.MaxFundingPerPeriod,
                MaxBedsPerPeriod = ef.MaxBedsPerPeriod,
                TimeUnitTypeID = ef.TimeUnitTypeID,
                Rate = ef.Rate,
                Comments = ef.Comments
            };

            // Copies the shared base columns onto the contract.
            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

    }
}
