using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// Provides methods for querying CoordinatedAccesses
    /// </summary>
    [ServiceContract]
    public interface ICoordinatedAccessService
    {
        #region Read operations
        /// <summary>
        /// Retrieves a list of CoordinatedAccesses
        /// </summary>
        /// <param name="filter">Filter for client name, reason and date</param>
        /// <param name="pagination">Pagination</param>
        /// <returns>Matching coordinated accesses</returns>
        [OperationContract]
        PagedList<CoordinatedAccess> GetList(CoordinateAccessFilter filter, Pagination pagination, Authentication authentication);

        /// <summary>
        /// Retrieves the most recent access for the given client
        /// </summary>
        /// <param name="clientId">Client ID</param>
        /// <param name="authenticationToken">A token to validate user's credentials</param>
        /// <returns>Client's most recent access</returns>
        [OperationContract]
        CoordinatedAccess ClientCoordinatedAccess(int clientId, Authentication authenticationToken);
        #endregion
    }
}
