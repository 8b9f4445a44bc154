/*
 * Declares the WCF contract for incident records: fetch one by ID, list by IncidentFilter, insert,
 * update and remove, each with an Authentication argument.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IIncidentService
    {
        [OperationContract]
        Incident Get(int incidentID, Authentication authentication);

        /// <summary>
        /// The false default for OrgFilter is filled in by the C# compiler only for callers
        /// compiled against this interface.
        /// </summary>
        [OperationContract]
        List<Incident> GetList(Authentication authentication, IncidentFilter filters, bool OrgFilter = false);

        [OperationContract]
        WCFValidationResult Insert(Incident wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(Incident wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult Remove(int incidentID, Authentication authentication);

    }
}
