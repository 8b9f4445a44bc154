using System.ServiceModel;
namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// Dummy WCF interface for divesion
    /// </summary>
    [ServiceContract]
    public interface IDummyService
    {
        /// <summary>
        /// Get a simple number.
        /// This method checks a WCF service is being used properly in the Angular component.
        /// </summary>
        [OperationContract]
        long getDummyCount();
    }
}
