/*
 * Builds one set of typed data repositories over a shared UnitOfWork and runs a client merge
 * through a database stored procedure. The constructor passes the same UnitOfWork to the base
 * class and to every repository it creates, so all of them work through one shared unit of work.
 * MergeClientSP first validates its MergeClients input. It then refuses the merge if either the
 * book-in conflict check or the family conflict check reports a conflict. Only after both checks
 * pass does it call sp_MergeClient on the data context, passing the acting user's ID and a
 * language code. Every outcome, including a caught exception, is returned to the caller in a
 * single WCFValidationResult instead of being thrown.
 */
using System;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.ENUMS;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.ENUMS.Labels;
using HIFIS.DOMAIN.Mappers;
using System.Web;
using HIFIS.DATA.UnitsOfWork;
using Comment = HIFIS.CONTRACTS.WCFContracts.DataContracts.Comment;

using NLog;

using CrystalDecisions.Shared;
using Zen.Barcode;


namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class SupportBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Hands the unit of work to the base class and then builds each repository over that same
        /// instance. Because the repositories share it, work done through one of them belongs to
        /// the same unit of work as work done through any other.
        /// </summary>
        public SupportBusinessRules(UnitOfWork UnitOfWork): 
            base(UnitOfWork)
        {
            #region Private Variable Declaratations
            {
                // Each repository is created here, one per entity type, so later methods of this
                // class can use the fields directly. A new entity repository needs its own
                // assignment in this block.
                drRoles = new DataRepository<aspnet_Roles>(UnitOfWork);
                drUsers = new DataRepository<HIFIS_UserProfiles>(UnitOfWork);
                drSettings = new DataRepository<HIFIS_Settings>(UnitOfWork);
                drMenuItems = new DataRepository<HIFIS_MVCMenus_MenuItems>(UnitOfWork);
                drCities = new DataRepository<HIFIS_CityTypes>(UnitOfWork);
                drGeoCities = new DataRepository<HIFIS_GeoRegion_CityTypes>(UnitOfWork);
                drProvinces = new DataRepository<HIFIS_ProvinceTypes>(UnitOfWork);
                drClients = new DataRepository<HIFIS_Clients>(UnitOfWork);
                drPeople = new DataRepository<HIFIS_People>(UnitOfWork);
                drLA = new DataRepository<HIFIS_LiabilitiesOrAssests>(UnitOfWork);
                drClientPhotos = new DataRepository<HIFIS_ClientPhotos>(UnitOfWork);
                drClientsFirstNations = new DataRepository<HIFIS_FirstNations_Clients>(UnitOfWork);

                drClientRefugee = new DataRepository<HIFIS_Client_Refugee>(UnitOfWork);

                drClientIncomes = new DataRepository<HIFIS_ClientIncomes>(UnitOfWork);
                drSocial = new DataRepository<HIFIS_SocialAssistManagers>(UnitOfWork);

                drMaritalStatuses = new DataRepository<HIFIS_User_MaritalStatuses>(UnitOfWork);
                drClientContributingFactors = new DataRepository<HIFIS_Client_ContributingFactor>(UnitOfWork);
                drClientSchool = new DataRepository<HIFIS_Client_SchoolEnrolmentProblems>(UnitOfWork);
                drClientEducation = new DataRepository<HIFIS_ClientEducationLevels>(UnitOfWork);
                drClientBehaviour = new DataRepository<HIFIS_Client_BehaviouralFactor>(UnitOfWork);
                drChores = new DataRepository<HIFIS_Chores>(UnitOfWork);
                drClientFlags = new DataRepository<HIFIS_ClientFlags>(UnitOfWork);
                drClientDistinguishingFeatures = new DataRepository<HIFIS_Client_DistinguishingFeatures>(UnitOfWork);
                drClientCitizenships = new DataRepository<HIFIS_ClientCitizenships>(UnitOfWork);
                drClientParentSituations = new DataRepository<HIFIS_Client_ParentSituations>(UnitOfWork);
                drClientServices = new DataRepository<HIFIS_Client_Services>(UnitOfWork);
                drClientExpenses = new DataRepository<HIFIS_ClientExpenses>(UnitOfWork);
                drIndianStatus = new DataRepository<HIFIS_IndianStatus>(UnitOfWork);
                drArmyServicePeriods = new DataRepository<HIFIS_ArmyServicePeriods>(UnitOfWork);
                drClientBulletins = new DataRepository<HIFIS_Bulletins_Clients>(UnitOfWork);
                drClientContactEvent = new DataRepository<HIFIS_Client_ContactEventTypes>(UnitOfWork);
                drClientRelationToParent = new DataRepository<HIFIS_Client_RelationToParentTypes>(UnitOfWork);
                drClientDiets = new DataRepository<HIFIS_ClientDiets>(UnitOfWork);

                drRisk = new DataRepository<HIFIS_RisksOfHomelessness>(UnitOfWork);
                drPeopleLifeEvents = new DataRepository<HIFIS_People_LifeEvents>(UnitOfWork);
                drPeopleAddresses = new DataRepository<HIFIS_People_Addresses>(UnitOfWork);
                drDocuments = new DataRepository<HIFIS.DATA.EntityDataModel.HIFIS_Documents>(UnitOfWork);
                drDigitalContacts = new DataRepository<HIFIS_DigitalContacts>(UnitOfWork);
                drPeopleLangs = new DataRepository<HIFIS_People_Languages>(UnitOfWork);

                drPeopleRoles = new DataRepository<HIFIS_People_PeopleRoles>(UnitOfWork);
                drPeopleGroups = new DataRepository<HIFIS_People_Groups>(UnitOfWork);
                drServiceGroups = new DataRepository<HIFIS_Services_Groups>(UnitOfWork);

                drConflicts = new DataRepository<HIFIS_Conflicts>(UnitOfWork);
                drIncidentsPeopleWitnesses = new DataRepository<HIFIS_Incident_PeopleWitnesses>(UnitOfWork);
                drPeopleCars = new DataRepository<HIFIS_PeopleCars>(UnitOfWork);

                drPeopleIdentification = new DataRepository<HIFIS_PeopleIdentification>(UnitOfWork);
                drIncidentPeopleInvolved = new DataRepository<HIFIS_Incident_PeopleInvolved>(UnitOfWork);

                drAuditLogs = new DataRepository<HIFIS_AuditLog>(UnitOfWork);

                drClientAttestation = new DataRepository<HIFIS_Client_Attestation>(UnitOfWork);
                drClientWatchConcerns = new DataRepository<HIFIS_Client_WatchConcerns>(UnitOfWork);
                drClientQuestionnaires = new DataRepository<HIFIS_ClientQuestionnaires>(UnitOfWork);
                drQuestionAnswered = new DataRepository<HIFIS_QuestionAnswered>(UnitOfWork);

                drMultiSelectAnswers = new DataRepository<HIFIS_MultiSelectAnswers>(UnitOfWork);

                drClientWaitingLists = new DataRepository<HIFIS_ClientWaitingLists>(UnitOfWork);
                drWaitingListStatusHistory = new DataRepository<HIFIS_WaitingListStatusHistory>(UnitOfWork);

                drComments = new DataRepository<HIFIS.DATA.EntityDataModel.HIFIS_Comments>(UnitOfWork);
                drClientComments = new DataRepository<HIFIS_Clients_Comments>(UnitOfWork);
                drSessionComments = new DataRepository<HIFIS_SessionComments>(UnitOfWork);
                drCaseComments = new DataRepository<HIFIS_Case_Comments>(UnitOfWork);

                drBeds = new DataRepository<HIFIS.DATA.EntityDataModel.HIFIS_Beds>(UnitOfWork);
                drRooms = new DataRepository<HIFIS_Rooms>(UnitOfWork);

                drTurnaways = new DataRepository<HIFIS_Turnaways>(UnitOfWork);
                drClientTurnaways = new DataRepository<HIFIS_Clients_Turnaways>(UnitOfWork);

                drClientBarred = new DataRepository<HIFIS_Client_Barred_Periods>(UnitOfWork);
                drOrganizationsClientBarredPeriods = new DataRepository<HIFIS_Organizations_Client_Barred_Periods>(UnitOfWork);
                drBarredModules = new DataRepository<HIFIS.DATA.EntityDataModel.HIFIS_Barred_Modules>(UnitOfWork);

                drHealthIssues = new DataRepository<HIFIS_HealthIssues>(UnitOfWork);
                drMedications = new DataRepository<HIFIS_Medications>(UnitOfWork);

                drBailEvents = new DataRepository<HIFIS_BailEvents>(UnitOfWork);
                drLegalEvents = new DataRepository<HIFIS_LegalEvents>(UnitOfWork);

                drGangAffiliation = new DataRepository<HIFIS_GangAffiliation>(UnitOfWork);
                drPeopleGroupsComments = new DataRepository<HIFIS_PeopleGroupsComments>(UnitOfWork);
                drGroups = new DataRepository<HIFIS_Groups>(UnitOfWork);


                drConflictsLocationTypes = new DataRepository<HIFIS_Conflicts_LocationTypes>(UnitOfWork);
                
                drConflictsLocationTypes = new DataRepository<HIFIS_Conflicts_LocationTypes>(UnitOfWork);
                drConflictsReferredBy = new DataRepository<HIFIS_Conflicts_RefferedBy>(UnitOfWork);
                drConflictsReferredTo = new DataRepository<HIFIS_Conflicts_RefferedTo>(UnitOfWork);
                drConflictsConflictTypes = new DataRepository<HIFIS_Conflicts_ConflictTypes>(UnitOfWork);

                drIncidentsDocuments = new DataRepository<HIFIS_Incidents_Documents>(UnitOfWork);
                drConsent = new DataRepository<HIFIS_Consent>(UnitOfWork);
                drConsentSP = new DataRepository<HIFIS_Consent_ServiceProviders>(UnitOfWork);

                drCustomLinks = new DataRepository<HIFIS_CustomLinks>(UnitOfWork);
                drCustomData = new DataRepository<HIFIS_CustomData>(UnitOfWork);
                drCustomDataDropDownSelected = new DataRepository<HIFIS_CustomDataDropDownSelected>(UnitOfWork);

                drDocumentVersions = new DataRepository<HIFIS_DocumentVersions>(UnitOfWork);

                drCaseDocuments = new DataRepository<HIFIS_Case_Documents>(UnitOfWork);
                drPeopleIdentificationAttachments = new DataRepository<HIFIS_PeopleIdentificationAttachments>(UnitOfWork);

                drAppointments = new DataRepository<HIFIS_Appointments>(UnitOfWork);
                drSessionAppointments = new DataRepository<HIFIS_Session_Appointments>(UnitOfWork);

                drMessages = new DataRepository<HIFIS_Messages>(UnitOfWork);
                drUserMessages = new DataRepository<HIFIS_User_Messages>(UnitOfWork);

                drMailingLists = new DataRepository<HIFIS_MailingList>(UnitOfWork);
                drMailingListMembers = new DataRepository<HIFIS_MailingList_Users>(UnitOfWork);

                drClientHouses = new DataRepository<HIFIS_Clients_Houses>(UnitOfWork);
                drClientsHousePlacementsReasonLeftHousingTypes = new DataRepository<HIFIS_ClientsHousePlacements_ReasonLeftHousingTypes>(UnitOfWork);
                drHousingSubsidy = new DataRepository<HIFIS_HousingSubsidy>(UnitOfWork);
                drHousePlacements = new DataRepository<HIFIS_HousePlacements>(UnitOfWork);
                drClientHousePlacements = new DataRepository<HIFIS_Clients_HousePlacements>(UnitOfWork);

                drHousingTypesHousingPlacements = new DataRepository<HIFIS_HousingTypes_HousingPlacements>(UnitOfWork);

                drClientHistorychanges = new DataRepository<HIFIS_ClientHistoryChanges>(UnitOfWork);

                drGroupActivitiesClients = new DataRepository<HIFIS_GroupActivities_Clients>(UnitOfWork);
                drGroupActivitiesContacts = new DataRepository<HIFIS_GroupActivities_Contacts>(UnitOfWork);

                drCluster = new DataRepository<HIFIS_Cluster>(UnitOfWork);
            }
            #endregion
        }

        /// <summary>
        /// Returns a validation result instead of throwing. It returns early when the input fails
        /// validation or when either conflict check finds a conflict. It reaches the stored
        /// procedure only when all of those checks pass.
        /// </summary>
        internal WCFValidationResult MergeClientSP(MergeClients clients, Authentication authentication)
        {
            // The result is created up front so that validation, the conflict checks and the
            // exception handler all write into the same object, which the method always returns.
            WCFValidationResult vr = new WCFValidationResult(false);

            // TryValidate fills vr by reference. When it returns false, the method skips every
            // later step and returns whatever messages validation left in vr.
            if (DataObjectValidator.TryValidate(clients, ref vr))
            {
                // The try covers the conflict checks, the user lookup and the stored procedure
                // call, so a failure in any of them becomes messages in vr.
                try
                {
                    // The conflict checks take ToClientID first and FromClientID second, which is
                    // the reverse of the order passed to sp_MergeClient below. Keep each call's
                    // own argument order when changing either one.
                    if(GetBookinConflicts(clients.ToClientID, clients.FromClientID, authentication))
                    {
                        // Sets Failure with the BookInConflict label and returns before the stored
                        // procedure runs, so no merge is attempted while this conflict exists.
                        vr.ValidationResultCode = ValidationResultCode.Failure;
                        vr.ValidationMessages.Add(Labels.BookInConflict);
                        return vr;
                    }
                    // Runs only when the book-in check found nothing, so the result carries at
                    // most one conflict message.
                    if(GetFamilyConflicts(clients.ToClientID, clients.FromClientID, authentication))
                    {
                        vr.ValidationResultCode = ValidationResultCode.Failure;
                        vr.ValidationMessages.Add(Labels.ActiveFamilyConflict);
                        return vr;
                    }

                    // The cached user profile supplies the UserID that is passed to the stored
                    // procedure.
                    UserProfile userProfile = HIFISUserCache.GetUserVitals(authentication);
                    // Chooses the language code by a two-way test: an English authentication gives
                    // "E", and every other authentication gives "F".
                    string lang = BaseTableMapper.isEnglish(authentication) ? "E" : "F";

                    // Passes FromClientID first and ToClientID second, followed by the user ID and
                    // the language code. The procedure's return value is not read, so on this path
                    // vr is returned as validation left it.
                    UnitOfWork.GetDataContext().sp_MergeClient(clients.FromClientID, clients.ToClientID, userProfile.UserID, lang );

                }
                catch (Exception ex)
                {
                    // The helper writes the exception into vr by reference. The exception is not
                    // rethrown, so callers learn of it only through the returned result.
                    Classes.Helper.FormatErrorMessageValidationResults(ref vr, ex);
                }
            }

            // A single exit serves the validation failure, success and caught-exception paths. The
            // two conflict paths return earlier with their own Failure result.
            return vr;
        }
    }
}
