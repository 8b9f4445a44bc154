/*
 * Declares the data repositories shared by every part of the partial SupportBusinessRules class,
 * one DataRepository field per entity type from the data model. They cover users, geography,
 * roles, settings and menus, clients and people, incidents and conflicts, comments, beds and
 * turnaways, barring, health and legal events, consent, custom data, documents, appointments,
 * messages, housing and clusters. No field is given a value here, so each one holds null until it
 * is assigned, and code that reads a field must run after that assignment. The fields are
 * protected, so classes derived from SupportBusinessRules use the same instances, and the class is
 * internal, so only this assembly can reach them.
 */
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class SupportBusinessRules : BaseBusinessRules
    {
        protected DataRepository<HIFIS_UserProfiles> drUsers;
        /// <summary>
        /// drCities and drGeoCities are two separate repositories: one over the city type entity
        /// and one over the entity that links geo regions to city types.
        /// </summary>
        protected DataRepository<HIFIS_CityTypes> drCities;
        protected DataRepository<HIFIS_GeoRegion_CityTypes> drGeoCities;
        protected DataRepository<HIFIS_ProvinceTypes> drProvinces;
        /// <summary>
        /// drRoles is typed by aspnet_Roles, the ASP.NET membership role table, unlike the HIFIS_
        /// entities used by the other fields.
        /// </summary>
        protected DataRepository<aspnet_Roles> drRoles;
        protected DataRepository<HIFIS_Settings> drSettings;
        protected DataRepository<HIFIS_MVCMenus_MenuItems> drMenuItems;
        /// <summary>
        /// drClients and drPeople work on separate entity types. Many fields below are typed by
        /// Client_ or People_ link entities, so a record about one client may sit under either
        /// group.
        /// </summary>
        protected DataRepository<HIFIS_Clients> drClients;
        protected DataRepository<HIFIS_People> drPeople;
        protected DataRepository<HIFIS_LiabilitiesOrAssests> drLA;
        protected DataRepository<HIFIS_ClientPhotos> drClientPhotos;
        protected DataRepository<HIFIS_FirstNations_Clients> drClientsFirstNations;
        protected DataRepository<HIFIS_Client_Refugee> drClientRefugee;
        protected DataRepository<HIFIS_ClientIncomes> drClientIncomes;
        protected DataRepository<HIFIS_SocialAssistManagers> drSocial;
        protected DataRepository<HIFIS_User_MaritalStatuses> drMaritalStatuses;
        protected DataRepository<HIFIS_Client_ContributingFactor> drClientContributingFactors;
        protected DataRepository<HIFIS_Client_SchoolEnrolmentProblems> drClientSchool;
        protected DataRepository<HIFIS_ClientEducationLevels> drClientEducation;
        protected DataRepository<HIFIS_Client_BehaviouralFactor> drClientBehaviour;
        protected DataRepository<HIFIS_Chores> drChores;
        protected DataRepository<HIFIS_ClientFlags> drClientFlags;
        protected DataRepository<HIFIS_Client_DistinguishingFeatures> drClientDistinguishingFeatures;
        protected DataRepository<HIFIS_ClientCitizenships> drClientCitizenships;
        protected DataRepository<HIFIS_Client_ParentSituations> drClientParentSituations;
        protected DataRepository<HIFIS_Client_Services> drClientServices;
        protected DataRepository<HIFIS_ClientExpenses> drClientExpenses;
        protected DataRepository<HIFIS_IndianStatus> drIndianStatus;
        protected DataRepository<HIFIS_ArmyServicePeriods> drArmyServicePeriods;
        protected DataRepository<HIFIS_Bulletins_Clients> drClientBulletins;
        protected DataRepository<HIFIS_Client_ContactEventTypes> drClientContactEvent;
        protected DataRepository<HIFIS_Client_RelationToParentTypes> drClientRelationToParent;
        protected DataRepository<HIFIS_ClientDiets> drClientDiets;
        protected DataRepository<HIFIS_RisksOfHomelessness> drRisk;
        /// <summary>
        /// These repositories are typed by entities that attach addresses, roles, languages and
        /// groups to a person, so each one is keyed to people and not to clients.
        /// </summary>
        protected DataRepository<HIFIS_People_Addresses> drPeopleAddresses;
        protected DataRepository<HIFIS_Documents> drDocuments;
        protected DataRepository<HIFIS_DigitalContacts> drDigitalContacts;
        protected DataRepository<HIFIS_People_PeopleRoles> drPeopleRoles;
        protected DataRepository<HIFIS_People_Languages> drPeopleLangs;
        protected DataRepository<HIFIS_People_Groups> drPeopleGroups;
        protected DataRepository<HIFIS_Services_Groups> drServiceGroups;
        /// <summary>
        /// drConflicts works on the conflict entity itself. The Conflicts_ repositories further
        /// down are typed by entities for its location, referral and conflict types.
        /// </summary>
        protected DataRepository<HIFIS_Conflicts> drConflicts;
        protected DataRepository<HIFIS_Incident_PeopleWitnesses> drIncidentsPeopleWitnesses;
        protected DataRepository<HIFIS_PeopleCars> drPeopleCars;
        protected DataRepository<HIFIS_PeopleIdentification> drPeopleIdentification;
        protected DataRepository<HIFIS_Incident_PeopleInvolved> drIncidentPeopleInvolved;
        protected DataRepository<HIFIS_Client_Attestation> drClientAttestation;
        protected DataRepository<HIFIS_Client_WatchConcerns> drClientWatchConcerns;
        protected DataRepository<HIFIS_ClientQuestionnaires> drClientQuestionnaires;
        protected DataRepository<HIFIS_QuestionAnswered> drQuestionAnswered;
        protected DataRepository<HIFIS_MultiSelectAnswers> drMultiSelectAnswers;
        protected DataRepository<HIFIS_ClientWaitingLists> drClientWaitingLists;
        protected DataRepository<HIFIS_WaitingListStatusHistory> drWaitingListStatusHistory;
        /// <summary>
        /// drComments is typed by the comment entity itself. The next three repositories are typed
        /// by entities that tie comments to sessions, clients and cases.
        /// </summary>
        protected DataRepository<HIFIS_Comments> drComments;
        protected DataRepository<HIFIS_SessionComments> drSessionComments;
        protected DataRepository<HIFIS_Clients_Comments> drClientComments;
        protected DataRepository<HIFIS_Case_Comments> drCaseComments;
        /// <summary>
        /// Beds, rooms and turnaways each have their own repository. drClientTurnaways is typed by
        /// the entity that ties clients to turnaways.
        /// </summary>
        protected DataRepository<HIFIS_Beds> drBeds;
        protected DataRepository<HIFIS_Rooms> drRooms;
        protected DataRepository<HIFIS_Turnaways> drTurnaways;
        protected DataRepository<HIFIS_Clients_Turnaways> drClientTurnaways;
        /// <summary>
        /// Barring is split over three repositories: client barred periods, the entity that ties
        /// organizations to those periods, and barred modules.
        /// </summary>
        protected DataRepository<HIFIS_Client_Barred_Periods> drClientBarred;
        protected DataRepository<HIFIS_Organizations_Client_Barred_Periods> drOrganizationsClientBarredPeriods;
        protected DataRepository<HIFIS_Barred_Modules> drBarredModules;
        /// <summary>
        /// Audit log entries have their own repository, apart from the client history changes
        /// further down.
        /// </summary>
        protected DataRepository<HIFIS_AuditLog> drAuditLogs;
        protected DataRepository<HIFIS_HealthIssues> drHealthIssues;
        protected DataRepository<HIFIS_Medications> drMedications;
        protected DataRepository<HIFIS_People_LifeEvents> drPeopleLifeEvents;
        protected DataRepository<HIFIS_BailEvents> drBailEvents;
        protected DataRepository<HIFIS_LegalEvents> drLegalEvents;
        protected DataRepository<HIFIS_GangAffiliation> drGangAffiliation;
        protected DataRepository<HIFIS_PeopleGroupsComments> drPeopleGroupsComments;
        protected DataRepository<HIFIS_Groups> drGroups;
        protected DataRepository<HIFIS_Conflicts_LocationTypes> drConflictsLocationTypes;
        protected DataRepository<HIFIS_Conflicts_RefferedBy> drConflictsReferredBy;
        protected DataRepository<HIFIS_Conflicts_RefferedTo> drConflictsReferredTo;
        protected DataRepository<HIFIS_Conflicts_ConflictTypes> drConflictsConflictTypes;
        protected DataRepository<HIFIS_Incidents_Documents> drIncidentsDocuments;
        /// <summary>
        /// drConsentSP is typed by the entity that ties a consent to service providers.
        /// </summary>
        protected DataRepository<HIFIS_Consent> drConsent;
        protected DataRepository<HIFIS_Consent_ServiceProviders> drConsentSP;
        /// <summary>
        /// Custom links, custom data and selected drop-down values for custom data each have their
        /// own repository.
        /// </summary>
        protected DataRepository<HIFIS_CustomLinks> drCustomLinks;
        protected DataRepository<HIFIS_CustomData> drCustomData;
        protected DataRepository<HIFIS_CustomDataDropDownSelected> drCustomDataDropDownSelected;

        //File Upload and Documents
        protected DataRepository<HIFIS_DocumentVersions> drDocumentVersions;
        /// <summary>
        /// Along with drDocuments above, these repositories cover document versions and the
        /// entities that attach documents to cases and to identification records.
        /// </summary>
        protected DataRepository<HIFIS_Case_Documents> drCaseDocuments;
        protected DataRepository<HIFIS_PeopleIdentificationAttachments> drPeopleIdentificationAttachments;
        /// <summary>
        /// drSessionAppointments is typed by the entity that ties appointments to sessions.
        /// </summary>
        protected DataRepository<HIFIS_Appointments> drAppointments;
        protected DataRepository<HIFIS_Session_Appointments> drSessionAppointments;

        //Notification
        protected DataRepository<HIFIS_Messages> drMessages;
        /// <summary>
        /// drUserMessages is typed by the entity that ties messages to users, and
        /// drMailingListMembers is typed by the mailing-list-to-user entity.
        /// </summary>
        protected DataRepository<HIFIS_User_Messages> drUserMessages;
        protected DataRepository<HIFIS_MailingList> drMailingLists;
        protected DataRepository<HIFIS_MailingList_Users> drMailingListMembers;
        /// <summary>
        /// The fields from here on are typed by housing entities: client houses, reasons for
        /// leaving a placement, subsidies, placements and the entities that tie them to clients and
        /// housing types.
        /// </summary>
        protected DataRepository<HIFIS_Clients_Houses> drClientHouses;
        protected DataRepository<HIFIS_ClientsHousePlacements_ReasonLeftHousingTypes> drClientsHousePlacementsReasonLeftHousingTypes;
        protected DataRepository<HIFIS_HousingSubsidy> drHousingSubsidy;
        protected DataRepository<HIFIS_HousePlacements> drHousePlacements;
        protected DataRepository<HIFIS_Clients_HousePlacements> drClientHousePlacements;
        protected DataRepository<HIFIS_HousingTypes_HousingPlacements> drHousingTypesHousingPlacements;
        /// <summary>
        /// Client history changes, group activity links to clients and contacts, and clusters close
        /// out the set of repositories.
        /// </summary>
        protected DataRepository<HIFIS_ClientHistoryChanges> drClientHistorychanges;
        protected DataRepository<HIFIS_GroupActivities_Clients> drGroupActivitiesClients;
        protected DataRepository<HIFIS_GroupActivities_Contacts> drGroupActivitiesContacts;
        protected DataRepository<HIFIS_Cluster> drCluster;
    }
}
