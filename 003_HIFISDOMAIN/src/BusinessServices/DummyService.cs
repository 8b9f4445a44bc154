using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessServices
{
    /// <summary>
    /// Dummy service for simple tests, no record sets are involved
    /// </summary>
    public class DummyService : BaseService, IDummyService
    {
        /// <summary>
        /// A fresh rules object per call on the service's UnitOfWork. It returns only a count,
        /// fitting the simple-test role above.
        /// </summary>
        public long getDummyCount()
        {
            DummyBusinessRules businessRules = new DummyBusinessRules(UnitOfWork);
            return businessRules.getDummyCount();
        }      
    }
}
