/*
 * Serves coordinated access data through one CoordinatedAccessBusinessRules object built in the
 * constructor. It offers a paged, filtered list and a single record for one client.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class CoordinatedAccessService : BaseService, ICoordinatedAccessService
    {
        private CoordinatedAccessBusinessRules coordinatedAccessBr;

        public CoordinatedAccessService()
        {
            this.coordinatedAccessBr = new CoordinatedAccessBusinessRules(this.UnitOfWork);
        }

        /// <summary>
        /// The filter and pagination are forwarded together, so paging happens in the rules layer
        /// and a PagedList comes back.
        /// </summary>
        public PagedList<CoordinatedAccess> GetList(CoordinateAccessFilter filter, Pagination pagination, Authentication authentication)
        {
            return this.coordinatedAccessBr.GetList(filter, pagination, authentication);
        }

        public CoordinatedAccess ClientCoordinatedAccess(int clientId, Authentication authenticationToken)
        {
            return this.coordinatedAccessBr.ClientCoordinatedAccess(clientId, authenticationToken);
        }
    }
}
