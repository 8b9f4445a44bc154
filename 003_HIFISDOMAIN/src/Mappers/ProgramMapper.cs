using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using WCF = HIFIS.CONTRACTS.WCFContracts;

namespace HIFIS.DOMAIN.Mappers {
    /// <summary>
    ///  This class handles converting EF objects to WCF Program objects and converting WCF objects to EF objects.
    /// </summary>
    public static class ProgramMapper {

        /// <summary>
        /// Converts a program to an EF Program
        /// </summary>
        /// <param name="entity">The EF entity to convert to.</param>
        /// <param name="program">The WCF entity to convert.</param>
        /// <param name="authentication">The authentication of the current user.</param>
        /// <returns>An EF Program object.</returns>
        public static HIFIS_Programs ToEF_Program(HIFIS_Programs entity, WCF.DataContracts.Program program, WCF.DataContracts.Authentication authentication) {
            // Overwrites every mapped field of an existing entity. Nullable inputs such as DateEnd
            // or Rate therefore clear stored values.
            entity.OwnerOrgID = program.OwnerOrgID;
            entity.ProgramTypeID = program.ProgramTypeID;
            entity.Name = program.Name;
            entity.ProgramDateStart = program.DateStart;
            entity.ProgramDateEnd = program.DateEnd;
            entity.Comments = program.Comments;
            // IsActive true becomes "Y"; anything else becomes "N".
            entity.ActiveYN = (program.IsActive) ? "Y" : "N";
            entity.TimeUnitTypeID = program.TimeUnitTypeID;
            entity.Rate = program.Rate;
            entity.MaxFundingPerPeriod = program.MaxFundingPerPeriod;
            entity.MaxBedsPerPeriod = program.MaxBedsPerPeriod;

            BaseTableMapper.ToEF(entity, program, authentication);

            return entity;
        }

        /// <summary>
        /// Converts a program service provider to an EF HIFIS_Program_ServiceProviders.
        /// </summary> 
        /// <param name="entity">The EF entity to convert to.</param>
        /// <param name="orgProgram">The WCF entity to convert.</param>
        /// <param name="authentication">The authentication of the current user.</param>
        /// <returns>An EF program service provider object.</returns>
        public static HIFIS_Program_ServiceProviders ToEF_SPProgram(HIFIS_Program_ServiceProviders entity, WCF.DataContracts.ProgramServiceProvider orgProgram, WCF.DataContracts.Authentication authentication) {
            entity.OrganizationID = orgProgram.OrganizationID;
            entity.ProgramID = orgProgram.ProgramID;
            entity.DateStart = orgProgram.DateStart;
            entity.DateEnd = orgProgram.DateEnd;
            // DefaultYN is written here, while ProgramServiceProviderMapper.ToEF does not write
            // it.
            entity.DefaultYN = (orgProgram.DefaultYN) ? "Y" : "N";

            entity.MaxFundingPerPeriod = orgProgram.MaxFundingPerPeriod;
            entity.MaxBedsPerPeriod = orgProgram.MaxBedsPerPeriod;
            entity.TimeUnitTypeID = orgProgram.TimeUnitTypeID;
            entity.Rate = orgProgram.Rate;
            entity.Comments = orgProgram.Comments;

            BaseTableMapper.ToEF(entity, orgProgram, authentication);

            return entity;
        }

        /// <summary>
        /// Converts a fixed cost to an EF fixed cost.
        /// </summary>
        /// <param name="entity">The EF entity to convert to.</param>
        /// <param name="fixedCost">The WCF entity to convert.</param>
        /// <param name="authentication">The authentication of the current user.</param>
        /// <returns>An EF fixed cost object.</returns>
        public static HIFIS_ProgramFixedCosts ToEF_FixedCost(HIFIS_ProgramFixedCosts entity, WCF.DataContracts.ProgramFixedCost fixedCost, WCF.DataContracts.Authentication authentication) {
            // ProgramFixedCostID is not touched, so the entity keeps its own key.
            // ProgramFixedCostMapper.ToEF, by contrast, copies the key from the contract.
            entity.ProgramID = fixedCost.ProgramID;
            entity.Description = fixedCost.Description;
            entity.Amount = fixedCost.Amount;
            entity.DateTo = fixedCost.DateTo;
            entity.DateFrom = fixedCost.DateFrom;
            entity.ShowOnReportsYN = (fixedCost.ShowOnReports) ? "Y" : "N";

            BaseTableMapper.ToEF(entity, fixedCost, authentication);

            return entity;
        }

