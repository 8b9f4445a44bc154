/*
 * Declares the WCF contract for group activities. Reads fetch an activity, its clients, organizers
 * and contacts, its demographics and status flags. Writes insert, update, replicate or remove
 * activities and their members. Every operation takes an Authentication argument, and each change
 * reports its outcome through a WCFValidationResult. The interface holds no state and fixes no
 * call order, but implementations and generated clients must match these signatures, so renaming
 * or reordering parameters breaks existing callers.
 */
namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using HIFIS.CONTRACTS.WCFContracts.DataContracts;

    #region Service Contracts
    /// <summary>
    /// ServiceContract exposes the interface as a WCF contract, and only members marked
    /// OperationContract can be called by clients.
    /// </summary>
    [ServiceContract]
    public interface IGroupActivitiesService
    {
        #region READ
        [OperationContract]
        GroupActivity GetGroupActivity(int groupActivityID, Authentication authentication);

        [OperationContract]
        List<GroupActivity> GetGroupActivities(int organizationID, GroupActivitiesFilter filters, Authentication authentication);

        /// <summary>
        /// Authentication comes first here because an optional parameter must be last. The null
        /// default is filled in by the C# compiler at the call site and is not part of WSDL, so
        /// generated proxies must pass the filter explicitly.
        /// </summary>
        [OperationContract]
        List<GroupActivity> GetClientGroupActivities(Authentication authentication, GroupActivitiesFilter filters = null);

        [OperationContract]
        List<GroupActivityClient> GetActivityClients(int groupActivityID, Authentication authentication);

        [OperationContract]
        List<PeopleVitals> GetActivityOrganizers(int groupActivityID, Authentication authentication);

        [OperationContract]
        List<PeopleVitals> GetActivityContacts(int groupActivityID, Authentication authentication);

        [OperationContract]
        GroupActivityClient GetActivityClient(int clientID, int groupActivityID, Authentication authentication);

        [OperationContract]
        GroupActivityClientDemographics ClientDemographics(int activityID, Authentication authentication);

        [OperationContract]
        GroupActivityAnonDemographics GetAnonDemographics(int activityID, Authentication authentication);

        /// <summary>
        /// These three operations sit under READ, yet each takes data to save and reports the
        /// result through a WCFValidationResult.
        /// </summary>
        [OperationContract]
        WCFValidationResult UpdateAnonymousCount(GroupActivity wcf, Authentication authentication);
        [OperationContract]
        WCFValidationResult UpdateDemographics(GroupActivity wcf, GroupActivityAnonDemographics demos, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateComments(string comments, int activityID, Authentication authentication);

        /// <summary>
        /// Each of the four status checks returns a bool keyed by one person-type ID, and only
        /// GetStaffStatus takes no activity ID.
        /// </summary>
        [OperationContract]
        bool GetClientStatus(int clientID, int activityID, Authentication authentication);

        [OperationContract]
        bool GetContactStatus(int personID, int activityID, Authentication authentication);

        [OperationContract]
        bool GetOrganizerStatus(int userID, int activityID, Authentication authentication);

        [OperationContract]
        bool GetStaffStatus(int personID, Authentication authentication);

        [OperationContract]
        WCFValidationResult ToggleAttendence(GroupActivityClient client, Authentication authentication);

        [OperationContract]
        WCFValidationResult AllAttended(int activityID, Authentication authentication);

        [OperationContract]
        WCFValidationResult NoneAttended(int activityID, Authentication authentication);

        /// <summary>
        /// The three bool flags are independent, so any combination can be requested, and the
        /// outcome for the whole dates list comes back in one WCFValidationResult.
        /// </summary>
        [OperationContract]
        WCFValidationResult ReplicateActivity(int activityID, bool copyAttendees, bool copyOrganizers, bool copyPrograms, List<DateTime> dates, Authentication authentication);

        #endregion

        #region WRITE
        /// <summary>
        /// Members are added in bulk through ID lists but removed one ID at a time. Argument order
        /// differs: groupActivityID comes last here but first in the contact and organizer inserts.
        /// </summary>
        [OperationContract]
        WCFValidationResult InsertGroupActivityClients(List<int> clientIDs, int groupActivityID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertGroupActivity(GroupActivity wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateGroupActivity(GroupActivity wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemoveGroupActivity(int groupActivityID, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemoveGroupActivityClient(int groupActivityID, int clientID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertGroupActivityContacts(int groupActivityID, List<int> personIDs, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertGroupActivityOrganizers(int groupActivityID, List<int> userIDs, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemoveGroupActivityContact(int groupActivityID, int personID, Authentication authentication);
        #endregion
    }
    #endregion
}
