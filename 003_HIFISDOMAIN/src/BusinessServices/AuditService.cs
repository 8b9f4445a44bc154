/*
 * Exposes audit reading and writing as a service by handing each call to one AuditBusinessRules
 * object and returning its result unchanged.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;

namespace HIFIS.DOMAIN.BusinessServices {
    public class AuditService : BaseService, IAuditService {

        AuditBusinessRules auditBR;
        public AuditService() {
            // The rules object is created once per service instance, so every call on this
            // instance shares it and the UnitOfWork it was given at construction.
            auditBR = new AuditBusinessRules(UnitOfWork);
        }

        public List<Audit> GetList(AuditFilter filters, Authentication authentication) {
            return auditBR.GetList(filters, authentication);
        }

        public WCFValidationResult InsertAuditLog(List<Audit> audits, UnAuthenticatedAppToken token) {
            return auditBR.Insert(audits);
        }

    }

}
