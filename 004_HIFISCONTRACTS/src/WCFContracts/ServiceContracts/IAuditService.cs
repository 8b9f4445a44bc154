/*
 * Declares the WCF contract for audit entries: a filtered read that needs an Authentication, and a
 * batch insert that takes an UnAuthenticatedAppToken instead.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IAuditService
    {
        [OperationContract]
        List<Audit> GetList(AuditFilter filters, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertAuditLog(List<Audit> audits, UnAuthenticatedAppToken token);
    }
}
