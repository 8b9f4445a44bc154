/*
 * Serves incident records for the IIncidentService contract by forwarding each call to an
 * IncidentBusinessRules object, rebuilt from the inherited UnitOfWork on every property read.
 */
using HIFIS.CONTRACTS.WCFContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class IncidentService : BaseService, IIncidentService
    {
        private IncidentBusinessRules IncidentsBusinessRules
        {
            get
            {
                return new IncidentBusinessRules(UnitOfWork);
            }
        }
        public Incident Get(int incidentID, Authentication authentication)
        {
            return IncidentsBusinessRules.Get(incidentID, authentication);
        }

        /// <summary>
        /// OrgFilter defaults to false, so callers that omit it get the rules layer's behavior for
        /// false.
        /// </summary>
        public List<Incident> GetList(Authentication authentication, IncidentFilter filters, bool OrgFilter = false)
        {
            return IncidentsBusinessRules.GetList(authentication, filters, OrgFilter);
        }

        /// <summary>
        /// Insert and Update both call InsertOrUpdate with the same arguments, so the rules layer,
        /// not this class, decides between adding a new incident and changing an existing one.
        /// </summary>
        public WCFValidationResult Insert(Incident incident, Authentication authentication)
        {
            return IncidentsBusinessRules.InsertOrUpdate(incident, authentication);
        }

        public WCFValidationResult Update(Incident incident, Authentication authentication)
        {
            return IncidentsBusinessRules.InsertOrUpdate(incident, authentication);
        }

        public WCFValidationResult Remove(int incidentID, Authentication authentication)
        {
            return IncidentsBusinessRules.Remove(incidentID, authentication);
        }
    }
}
