/*
 * Declares the WCF contract for client barred periods. It offers single, filtered and paged reads,
 * a restriction check, and writes that answer with WCFValidationResult.
 */
using System;
using System.ServiceModel;
using HIFIS.CONTRACTS;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IBarredService
    {
        [OperationContract]
        Barred Get(int clientID, int clientBarredPeriodID, Authentication authentication);

        /// <summary>
        /// OrgFilter defaults to false only for code compiled against this interface, because WCF
        /// metadata does not carry parameter defaults.
        /// </summary>
        [OperationContract]
        BarredList GetList(Authentication authentication, BarredFilter filters, bool OrgFilter = false);

        [OperationContract]
        PagedList<Barred> GetPagedList(Authentication authentication, BarredFilter filter, bool orgFilter, Pagination pagination);

        /// <summary>
        /// moduleType may be null. The Boolean result is the only answer, with no validation
        /// messages attached.
        /// </summary>
        [OperationContract]
        bool isServiceRestricted(int clientID, int currentOrginization, int? moduleType, DateTime requestDate, Authentication authentication);

        [OperationContract]
        WCFValidationResult Insert(Barred clientBar, Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(Barred clientBar, Authentication authentication);

        [OperationContract]
        WCFValidationResult Delete(int clientBarredPeriodID, Authentication authentication);
    }
}
