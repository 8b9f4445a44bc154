using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Collections.Generic;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessServices
{
    /// <summary>
    /// Implementation of the error logging service contract
    /// </summary>
    public class ErrorLoggingService : BaseService, IErrorLoggingService
    {

        public WCFValidationResult LogError(ErrorContract pError)
        {
            //declare our validation result object and log any possible validation messages
            WCFValidationResult result;
            // Pre-built failing result. If Log throws, the assignment below never happens, so the
            // catch block adds its message to this object and it is what gets returned.
            result = new WCFValidationResult(false);

            ErrorsBusinessRules businessRules = new ErrorsBusinessRules(UnitOfWork);

            try
            {
                //call the validate method Log to list messages from the rules engine
                result = businessRules.Log(pError);
            }
            catch
            {
                //A failure from processing, inject a new message to notify of a processing problem 
                result.ValidationMessages.Add("msgFailedtoUpdateRecord");
                // The bare catch swallows every exception and drops its details. The caller sees
                // only the Failed code and the message key.
                result.ValidationResultCode = ValidationResultCode.Failed;
                //error logging is not in itself a process that can be subject to errors
            }
            // Always returns a result: either the one Log produced or the failing one built above.
            return result;
        }

        public List<ErrorLog> GetLogs(Authentication authentication)
        {
            ErrorsBusinessRules businessRules = new ErrorsBusinessRules(UnitOfWork);
            return businessRules.GetLogs();
        }

        public ErrorLog GetLog(string LogName, Authentication authentication)
        {
            ErrorsBusinessRules businessRules = new ErrorsBusinessRules(UnitOfWork);
            return businessRules.GetLog(LogName);
        }

        public WCFValidationResult ServiceCheck(UnAuthenticatedAppToken token)
        {
            ErrorsBusinessRules businessRules = new ErrorsBusinessRules(UnitOfWork);
            return businessRules.ServiceCheck();
        }
    }
}
