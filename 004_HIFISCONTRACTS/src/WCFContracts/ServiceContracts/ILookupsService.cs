using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// All calls need Authentication
    /// </summary>
    [ServiceContract]
    public interface ILookupsService
    {
        /// <summary>
        /// retrieves normal lookups based on subsetName
        /// </summary>
        /// <param name="subset"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        List<Lookup> GetList(string subset, Authentication authentication);
        /// <summary>
        /// like GetList, but only retrieves one lookup (based on LookupID)
        /// </summary>
        /// <param name="LookupID"></param>
        /// <param name="subset"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        Lookup SelectLookup(int LookupID, string subset, Authentication authentication);

        /// <summary>
        /// Insert and update report their outcome through WCFValidationResult, not by returning the
        /// Lookup.
        /// </summary>
        [OperationContract]
        WCFValidationResult InsertLookup(Lookup lookup, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateLookup(Lookup lookup, Authentication authentication);

        /// <summary>
        /// Deletion is keyed by subset as well as LookupID, as in SelectLookup, so pass the subset
        /// the lookup was read from.
        /// </summary>
        [OperationContract]
        WCFValidationResult DeleteLookup(int LookupID, string subset, Authentication authentication);
    }
}
