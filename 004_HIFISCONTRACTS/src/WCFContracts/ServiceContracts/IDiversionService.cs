using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// Interface for Diversion service operations
    /// </summary>
    [ServiceContract]
    public interface IDiversionService
    {
        /// <summary>
        /// Get a single diversion
        /// </summary>
        /// <param name="diversionID">Diversion ID</param>
        /// <param name="authentication">For authorization</param>
        /// <returns>The diversion</returns>
        [OperationContract]
        Diversion Get(int diversionID, Authentication authentication);

        /// <summary>
        /// Get a paged list of diversions
        /// </summary>
        /// <param name="authentication">For authorization</param>
        /// <param name="filter">Diversion filter</param>
        /// <param name="pagination">List pagination</param>
        /// <returns>List of diversions</returns>
        [OperationContract]
        PagedList<Diversion> GetPagedList(Authentication authentication, DiversionFilter filter, Pagination pagination);

        /// <summary>
        /// A count of diversions with each status
        /// </summary>
        /// <param name="authentication">For authorization</param>
        [OperationContract]
        List<DiversionStatusCount> GetDiversionCounts(Authentication authentication);

        /// <summary>
        /// Unlike GetPagedList, this returns every workflow step, with no filter or pagination.
        /// </summary>
        [OperationContract]
        List<DiversionWorkFlowSteps> GetWorkFlowSteps(Authentication authentication);

        /// <summary>
        /// WCF matches parameters by name in the message, so renaming the lower-case stepid changes
        /// the contract.
        /// </summary>
        [OperationContract]
        DiversionWorkFlowSteps GetWorkFlowStep(int stepid, Authentication authentication);

        /// <summary>
        /// Takes the whole step object, unlike GetWorkFlowStep, which takes only an ID. Callers
        /// inspect the returned WCFValidationResult for the outcome.
        /// </summary>
        [OperationContract]
        WCFValidationResult UpdateWorkFlowStep(DiversionWorkFlowSteps wcf, Authentication authentication);

        /// <summary>
        /// Insert a diversion
        /// </summary>
        /// <param name="diversion">The diversion to insert</param>
        /// <param name="authentication">For authorization</param>
        /// <returns>The validation result of the insert</returns>
        [OperationContract]
        WCFValidationResult Insert(Diversion diversion, Authentication authentication);

        /// <summary>
        /// Update a diversion
        /// </summary>
        /// <param name="diversion">The diversion to update</param>
        /// <param name="authentication">For authorization</param>
        /// <returns>The validation result of the update</returns>
        [OperationContract]
        WCFValidationResult Update(Diversion diversion, Authentication authentication);

        /// <summary>
        /// Cancel a diversion
        /// </summary>
        /// <param name="diversionID">Diversion ID</param>
        /// <param name="authentication">For authorization</param>
        /// <returns>The validation result of the cancel</returns>
        [OperationContract]
        WCFValidationResult Cancel(int diversionID, Authentication authentication);

        /// <summary>
        /// Permanently remove a diversion
        /// </summary>
        /// <param name="diversionID">Diversion ID</param>
        /// <param name="authentication">For authorization</param>
        /// <returns>The validation result of the removal</returns>
        [OperationContract]
        WCFValidationResult Remove(int diversionID, Authentication authentication);
    }
}
