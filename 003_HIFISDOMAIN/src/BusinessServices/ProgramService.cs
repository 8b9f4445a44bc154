/*
 * Serves the program contract by passing every call, along with its Authentication, unchanged to a
 * ProgramBusinessRules object. Through that object it handles programs, service provider links,
 * fixed costs, service-program links and payments. The class keeps no fields of its own. Each read
 * of its private property builds a fresh rules object over the UnitOfWork inherited from
 * BaseService, so any context shared between calls lives in that unit of work. Results and
 * validation outcomes come back exactly as the rules layer returns them.
 */
using System.Collections.Generic;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Runtime.Caching;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class ProgramService : BaseService, IProgramService
    {
        /// <summary>
        /// A new rules object is built on every read, so two uses in one method would mean two
        /// rules objects. Each is handed whatever UnitOfWork the base class exposes at that moment.
        /// </summary>
        private ProgramBusinessRules ProgramBusinessRules
        {
            get
            {
                return new ProgramBusinessRules(UnitOfWork);
            }
        }
        public Program GetProgram(int programID, Authentication authentication)
        {
            return ProgramBusinessRules.GetProgram(programID, authentication);
        }

        /// <summary>
        /// The two flags and organizationID go through untouched. Any narrowing by organization or
        /// by active status is decided inside the rules layer.
        /// </summary>
        public List<Program> GetPrograms(int organizationID, Authentication authentication, bool isFilteredByOrganization, bool isFilteredByActive)
        {
            return ProgramBusinessRules.GetPrograms(organizationID, authentication, isFilteredByOrganization, isFilteredByActive);
        }
        /// <summary>
        /// Takes the same arguments as GetPrograms but goes to the rules' separate report query.
        /// Changing one of those queries leaves the other alone.
        /// </summary>
        public List<Program> GetReportPrograms(int organizationID, Authentication authentication, bool isFilteredByOrganization, bool isFilteredByActive)
        {
            return ProgramBusinessRules.GetReportPrograms(organizationID, authentication, isFilteredByOrganization, isFilteredByActive);
        }

        /// <summary>
        /// All filtering criteria travel inside the ProgramFilter object rather than as separate
        /// parameters.
        /// </summary>
        public List<Program> GetClientProgramsList(ProgramFilter filters, Authentication authentication)
        {
            return ProgramBusinessRules.GetClientProgramsList(filters, authentication);
        }

        /// <summary>
        /// The rules layer reports failures through the returned WCFValidationResult. Callers
        /// should inspect it rather than assume the insert succeeded.
        /// </summary>
        public WCFValidationResult Insert(Program wcf, Authentication authentication)
        {
            return ProgramBusinessRules.Insert(wcf, authentication);
        }

        public WCFValidationResult Update(Program wcf, Authentication authentication)
        {
            return ProgramBusinessRules.Update(wcf, authentication);
        }

        /// <summary>
        /// Looks up one program/provider link by that link's own ID, not by a program ID.
        /// </summary>
        public ProgramServiceProvider GetServiceProvidersAttchmentInfo(int programServiceProviderID, Authentication authentication)
        {
            return ProgramBusinessRules.GetServiceProvidersAttchmentInfo(programServiceProviderID, authentication);
        }
        /// <summary>
        /// Returns every provider link for one program, in contrast to the single-link lookup
        /// above.
        /// </summary>
        public List<ProgramServiceProvider> GetProgramsAttachedServiceProviders(int programID, Authentication authentication)
        {
            return ProgramBusinessRules.GetProgramsAttachedServiceProviders(programID, authentication);
        }
        /// <summary>
        /// Paging is applied by the rules layer, and the PagedList it builds is returned as is.
        /// </summary>
        public PagedList<MiniService> GetProgramsAttachedServices(MiniServiceFilter filter, Pagination pagination, Authentication authentication)
        {
            return ProgramBusinessRules.GetProgramsAttachedServices(filter, pagination, authentication);
        }

        /// <summary>
        /// The enum is cast to short, so this overload and
        /// GetActiveServiceProviderProgramsByServiceTypeID reach the same rules method. For
        /// example, an enum member with value 2 arrives as (short)2, exactly as if 2 were passed to
        /// the ID overload. The filters argument defaults to null and is forwarded as null, and
        /// OrgID may also be null.
        /// </summary>
        public List<ProgramServiceProvider> GetActiveServiceProviderProgramsByServiceType(Authentication authentication, ENUMS.CommonClasses.ServiceTypes serviceType, int? OrgID, ProgramFilter filters = null)
        {
            return ProgramBusinessRules.GetActiveServiceProviderProgramsByServiceType(authentication, (short)serviceType, OrgID, filters);
        }

        /// <summary>
        /// Takes the raw short for callers that hold a service type ID rather than the enum.
        /// </summary>
        public List<ProgramServiceProvider> GetActiveServiceProviderProgramsByServiceTypeID(Authentication authentication, short serviceType, int? OrgID, ProgramFilter filters = null)
        {
            return ProgramBusinessRules.GetActiveServiceProviderProgramsByServiceType(authentication, serviceType, OrgID, filters);
        }

        /// <summary>
        /// The whole list goes to the rules layer in one call, which returns a single
        /// WCFValidationResult for the batch.
        /// </summary>
        public WCFValidationResult InsertServiceProviderProgram(List<ProgramServiceProvider> wcfs, Authentication authentication)
        {
            return ProgramBusinessRules.InsertServiceProviderProgram(wcfs, authentication);
        }

        public WCFValidationResult UpdateServiceProviderProgram(ProgramServiceProvider wcf, Authentication authentication)
        {
            return ProgramBusinessRules.UpdateServiceProviderProgram(wcf, authentication);
        }

        public WCFValidationResult RemoveServiceProviderProgram(int programServiceProviderID, Authentication authentication)
        {
            return ProgramBusinessRules.RemoveServiceProviderProgram(programServiceProviderID, authentication);
        }

        /// <summary>
        /// The default is scoped by currentOrgID here, whereas the method below takes a
        /// serviceTypeID instead.
        /// </summary>
        public WCFValidationResult MakeDefaultProviderProgram(int programID, int currentOrgID, Authentication authentication)
        {
            return ProgramBusinessRules.MakeDefaultProviderProgram(programID, currentOrgID, authentication);
        }
        public WCFValidationResult MakeDefaultServiceProviderProgram(int programID, int serviceTypeID, Authentication authentication)
        {
            return ProgramBusinessRules.MakeDefaultServiceProviderProgram(programID, serviceTypeID, authentication);
        }
        /// <summary>
        /// The two provider IDs keep their order into the rules call. Swapping them at a call site
        /// swaps them there too.
        /// </summary>
        public WCFValidationResult CopyServiceProviderProgramSubscription(int fromServiceProviderID, int toServiceProviderID, Authentication authentication)
        {
            return ProgramBusinessRules.CopyServiceProviderProgramSubscription(fromServiceProviderID, toServiceProviderID, authentication);
        }
        public ProgramFixedCost GetFixedCost(int programFixedCostID, Authentication authentication)
        {
            return ProgramBusinessRules.GetFixedCost(programFixedCostID, authentication);
        }

        /// <summary>
        /// Lists fixed costs by program ID, while GetFixedCost above takes a fixed-cost ID.
        /// </summary>
        public List<ProgramFixedCost> GetFixedCosts(int programID, Authentication authentication)
        {
            return ProgramBusinessRules.GetFixedCosts(programID, authentication);
        }

        public WCFValidationResult InsertFixedCost(ProgramFixedCost wcf, Authentication authentication)
        {
            return ProgramBusinessRules.InsertFixedCost(wcf, authentication);
        }

        public WCFValidationResult UpdateFixedCost(ProgramFixedCost wcf, Authentication authentication)
        {
            return ProgramBusinessRules.UpdateFixedCost(wcf, authentication);
        }

        public WCFValidationResult RemoveFixedCost(int programFixedCostID, Authentication authentication)
        {
            return ProgramBusinessRules.RemoveFixedCost(programFixedCostID, authentication);
        }
        public List<MiniService> GetList(MiniServiceFilter filters, Authentication authentication)
        {
            return ProgramBusinessRules.GetList(filters, authentication);
        }
        /// <summary>
        /// Both IDs are long here, while program IDs elsewhere in this class are int.
        /// </summary>
        public WCFValidationResult RemoveFromService(long serviceID, long programID, Authentication authentication)
        {
            return ProgramBusinessRules.RemoveFromService(serviceID, programID, authentication);
        }
        public WCFValidationResult EditServiceProgram(ServiceProgram serviceProgram, Authentication authentication)
        {
            return ProgramBusinessRules.EditServiceProgram(serviceProgram, authentication);
        }

        public ServiceProgram GetServiceProgram(long serviceProgramID, Authentication authentication)
        {
            return ProgramBusinessRules.GetServiceProgram(serviceProgramID, authentication);
        }

        public List<int> GetServiceProgramIDs(long serviceID, Authentication authentication)
        {
            return ProgramBusinessRules.GetServiceProgramIDs(serviceID, authentication);
        }

        /// <summary>
        /// Hands over the complete list of program IDs for one service in a single call. How it
        /// combines with existing links is settled in the rules layer.
        /// </summary>
        public WCFValidationResult UpdateServicePrograms(long serviceID, List<int> programIDs, Authentication authentication)
        {
            return ProgramBusinessRules.UpdateServicePrograms(serviceID, programIDs, authentication);
        }

        /// <summary>
        /// Payment operations also live on ProgramBusinessRules, so they share its construction
        /// over UnitOfWork.
        /// </summary>
        public WCFValidationResult AddPayment(Payment payment, Authentication authentication)
        {
            return ProgramBusinessRules.AddPayment(payment, authentication);
        }

        public Payment GetPayment(long paymentID, Authentication authentication)
        {
            return ProgramBusinessRules.GetPayment(paymentID, authentication);
        }

        public WCFValidationResult RemovePayment(long paymentID, Authentication authentication)
        {
            return ProgramBusinessRules.RemovePayment(paymentID, authentication);
        }

        public WCFValidationResult EditPayment(Payment payment, Authentication authentication)
        {
            return ProgramBusinessRules.EditPayment(payment, authentication);
        }

        /// <summary>
        /// Adds several service-program links in one call with one validation result.
        /// </summary>
        public WCFValidationResult AddServicePrograms(List<ServiceProgram> wcf, Authentication authentication)
        {
            return ProgramBusinessRules.AddServicePrograms(wcf, authentication);
        }
    }
}
