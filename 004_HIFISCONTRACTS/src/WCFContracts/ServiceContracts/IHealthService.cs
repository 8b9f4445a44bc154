/*
 * Declares the WCF health contract in three groups. Health issues and medications each have get,
 * per-client list, insert, update and delete or remove operations. Dispensing records are listed
 * by organization and client, or by medication. All operations take an Authentication argument,
 * and changes return a WCFValidationResult.
 */
namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using HIFIS.CONTRACTS.WCFContracts.DataContracts;
    using HIFIS.ENUMS;

    #region Service Contracts
    [ServiceContract]
    public interface IHealthService
    {
        #region Health
        [OperationContract]
        HealthIssue GetHealth(int healthIssueID, Authentication authentication);

        [OperationContract]
        List<HealthIssue> GetListHealth(int clientID, Authentication authentication);

        /// <summary>
        /// Returns ListItem entries rather than full HealthIssue objects, keyed by the same
        /// clientID as GetListHealth.
        /// </summary>
        [OperationContract]
        List<ListItem> GetListDropdownHealth(int clientID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertHealth(HealthIssue wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateHealth(HealthIssue wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult DeleteHealth(int healthID, Authentication authentication);
        #endregion
        #region Medication
        [OperationContract]
        Medication GetMedication(int medicationID, Authentication authentication);

        [OperationContract]
        List<Medication> GetListMedication(int clientID, Authentication authentication);

        /// <summary>
        /// Names are looked up by search term rather than by client, with maxListQuantity passed
        /// alongside to bound how many ListItems come back.
        /// </summary>
        [OperationContract]
        List<ListItem> GetListMedicationNames(string medicationSearchTerm, int maxListQuantity, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertMedication(Medication wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateMedication(Medication wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemoveMedication(int medicationID, Authentication authentication);
        #endregion
        #region Dispensing
        [OperationContract]
        List<MedicationDispensingClientInfo> GetListDispensing(int orgID, Authentication authentication);

        /// <summary>
        /// Unlike its neighbours, this operation takes clientID after authentication, so positional
        /// callers must put it last.
        /// </summary>
        [OperationContract]
        List<MedicationDispensingClientInfo> GetListDispensingClient(int orgID, Authentication authentication, int clientID);

        /// <summary>
        /// History here is selected by organization, a day count and a client, while
        /// GetMedicationDispensingHistory keys history by a single medicationID.
        /// </summary>
        [OperationContract]
        List<Dispensing> GetListDispensingHistory(int orgID, int numOfDays, int clientID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertDispensing(Dispensing wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateDispensing(Dispensing wcf, Authentication authentication);

        [OperationContract]
        List<Dispensing> GetMedicationDispensingHistory(int medicationID, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemoveDispensing(int dispensingID, Authentication authentication);
        #endregion
    }
    #endregion
}
