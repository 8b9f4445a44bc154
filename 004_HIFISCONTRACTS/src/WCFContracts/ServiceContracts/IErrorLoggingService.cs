/*
 * WCF contract for recording and reading error logs. LogError takes only the error contract, with
 * no Authentication, while reading logs needs Authentication. ServiceCheck instead takes an
 * UnAuthenticatedAppToken.
 */
using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IErrorLoggingService
    {
        [OperationContract]
        WCFValidationResult LogError(ErrorContract pError);

        [OperationContract]
        List<ErrorLog> GetLogs(Authentication authentication);

        [OperationContract]
        ErrorLog GetLog(string LogName, Authentication authentication);

        [OperationContract]
        WCFValidationResult ServiceCheck(UnAuthenticatedAppToken token);
    }
}
