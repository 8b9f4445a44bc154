/*
 * Declares WCF operations to fetch, list, insert, update and remove Conflict records, each taking
 * an Authentication argument. Writes return a WCFValidationResult.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS;
using System.Collections.Generic;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [System.ServiceModel.ServiceContract]
    public interface IConflictService
    {
        [System.ServiceModel.OperationContract]
        Conflict Get(int conflictID, Authentication authentication);

        /// <summary>
        /// authentication comes first here, and OrgFilter is last because C# requires optional
        /// parameters at the end. Its false default applies only to callers compiling against this
        /// interface.
        /// </summary>
        [System.ServiceModel.OperationContract]
        List<Conflict> GetList(Authentication authentication, ConflictFilter filters, bool OrgFilter = false);

        [System.ServiceModel.OperationContract]
        WCFValidationResult Insert(Conflict wcf, Authentication authentication);

        [System.ServiceModel.OperationContract]
        WCFValidationResult Update(Conflict wcf, Authentication authentication);

        [System.ServiceModel.OperationContract]
        WCFValidationResult Remove(int conflictID, Authentication authentication);
    }
}
