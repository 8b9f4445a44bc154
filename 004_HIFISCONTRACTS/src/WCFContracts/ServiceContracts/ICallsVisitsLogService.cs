/*
 * Declares the WCF contract for calls and visits log entries, with single and filtered list reads
 * and writes that return WCFValidationResult.
 */
using HIFIS.CONTRACTS;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface ICallsVisitsLogService
    {
        [OperationContract]
        CallsVisitsLog Get(long clientContactEventTypeID, Authentication authentication);

        /// <summary>
        /// Both filters and OrgFilter have defaults, so direct callers can pass just the
        /// Authentication. WCF metadata carries no defaults, so generated proxies do not get them.
        /// </summary>
        [OperationContract]
        List<CallsVisitsLog> GetList(Authentication authentication, CallsVisitsLogFilter filters = null, bool OrgFilter = false);

        [OperationContract]
        WCFValidationResult Insert(CallsVisitsLog callsVisitsLog, Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(CallsVisitsLog callsVisitsLog, Authentication authentication);

        [OperationContract]
        WCFValidationResult Delete(int callsVisitsLogID, Authentication authentication);
    }
}