        /// <summary>
        /// One link row per service type. The base columns come from the owning program contract.
        /// </summary>
        public static HIFIS_Programs_ServiceTypes ToEF_ServiceTypes(HIFIS_Programs_ServiceTypes entity, WCF.DataContracts.Program program, short serviceTypeID, WCF.DataContracts.Authentication authentication) {
            entity.ProgramID = program.ProgramID;
            entity.ServiceTypeID = serviceTypeID;

            BaseTableMapper.ToEF(entity, program, authentication);

            return entity;
        }

        /// <summary>
        /// Default flag for one program service under a provider. The flag is taken from the
        /// provider contract's DefaultYN.
        /// </summary>
        public static HIFIS_ProgramSP_Services_Defaults ToEF_ProgramSP_Services_Defaults(HIFIS_ProgramSP_Services_Defaults entity, WCF.DataContracts.ProgramServiceProvider orgProgram, int programServiceID, WCF.DataContracts.Authentication authentication) { 
            entity.HIFIS_ProgramServiceProviderID = orgProgram.ProgramServiceProviderID;
            entity.DefaultYN = (orgProgram.DefaultYN) ? "Y" : "N";
            entity.ProgramServiceID = programServiceID;

            BaseTableMapper.ToEF(entity, orgProgram, authentication);

            return entity;
        }

