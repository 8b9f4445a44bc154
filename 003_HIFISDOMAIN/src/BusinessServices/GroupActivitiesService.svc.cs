/*
 * Exposes group activity operations as a service: each method passes its arguments and
 * Authentication straight to GroupActivitiesBusinessRules and returns the result unchanged. The
 * rules object is not stored; the GroupActivitiesBusinessRules property builds a new one on every
 * read, always around this service's inherited UnitOfWork, so any state shared between calls lives
 * in that unit of work rather than in a rules object. Lookups return data contracts or bool status
 * flags, while attendance changes, replication, inserts, updates and removals return a
 * WCFValidationResult.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class GroupActivitiesService : BaseService, IGroupActivitiesService
    {
        /// <summary>
        /// Because a fresh rules object is built on each access, two reads within one method would
        /// give two separate instances; every method here reads it exactly once.
        /// </summary>
        private GroupActivitiesBusinessRules GroupActivitiesBusinessRules
        {
            get
            {
                return new GroupActivitiesBusinessRules(this.UnitOfWork);
            }
        }

        // Interface Members

        public GroupActivity GetGroupActivity(int groupActivityID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.GetGroupActivity(groupActivityID, authentication);
        }

        public List<GroupActivity> GetGroupActivities(int organizationID, GroupActivitiesFilter filters, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.GetGroupActivities(organizationID, filters, authentication);
        }

        /// <summary>
        /// Authentication comes first here, unlike the other methods, because the optional filters
        /// parameter must be last; when filters is omitted, null is passed on to the rules layer as
        /// is.
        /// </summary>
        public List<GroupActivity> GetClientGroupActivities(Authentication authentication, GroupActivitiesFilter filters = null)
        {
            return this.GroupActivitiesBusinessRules.GetClientGroupActivities(authentication, filters);
        }

        public List<GroupActivityClient> GetActivityClients(int groupActivityID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.GetActivityClients(groupActivityID, authentication);
        }

        public List<PeopleVitals> GetActivityOrganizers(int groupActivityID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.GetActivityOrganizers(groupActivityID, authentication);
        }

        public List<PeopleVitals> GetActivityContacts(int groupActivityID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.GetActivityContacts(groupActivityID, authentication);
        }

        public GroupActivityClientDemographics ClientDemographics(int activityID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.ClientDemographics(activityID, authentication);
        }

        public GroupActivityAnonDemographics GetAnonDemographics(int activityID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.GetAnonDemographics(activityID, authentication);
        }

        /// <summary>
        /// The status checks return a plain bool and take the client, person or user ID before the
        /// activity ID, while GetStaffStatus takes no activity at all.
        /// </summary>
        public bool GetClientStatus(int clientID, int activityID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.GetClientStatus(clientID, activityID, authentication);
        }

        public bool GetContactStatus(int personID, int activityID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.GetContactStatus(personID, activityID, authentication);
        }

        public bool GetOrganizerStatus(int userID, int activityID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.GetOrganizerStatus(userID, activityID, authentication);
        }

        public bool GetStaffStatus(int personID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.GetStaffStatus(personID, authentication);
        }

        /// <summary>
        /// Takes the client ID before the group activity ID, the reverse of
        /// RemoveGroupActivityClient, so check argument order by name when changing callers.
        /// </summary>
        public GroupActivityClient GetActivityClient(int clientID, int groupActivityID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.GetActivityClient(clientID, groupActivityID, authentication);
        }

        public WCFValidationResult ToggleAttendence(GroupActivityClient client, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.ToggleAttendence(client, authentication);
        }

        /// <summary>
        /// AllAttended and NoneAttended act on a whole activity by ID, in contrast to
        /// ToggleAttendence, which takes a single GroupActivityClient record.
        /// </summary>
        public WCFValidationResult AllAttended(int activityID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.AllAttended(activityID,authentication);
        }

        public WCFValidationResult NoneAttended(int activityID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.NoneAttended(activityID, authentication);
        }

        /// <summary>
        /// The three copy flags and the date list reach the rules layer unchanged and in the same
        /// order, so adding or reordering a parameter means changing the contract, this method and
        /// the rules call together.
        /// </summary>
        public WCFValidationResult ReplicateActivity(int activityID, bool copyAttendees,
            bool copyOrganizers, bool copyPrograms, List<DateTime> dates, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.ReplicateActivity(activityID, copyAttendees,
                copyOrganizers, copyPrograms, dates, authentication);
        }

        /// <summary>
        /// The client ID list comes before the activity ID here, whereas
        /// InsertGroupActivityContacts and InsertGroupActivityOrganizers take the activity ID
        /// first.
        /// </summary>
        public WCFValidationResult InsertGroupActivityClients(List<int> clientIDs, int groupActivityID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.InsertGroupActivityClients(clientIDs, groupActivityID,
                authentication);
        }

        public WCFValidationResult InsertGroupActivity(GroupActivity wcf, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.InsertGroupActivity(wcf, authentication);
        }

        public WCFValidationResult UpdateGroupActivity(GroupActivity wcf, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.UpdateGroupActivity(wcf, authentication);
        }

        /// <summary>
        /// Receives the whole GroupActivity contract even though the method name mentions only the
        /// anonymous count; which fields are used is decided by the rules layer.
        /// </summary>
        public WCFValidationResult UpdateAnonymousCount(GroupActivity wcf, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.UpdateAnonymousCount(wcf, authentication);
        }

        /// <summary>
        /// Only the comment text and activity ID are sent, not a full GroupActivity, unlike the
        /// other update methods.
        /// </summary>
        public WCFValidationResult UpdateComments(string comments, int activityID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.UpdateComments(comments, activityID, authentication);
        }

        /// <summary>
        /// Both the activity contract and the separate anonymous demographics object are forwarded;
        /// neither is checked for null at this layer.
        /// </summary>
        public WCFValidationResult UpdateDemographics(GroupActivity wcf, GroupActivityAnonDemographics demos, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.UpdateDemographics(wcf, demos, authentication);
        }

        public WCFValidationResult RemoveGroupActivity(int groupActivityID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.RemoveGroupActivity(groupActivityID, authentication);
        }

        /// <summary>
        /// Removal takes the activity ID first and the client ID second.
        /// </summary>
        public WCFValidationResult RemoveGroupActivityClient(int groupActivityID, int clientID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.RemoveGroupActivityClient(groupActivityID, clientID, authentication);
        }

        public WCFValidationResult InsertGroupActivityContacts(int groupActivityID, List<int> personIDs, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.InsertGroupActivityContacts(groupActivityID, personIDs, authentication);
        }

        public WCFValidationResult InsertGroupActivityOrganizers(int groupActivityID, List<int> userIDs, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.InsertGroupActivityOrganizers(groupActivityID, userIDs, authentication);
        }

        public WCFValidationResult RemoveGroupActivityContact(int groupActivityID, int personID, Authentication authentication)
        {
            return this.GroupActivitiesBusinessRules.RemoveGroupActivityContact(groupActivityID, personID, authentication);
        }
    }
}
