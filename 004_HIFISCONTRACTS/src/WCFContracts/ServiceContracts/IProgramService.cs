using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS.CommonClasses;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// The WCF Service programm contract.
    /// </summary>
    [ServiceContract]
    public interface IProgramService
    {
        /// <summary>
        /// Gets the list of programs that are being offered to <see cref="Client"/> with a list item to display in a grid.
        /// </summary>
        /// <param name="filters">The filters.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns>A list of programs with procedure list items that the client is currently happening in or has not completed</returns>
        [OperationContract]
        List<Program> GetClientProgramsList(ProgramFilter filters, Authentication authentication);
        /// <summary>
        /// Gets the <see cref="Program"/> specified by the identifier.
        /// </summary>
        /// <param name="programID">The program identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns>the completed <see cref="Program"/>.</returns>
        [OperationContract]
        Program GetProgram(int programID, Authentication authentication);
        /// <summary>
        /// Gets the programs attached to <see cref="Organization" />.
        /// </summary>
        /// <param name="organizationID">The organization identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <param name="isFilteredByOrganization">if set to <c>true</c> [is filtered by organization].</param>
        /// <param name="isFilteredByActive">if set to <c>true</c> [is filtered by active].</param>
        /// <returns>the partial programs list, filtered as neccessary.</returns>
        [OperationContract]
        List<Program> GetPrograms(int organizationID, Authentication authentication, bool isFilteredByOrganization, bool isFilteredByActive);
        /// <summary>
        /// Gets the report programs.
        /// </summary>
        /// <param name="organizationID">The organization identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <param name="isFilteredByOrganization">if set to <c>true</c> [is filtered by organization].</param>
        /// <param name="isFilteredByActive">if set to <c>true</c> [is filtered by active].</param>
        /// <returns>the partial programs list, filtered as neccessary.</returns>
        [OperationContract]
        List<Program> GetReportPrograms(int organizationID, Authentication authentication, bool isFilteredByOrganization, bool isFilteredByActive);
        /// <summary>
        /// Inserts the specified WCF object.
        /// </summary>
        /// <param name="wcf">The WCF.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns>a valid or invalid WCF validation result indicating the insert success status.</returns>
        [OperationContract]
        WCFValidationResult Insert(Program wcf, Authentication authentication);
        /// <summary>
        /// Updates the specified WCF object.
        /// </summary>
        /// <param name="wcf">The WCF.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns>a valid or invalid WCF validation result indicating the update success status.</returns>
        [OperationContract]
        WCFValidationResult Update(Program wcf, Authentication authentication);
        /// <summary>
        /// Gets the service providers attchment information.
        /// </summary>
        /// <param name="programServiceProviderID">The program service provider identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns>a ProgramServiceProvider describing indicating subscription and status</returns>
        [OperationContract]
        ProgramServiceProvider GetServiceProvidersAttchmentInfo(int programServiceProviderID, Authentication authentication);


        /// <summary>
        /// Gets the programs attached service provider.
        /// </summary>
        /// <param name="programID">The program identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns>the program service providers subscribed to a program</returns>
        [OperationContract]
        List<ProgramServiceProvider> GetProgramsAttachedServiceProviders(int programID, Authentication authentication);


        /// <summary>
        /// Gets the programs attached services.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="pagination">The pagination.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns>a paged list of the services attached to programs</returns>
        [OperationContract]
        PagedList<MiniService> GetProgramsAttachedServices(MiniServiceFilter filter, Pagination pagination, Authentication authentication);


        /// <summary>
        /// Gets the active service provider programs by service type.
        /// </summary>
        /// <param name="authentication">The authentication.</param>
        /// <param name="serviceType">Type of the service.</param>
        /// <param name="OrgID">The org identifier.</param>
        /// <param name="filters">The filters.</param>
        /// <returns>the current service providers subscribed to a program with the passed service type</returns>
        [OperationContract]
        List<ProgramServiceProvider> GetActiveServiceProviderProgramsByServiceType(Authentication authentication, ServiceTypes serviceType, int? OrgID, ProgramFilter filters = null);

        /// <summary>
        /// Gets the active service provider programs by service type identifier.
        /// </summary>
        /// <param name="authentication">The authentication.</param>
        /// <param name="serviceType">Type of the service.</param>
        /// <param name="OrgID">The org identifier.</param>
        /// <param name="filters">The filters.</param>
        /// <returns>the current service providers subscribed to a program with the passed service type</returns>
        [OperationContract]
        List<ProgramServiceProvider> GetActiveServiceProviderProgramsByServiceTypeID(Authentication authentication, short serviceType, int? OrgID, ProgramFilter filters = null);

        /// <summary>
        /// Inserts the service provider program.
        /// </summary>
        /// <param name="wcfs">The WCFs.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns>a validation result indicating the final status of the data update</returns>
        [OperationContract]
        WCFValidationResult InsertServiceProviderProgram(List<ProgramServiceProvider> wcfs, Authentication authentication);


        /// <summary>
        /// Updates the service provider program.
        /// </summary>
        /// <param name="wcf">The WCF.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        WCFValidationResult UpdateServiceProviderProgram(ProgramServiceProvider wcf, Authentication authentication);


        /// <summary>
        /// Removes the service provider program.
        /// </summary>
        /// <param name="programServiceProviderID">The program service provider identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns>a status indicator of the success of the service program removal</returns>
        [OperationContract]
        WCFValidationResult RemoveServiceProviderProgram(int programServiceProviderID, Authentication authentication);


        /// <summary>
        /// Makes the default provider program.
        /// </summary>
        /// <param name="programID">The program identifier.</param>
        /// <param name="currentOrgID">The current org identifier.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        WCFValidationResult MakeDefaultProviderProgram(int programID, int currentOrgID, Authentication authentication);


        /// <summary>
        /// Makes the default service provider program.
        /// </summary>
        /// <param name="programID">The program identifier.</param>
        /// <param name="serviceTypeID">The service type identifier.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        WCFValidationResult MakeDefaultServiceProviderProgram(int programID, int serviceTypeID, Authentication authentication);


        /// <summary>
        /// Copies the service provider program subscription.
        /// </summary>
        /// <param name="fromServiceProviderID">From service provider identifier.</param>
        /// <param name="toServiceProviderID">To service provider identifier.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        WCFValidationResult CopyServiceProviderProgramSubscription(int fromServiceProviderID, int toServiceProviderID, Authentication authentication);


        /// <summary>
        /// Gets the fixed cost.
        /// </summary>
        /// <param name="programFixedCostID">The program fixed cost identifier.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        ProgramFixedCost GetFixedCost(int programFixedCostID, Authentication authentication);


        /// <summary>
        /// Gets the fixed costs.
        /// </summary>
        /// <param name="programID">The program identifier.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        List<ProgramFixedCost> GetFixedCosts(int programID, Authentication authentication);
        /// <summary>
        /// Inserts the fixed cost.
        /// </summary>
        /// <param name="wcf">The WCF.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        WCFValidationResult InsertFixedCost(ProgramFixedCost wcf, Authentication authentication);


        /// <summary>
        /// Updates the fixed cost.
        /// </summary>
        /// <param name="wcf">The WCF.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        WCFValidationResult UpdateFixedCost(ProgramFixedCost wcf, Authentication authentication);


        /// <summary>
        /// Removes the fixed cost.
        /// </summary>
        /// <param name="programFixedCostID">The program fixed cost identifier.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        WCFValidationResult RemoveFixedCost(int programFixedCostID, Authentication authentication);


        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="filters">The filters.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        List<MiniService> GetList(MiniServiceFilter filters, Authentication authentication);
        /// <summary>
        /// Removes the service program.
        /// </summary>
        /// <param name="serviceID">The service identifier.</param>
        /// <param name="programID">The program identifier.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        WCFValidationResult RemoveFromService(long serviceID, long programID, Authentication authentication);


        /// <summary>
        /// Edits the service program.
        /// </summary>
        /// <param name="serviceProgram">The service program.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        WCFValidationResult EditServiceProgram(ServiceProgram serviceProgram, Authentication authentication);


        /// <summary>
        /// Gets the service program.
        /// </summary>
        /// <param name="serviceProgramID">The service program identifier.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        ServiceProgram GetServiceProgram(long serviceProgramID, Authentication authentication);


        /// <summary>
        /// Gets the service program i ds.
        /// </summary>
        /// <param name="serviceID">The service identifier.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        List<int> GetServiceProgramIDs(long serviceID, Authentication authentication);


        /// <summary>
        /// Updates the service programs.
        /// </summary>
        /// <param name="serviceID">The service identifier.</param>
        /// <param name="programIDs">The program i ds.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        WCFValidationResult UpdateServicePrograms(long serviceID, List<int> programIDs, Authentication authentication);

        /// <summary>
        /// Adds the payment.
        /// </summary>
        /// <param name="payment">The payment.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        WCFValidationResult AddPayment(Payment payment, Authentication authentication);


        /// <summary>
        /// Gets the payment.
        /// </summary>
        /// <param name="paymentID">The payment identifier.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        Payment GetPayment(long paymentID, Authentication authentication);


        /// <summary>
        /// Removes the payment.
        /// </summary>
        /// <param name="paymentID">The payment identifier.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        WCFValidationResult RemovePayment(long paymentID, Authentication authentication);


        /// <summary>
        /// Edits the payment.
        /// </summary>
        /// <param name="payment">The payment.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        WCFValidationResult EditPayment(Payment payment, Authentication authentication);


        /// <summary>
        /// Adds the service programs.
        /// </summary>
        /// <param name="wcf">The WCF.</param>
        /// <param name="authentication">The authentication.</param>
        [OperationContract]
        WCFValidationResult AddServicePrograms(List<ServiceProgram> wcf, Authentication authentication);
    }
}