        /// <summary>
        /// Only ServiceID and DateStart are copied from the contract. The provider link is not set
        /// here.
        /// </summary>
        public static HIFIS_Services_SP_Programs ToEF_Services_SP_Programs(WCF.DataContracts.ServiceProgram wcf, WCF.DataContracts.Authentication authentication) {
            HIFIS_Services_SP_Programs ef = new HIFIS_Services_SP_Programs();
            ef.ServiceID = wcf.ServiceID;
            ef.DateStart = wcf.DateStart;
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Converts an EF Program object into a WCF Program object.
        /// </summary>
        /// <param name="entity">The EF object to convert.</param>
        /// <param name="authentication">The authentication of the current user.</param>
        /// <returns>A WCF Program object.</returns>
        public static WCF.DataContracts.Program ToWCF_Program(HIFIS_Programs entity, WCF.DataContracts.Authentication authentication) {
            // Full program view. entity.HIFIS_ProgramTypes must be loaded, and so must every
            // navigation property used by the nested provider and fixed-cost mappings.
            WCF.DataContracts.Program program = new WCF.DataContracts.Program();

            // The owner organization is optional. Its name is looked up only when an owner ID is
            // set.
            if (entity.OwnerOrgID != null) {
                program.OwnerOrgID = entity.OwnerOrgID;
                program.OwnerOrgName = BaseTableMapper.OrgName(entity.HIFIS_Organizations, authentication);
            }

            program.ProgramID = entity.ProgramID;
            program.ProgramTypeID = entity.ProgramTypeID;
            program.ProgramTypeName = BaseTableMapper.LanguagePicker(entity.HIFIS_ProgramTypes.NameE, entity.HIFIS_ProgramTypes.NameF, authentication);
            program.Name = entity.Name;
            program.DateStart = entity.ProgramDateStart;
            program.DateEnd = entity.ProgramDateEnd;
            program.Comments = entity.Comments;
            program.IsActive = BaseTableMapper.YNBoolean(entity.ActiveYN);
            program.TimeUnitTypeID = entity.TimeUnitTypeID;

            // The time unit name is filled only when a time unit is set. Otherwise
            // TimeUnitTypeName keeps its default.
            if (entity.TimeUnitTypeID != null)
                program.TimeUnitTypeName = BaseTableMapper.LanguagePicker(entity.HIFIS_TimeUnitTypes.NameE, entity.HIFIS_TimeUnitTypes.NameF, authentication);

            program.Rate = entity.Rate;
            program.MaxFundingPerPeriod = entity.MaxFundingPerPeriod;
            program.MaxBedsPerPeriod = entity.MaxBedsPerPeriod;
            // A program on its own is never the default; only a provider link carries a real
            // default flag.
            program.DefaultYN = false;

            // Add collections
            foreach (var item in entity.HIFIS_Programs_ServiceTypes) program.ServiceTypeIDs.Add(item.ServiceTypeID);

            // Each provider needs HIFIS_Programs and HIFIS_Organizations loaded for
            // ToWCF_SPProgram.
            foreach (var item in entity.HIFIS_Program_ServiceProviders) program.ServiceProviders.Add(ToWCF_SPProgram(item, authentication));

            foreach (var item in entity.HIFIS_ProgramFixedCosts) program.FixedCosts.Add(ToWCF_FixedCost(item, authentication));

            BaseTableMapper.ToWCF(program, entity);

            return program;
        }

        /// <summary>
        /// Program view seen from a service link. The name comes from the program through the
        /// provider link. Service type, owner organization and dates come from the linked service,
        /// not from the program.
        /// </summary>
        public static WCF.DataContracts.Program ToWCF(HIFIS_Services_SP_Programs ef, WCF.DataContracts.Authentication authentication) {
            WCF.DataContracts.Program wcf = new WCF.DataContracts.Program();


            wcf.Name = ef.HIFIS_Program_ServiceProviders.HIFIS_Programs.Name;
            wcf.ServiceTypeID = ef.HIFIS_Services.ServiceTypeID;
            wcf.OwnerOrgName = BaseTableMapper.OrgName(ef.HIFIS_Services.HIFIS_Organizations, authentication);
            wcf.DateStart = ef.HIFIS_Services.DateStart;
            wcf.DateEnd = ef.HIFIS_Services.DateEnd;

            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        /// <summary>
        /// Converts an EF ProgramServiceProvider object into a WCF ProgramServiceProvider object.
        /// </summary>
        /// <param name="entity">The EF object to convert.</param>
        /// <param name="authentication">The authentication of the current user.</param>
        /// <returns>A WCF ProgramServiceProvider object.</returns>
        public static WCF.DataContracts.ProgramServiceProvider ToWCF_SPProgram(HIFIS_Program_ServiceProviders entity, WCF.DataContracts.Authentication authentication) {
            WCF.DataContracts.ProgramServiceProvider program = new WCF.DataContracts.ProgramServiceProvider();
            program.DateEnd = entity.DateEnd;
            program.DateStart = entity.DateStart;
            program.OrganizationID = entity.OrganizationID;
            program.ProgramID = entity.ProgramID;
            program.OwnerOrgID = entity.HIFIS_Programs.OwnerOrgID;
            program.ProgramServiceProviderID = entity.HIFIS_ProgramServiceProviderID;
            program.ProgramServiceProviderName = BaseTableMapper.OrgName(entity.HIFIS_Organizations, authentication);
            program.ProgramName = entity.HIFIS_Programs.Name;
            // Only an exact "Y" maps to true, so "y", "N" and null all map to false.
            program.DefaultYN = (entity.DefaultYN == "Y") ? true : false;
            program.MaxFundingPerPeriod = entity.MaxFundingPerPeriod;
            program.MaxBedsPerPeriod = entity.MaxBedsPerPeriod;
            program.TimeUnitTypeID = entity.TimeUnitTypeID;
            program.Rate = entity.Rate;
            program.Comments = entity.Comments;

            BaseTableMapper.ToWCF(program, entity);

            return program;
        }

        /// <summary>
        /// Converts an EF ProgramFixedCost object into an WCF ProgramFixedCost object.
        /// </summary>
        /// <param name="entity">The EF object to convert.</param>
        /// <param name="authentication">The authentication of the current user.</param>
        /// <returns>An WCF ProgramFixedCost object.</returns>
        public static WCF.DataContracts.ProgramFixedCost ToWCF_FixedCost(HIFIS_ProgramFixedCosts entity, WCF.DataContracts.Authentication authentication) {
            // entity.HIFIS_Programs must be loaded for OwnerOrgID. ShowOnReports is true only for
            // an exact "Y".
            WCF.DataContracts.ProgramFixedCost wcf = new WCF.DataContracts.ProgramFixedCost {
                OwnerOrgID = entity.HIFIS_Programs.OwnerOrgID,
                ProgramFixedCostID = entity.ProgramFixedCostID,
                ProgramID = entity.ProgramID,
                Description = entity.Description,
                Amount = entity.Amount,
                DateTo = entity.DateTo,
                DateFrom = entity.DateFrom,
                ShowOnReports = (entity.ShowOnReportsYN == "Y") ? true : false
            };

            BaseTableMapper.ToWCF(wcf, entity);

            return wcf;
        }
    }
}
