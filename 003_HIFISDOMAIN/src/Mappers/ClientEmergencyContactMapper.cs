/*
 * Converts between entity-model records for people, clients, groups and group comments and the
 * service contract objects used for emergency contacts. The ToWCF overloads build a
 * ClientContactList from a person or client entity, plus optional phone, email and comment
 * records. The ToEF overloads go the other way: they build group and people-group entities, and
 * they create a new person when the contract's PersonID is zero. Comment formatting calls GetLabel
 * and GetUpdatedBy, and each of these opens its own repository and unit of work, so every comment
 * row costs several database reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
namespace HIFIS.DOMAIN.Mappers
{
    public static class ClientEmergencyContactMapper
    {

        public static ClientContactList ToWCF(HIFIS_People EFPerson, Authentication authentication, HIFIS_DigitalContacts ContactPhone, HIFIS_DigitalContacts ContactEmail, int GroupID)
        {
            var WCFClientEmergencyContact = new ClientContactList();
            WCFClientEmergencyContact.PersonID = EFPerson.PersonID;
            WCFClientEmergencyContact.Name = EFPerson.LastName + ", " + EFPerson.FirstName;
            // Takes the relationship type from this person's open (no DateEnd) emergency-contact
            // membership in the given group. If no membership matches, FirstOrDefault returns null
            // and the member access throws. A null PeopleRelationshipTypeID makes .Value throw as
            // well.
            WCFClientEmergencyContact.PeopleEmergencyRelationshipTypeID = EFPerson.HIFIS_People_Groups.Where(g => g.GroupID == GroupID && g.EmergencyContactYN == "Y" && g.PersonID == WCFClientEmergencyContact.PersonID && !g.DateEnd.HasValue).FirstOrDefault().PeopleRelationshipTypeID.Value;
            WCFClientEmergencyContact.ClientGroupID = GroupID;
            // A missing contact record maps to a single space, not null or empty, so Email and
            // Phone are always set.
            if (ContactEmail != null)
            {
                WCFClientEmergencyContact.Email = ContactEmail.DigitalContactValue;
            }
            else
            {
                WCFClientEmergencyContact.Email = " ";
            }
            if (ContactPhone != null)
            {
                WCFClientEmergencyContact.Phone = ContactPhone.DigitalContactValue;
            }
            else
            {
                WCFClientEmergencyContact.Phone = " ";
            }

            return WCFClientEmergencyContact;
        }
       
        /// <summary>
        /// Builds the full contact view, including name parts, DOB and gender, plus an HTML block
        /// of the group's comments.
        /// </summary>
        public static ClientContactList ToWCF(HIFIS_People EFClient, Authentication authentication, HIFIS_DigitalContacts ContactPhone, HIFIS_DigitalContacts ContactEmail, List<HIFIS_PeopleGroupsComments> ContactComment, int ClientGroupID)
        {
            var _ClientEmergencyContact = new ClientContactList();
           
            _ClientEmergencyContact.ClientID = EFClient.PersonID;
            _ClientEmergencyContact.PersonID = EFClient.PersonID;
            _ClientEmergencyContact.DOB = EFClient.DOB;
            _ClientEmergencyContact.FirstName = EFClient.FirstName;
            _ClientEmergencyContact.GenderID = (int)EFClient.GenderTypeID;
            _ClientEmergencyContact.LastName = EFClient.LastName;
            _ClientEmergencyContact.MiddleName = EFClient.MiddleName;
            _ClientEmergencyContact.Name = EFClient.LastName + ", " + EFClient.FirstName;
            if (ContactEmail != null)
            {
                _ClientEmergencyContact.Email = ContactEmail.DigitalContactValue;
            }
            else
            {
                _ClientEmergencyContact.Email = " ";
            }
            if (ContactPhone != null)
            {
                _ClientEmergencyContact.Phone = ContactPhone.DigitalContactValue;
            }
            else
            {
                _ClientEmergencyContact.Phone = " ";
            }
            // A null list gives Comments a single space, while an empty list gives an empty
            // string. ClientGroupID is set on every path.
            if (ContactComment != null)
            {
                string _comments = "";
                foreach (HIFIS_PeopleGroupsComments _comment in ContactComment)
                {
                    // Each comment becomes three bold-labelled lines (user, date, comment)
                    // followed by a blank line. Label captions come from GetLabel in the user's
                    // culture and are not encoded. The user name, date text and body are
                    // HTML-encoded. For example, a body of a<b renders as "<b>{hdrComment
                    // caption}</b> a&lt;b<br /> <br />".
                    _comments = _comments + "<b>" + GetLabel("hdrUser", HIFISUserCache.GetUserVitals(authentication).CurrentCulture) + "</b> " + System.Net.WebUtility.HtmlEncode(GetUpdatedBy(_comment.LastUpdatedBy)) + "<br /><b>" + GetLabel("hdrDate", HIFISUserCache.GetUserVitals(authentication).CurrentCulture) + "</b> " + System.Net.WebUtility.HtmlEncode(_comment.DateEntered.ToString()) + "<br /><b>" + GetLabel("hdrComment", HIFISUserCache.GetUserVitals(authentication).CurrentCulture) + "</b> " + System.Net.WebUtility.HtmlEncode(_comment.TextBody) + "<br /> <br />";
                    _ClientEmergencyContact.ClientGroupID = ClientGroupID;
                }

                _ClientEmergencyContact.Comments = _comments;
                _ClientEmergencyContact.ClientGroupID = ClientGroupID;
            }
            else
            {
                _ClientEmergencyContact.Comments = " ";
                _ClientEmergencyContact.ClientGroupID = ClientGroupID;
            }

            return _ClientEmergencyContact;
        }
       
     
        /// <summary>
        /// Builds a short summary from a person record: alias, identity, DOB, display name and
        /// gender only. It sets no contact, comment or group fields.
        /// </summary>
        public static ClientContactList ToWCF(HIFIS_People EFClient, Authentication authentication)
        {
            var WCFClientEmergencyContacts = new ClientContactList();

            WCFClientEmergencyContacts.Aka1 = EFClient.Aka1;
            WCFClientEmergencyContacts.PersonID = EFClient.PersonID;
            WCFClientEmergencyContacts.DOB = EFClient.DOB;
            WCFClientEmergencyContacts.Name = EFClient.LastName + ", " + EFClient.FirstName;
            WCFClientEmergencyContacts.GenderID = (int)EFClient.GenderTypeID;
            
            return WCFClientEmergencyContacts;
        }
        /// <summary>
        /// Does the same as the person overload, but reads through the client's HIFIS_People
        /// navigation and also sets ClientID.
        /// </summary>
        public static ClientContactList ToWCF(HIFIS_Clients EFClient, Authentication authentication)
        {
            var WCFClientEmergencyContacts = new ClientContactList();
            
            WCFClientEmergencyContacts.Aka1 = EFClient.HIFIS_People.Aka1;
            WCFClientEmergencyContacts.PersonID = EFClient.PersonID;
            WCFClientEmergencyContacts.ClientID = EFClient.ClientID; 
            WCFClientEmergencyContacts.DOB = EFClient.HIFIS_People.DOB;
            WCFClientEmergencyContacts.Name = EFClient.HIFIS_People.LastName + ", " + EFClient.HIFIS_People.FirstName;
            WCFClientEmergencyContacts.GenderID = (int)EFClient.HIFIS_People.GenderTypeID;
            
            return WCFClientEmergencyContacts;
        }
        /// <summary>
        /// Copies only the group header fields. Any other HIFIS_Groups properties keep their
        /// defaults.
        /// </summary>
        public static HIFIS_Groups ToEF(Group pWCF, Authentication authentication)
        {
            var EFGroup = new HIFIS_Groups();

            EFGroup.DateStart = pWCF.DateStart;
            EFGroup.GroupCode = pWCF.GroupCode;
            EFGroup.GroupID = pWCF.GroupID;
            EFGroup.GroupTypeID = pWCF.GroupTypeID;
            EFGroup.GroupHeadClientID = pWCF.GroupHeadClientID;
            EFGroup.GroupHeadPersonID = pWCF.GroupHeadPersonID;
           

            return EFGroup;
        }
        
        /// <summary>
        /// A PersonID of zero means the contact does not exist yet. A new active person is then
        /// built from pEC.NewPerson and attached through the navigation property, because there is
        /// no PersonID to set. Otherwise the existing PersonID is linked.
        /// </summary>
        public static HIFIS_People_Groups ToEF(ClientGroup pWCF, ClientEmergencyContacts pEC, Authentication authentication)
        {
            var EFClientGroup = new HIFIS_People_Groups();
            
            if (pWCF.PersonID == 0)
            {
                var newPerson = new HIFIS_People();

                newPerson.FirstName = pEC.NewPerson.FirstName;
                newPerson.LastName = pEC.NewPerson.LastName;
                newPerson.GenderTypeID = pEC.NewPerson.GenderTypeID;
                newPerson.DOB = pEC.NewPerson.DOB;
                newPerson.ActiveYN = "Y";

                var newRole = new HIFIS_People_PeopleRoles();
                newRole.PeopleRoleTypeID = 1;
                newRole.DateStart = DateTime.Now;
                // The new person gets one role that starts now, added to its role collection
                // before it is attached to the group row.
                newPerson.HIFIS_People_PeopleRoles.Add(newRole);

                EFClientGroup.HIFIS_People = newPerson;
            }
            else
            {
                EFClientGroup.PersonID = pWCF.PersonID; 
            }

            // The relationship type comes from the emergency-contact contract, and the group
            // identifiers come from the group contract. The row is marked as an emergency contact
            // and not a group head, starts now, and uses a fixed group role type.
            EFClientGroup.PeopleRelationshipTypeID = pEC.ClientEmergencyRelationshipTypeID; 
            EFClientGroup.PeopleGroupID = pWCF.PeopleGroupID;
            EFClientGroup.EmergencyContactYN = "Y";   //boolean YN
            EFClientGroup.DateStart = DateTime.Now;
            EFClientGroup.GroupHeadYN = "N"; //boolean YN
            EFClientGroup.GroupID = pWCF.GroupID;
            EFClientGroup.GroupRoleTypeID = 9;
            
            // Shared base-table fields are applied last, from the contract and the authentication.
            BaseTableMapper.ToEF(EFClientGroup, pWCF, authentication);
            return EFClientGroup;

        }
        /// <summary>
        /// Updates the entity passed in and returns that same instance. DateEntered is reset to the
        /// current time on every call, so it replaces any earlier value.
        /// </summary>
        public static HIFIS_PeopleGroupsComments ToEF(HIFIS_PeopleGroupsComments pEF, ClientGroupsComments pWCF, Authentication authentication)
        {

            pEF.PeopleGroupCommentID = pWCF.PeopleGroupCommentID;
            pEF.PeopleGroupID = pWCF.PeopleGroupID;
            pEF.DateEntered = DateTime.Now;
            pEF.TextBody = pWCF.TextBody;
            BaseTableMapper.ToEF(pEF, pWCF, authentication);
            return pEF;

        }

        /// <summary>
        /// Only the exact string "Y" maps to true; "y", "N" or any other text maps to false. A null
        /// argument throws, because Equals is called on it.
        /// </summary>
        private static bool YNBoolean(string YN)
        {
            if (YN.Equals("Y"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// The inverse of the string overload: true gives "Y" and false gives "N".
        /// </summary>
        private static string YNBoolean(bool YN)
        {
            if (YN.Equals(true))
            {
                return "Y";
            }
            return "N";
        }
        /// <summary>
        /// Looks up the user profile on a fresh unit of work. An unknown ID yields an empty string,
        /// which then encodes to nothing in the comment HTML.
        /// </summary>
        private static string GetUpdatedBy(int? userID)
        {
            HIFIS_UserProfiles aspnetUser = null;
            var userRepo = new HIFIS.DATA.Repositories.DataRepository<HIFIS_UserProfiles>(new HIFIS.DATA.UnitsOfWork.UnitOfWork(false));
            aspnetUser = userRepo.GetByID(userID);

            if (aspnetUser != null)
            {
                return aspnetUser.UserName;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the caption of the first label whose SearchKey matches. Culture "en-CA" selects
        /// NameE, and every other culture, including null, selects NameF. If no label matches,
        /// result is null and reading a name throws.
        /// </summary>
        private static string GetLabel(string searchKey, string currentCulture)
        {
            var labelsRepository = new HIFIS.DATA.Repositories.DataRepository<HIFIS.DATA.EntityDataModel.HIFIS_Labels>(new HIFIS.DATA.UnitsOfWork.UnitOfWork(false));
            var result = labelsRepository.Get(f => f.SearchKey.Equals(searchKey), null, "").FirstOrDefault();
            if (currentCulture == "en-CA")
            {
                return result.NameE;
            }
            else
            {
                return result.NameF;
            }
        }
    }
}
