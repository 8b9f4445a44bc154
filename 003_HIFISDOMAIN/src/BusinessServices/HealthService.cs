/*
 * Exposes the health service contract by forwarding each call, with its Authentication, unchanged
 * to one of two business-rule objects built in the constructor. Health-issue reads and writes go
 * to the health rules. Medication, medication-name lookup and dispensing calls go to the
 * medication rules. Both rule objects are given the same UnitOfWork inherited from BaseService, so
 * work done through either one goes through that shared instance. No method here catches
 * exceptions or validates input, so whatever the rules return or throw reaches the caller
 * directly.
 */
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    // <summary>
    // Represents Health service
    // </summary>
    public class HealthService : BaseService, IHealthService
    {
        /// <summary>
        /// Created once per service instance in the constructor; every medication and dispensing
        /// method below depends on it being set before use.
        /// </summary>
        MedicationBusinessRules medicationBR;
        HealthBusinessRules healthBR;
        public HealthService()
        {
            // Both rule objects receive the same UnitOfWork object taken from BaseService, so they
            // share it for the life of this service.
            medicationBR = new MedicationBusinessRules(UnitOfWork);
            healthBR = new HealthBusinessRules(UnitOfWork);

        }

        public HealthIssue GetHealth(int healthIssueID, Authentication authentication)
        {
            return healthBR.GetHealth(healthIssueID, authentication);
        }

        public List<HealthIssue> GetListHealth(int clientID, Authentication authentication)
        {
            return healthBR.GetListHealth(clientID, authentication);
        }

        /// <summary>
        /// Returns the client's health issues shaped as ListItem entries instead of full
        /// HealthIssue records.
        /// </summary>
        public List<ListItem> GetListDropdownHealth(int clientID, Authentication authentication)
        {
            return healthBR.GetListDropdownHealth(clientID, authentication);
        }

        public WCFValidationResult InsertHealth(HealthIssue wcf, Authentication authentication)
        {
            return healthBR.InsertHealth(wcf, authentication);
        }

        public WCFValidationResult UpdateHealth(HealthIssue wcf, Authentication authentication)
        {
            return healthBR.UpdateHealth(wcf, authentication);
        }

        public WCFValidationResult DeleteHealth(int healthID, Authentication authentication)
        {
            return healthBR.DeleteHealth(healthID, authentication);
        }

        public Medication GetMedication(int medicationID, Authentication authentication)
        {
            return medicationBR.GetMedication(medicationID, authentication);
        }

        public List<Medication> GetListMedication(int clientID, Authentication authentication)
        {
            return medicationBR.GetListMedication(clientID, authentication);

        }
        public WCFValidationResult InsertMedication(Medication wcf, Authentication authentication)
        {
            return medicationBR.InsertMedication(wcf, authentication);
        }

        public WCFValidationResult UpdateMedication(Medication wcf, Authentication authentication)
        {
            return medicationBR.UpdateMedication(wcf, authentication);
        }

        public WCFValidationResult RemoveMedication(int medicationID, Authentication authentication)
        {
            return medicationBR.RemoveMedication(medicationID, authentication);
        }

        public List<ListItem> GetListMedicationNames(string medicationSearchTerm, int maxListQuantity, Authentication authentication)
        {
            return medicationBR.GetListMedicationNames(medicationSearchTerm, maxListQuantity, authentication);
        }

        public List<MedicationDispensingClientInfo> GetListDispensing(int orgID, Authentication authentication)
        {
            return medicationBR.GetListDispensing(orgID, authentication);
        }

        /// <summary>
        /// Reuses the same GetListDispensing rule as the method above but passes clientID as an
        /// extra third argument; here clientID comes after authentication in the parameter list.
        /// </summary>
        public List<MedicationDispensingClientInfo> GetListDispensingClient(int orgID, Authentication authentication, int clientID)
        {
            return medicationBR.GetListDispensing(orgID, authentication, clientID);
        }

        /// <summary>
        /// Forwards numOfDays and clientID together with orgID; the rule method it calls is named
        /// GetDispensingHistory, not GetListDispensingHistory.
        /// </summary>
        public List<Dispensing> GetListDispensingHistory(int orgID, int numOfDays, int clientID, Authentication authentication)
        {
            return medicationBR.GetDispensingHistory(orgID, numOfDays, clientID, authentication);

        }
        /// <summary>
        /// Insert and update both go through InsertOrUpdateDispensing, so whether a record is added
        /// or changed depends on how the rules handle the given Dispensing, not on which of these
        /// two methods was called.
        /// </summary>
        public WCFValidationResult InsertDispensing(Dispensing wcf, Authentication authentication)
        {
            return medicationBR.InsertOrUpdateDispensing(wcf, authentication);
        }

        public WCFValidationResult UpdateDispensing(Dispensing wcf, Authentication authentication)
        {
            return medicationBR.InsertOrUpdateDispensing(wcf, authentication);
        }

        public List<Dispensing> GetMedicationDispensingHistory(int medicationID, Authentication authentication)
        {
            return medicationBR.GetMedicationDispensingHistory(medicationID, authentication);
        }

        public WCFValidationResult RemoveDispensing(int dispensingID, Authentication authentication)
        {
            return medicationBR.RemoveDispensing(dispensingID, authentication);
        }
    }
}
