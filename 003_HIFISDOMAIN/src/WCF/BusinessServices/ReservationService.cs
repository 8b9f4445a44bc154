using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Runtime.Caching;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class ReservationService : BaseService
    {
        
    }
}
