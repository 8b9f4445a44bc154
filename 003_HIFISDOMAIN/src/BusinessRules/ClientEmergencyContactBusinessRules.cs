/*
 * Keeps a client's emergency contacts as members of a group of type 5 whose head is the client. It
 * lists the active members with a chosen phone and cell number, searches for people who can still
 * be added, adds a member and creates the group on first use, ends a membership, updates the
 * relationship, and reads and adds comments on a membership. A membership counts as active while
 * its DateEnd is null, and removal sets DateEnd rather than deleting the row. Every repository is
 * built on the same UnitOfWork, so one SaveChanges call commits the work of all of them together.
 * ClientContactsList calls ClientEmergencyContactsList so that people who are already contacts are
 * left out of search results.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using HIFIS.ENUMS.Labels;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DOMAIN.Classes;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.UnitsOfWork;

using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Text.RegularExpressions;
using Group = HIFIS.CONTRACTS.WCFContracts.DataContracts.Group;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Emergency-contact rules built on ClientBusinessRules, whose repositories and client lookups
    /// it uses alongside the two repositories set up here.
    /// </summary>
    class ClientEmergencyContactBusinessRules : ClientBusinessRules
    {
        /// <summary>
        /// Holds comments attached to a person-group membership row, so each comment belongs to one
        /// contact within one client's group.
        /// </summary>
        protected DataRepository<HIFIS_PeopleGroupsComments> drGroupsComments;

        public ClientEmergencyContactBusinessRules(UnitOfWork UnitOfWork)
            : base(UnitOfWork)
        {
            // Both repositories share the UnitOfWork passed to the base class, so rows they add
            // join the same SaveChanges as the inherited repositories.
            drGroupsComments = new DataRepository<HIFIS_PeopleGroupsComments>(UnitOfWork);
            drPeopleGroups = new DataRepository<HIFIS_People_Groups>(UnitOfWork);
        }

        internal ClientEmergencyContacts ClientEmergencyContactsList(int pClientID, Authentication authentication)
        {
            ClientEmergencyContacts wcfclientemergencys = new ClientEmergencyContacts();
            wcfclientemergencys.ClientContactList = new System.Collections.Generic.List<ClientContactList>();

            var client = GetClient(pClientID);
            // Takes the first type-5 group headed by the client's person; when there is none, the
            // method returns an empty list and the loop below never runs.
            var groupID = drGroups.Get(g => (g.GroupHeadPersonID == client.PersonID && g.GroupTypeID == 5)).FirstOrDefault();

            IQueryable<HIFIS_People> query;
            HIFIS_DigitalContacts phone;
            HIFIS_DigitalContacts cell;

            if (groupID != null)
            {
                // Takes only people with an open membership (DateEnd null) in that group and
                // leaves out the client, so contacts removed through Delete no longer appear.
                query = drPeople.Get(c => c.HIFIS_People_Groups.Any(cg => cg.GroupID == groupID.GroupID && cg.DateEnd == null) && c.PersonID != client.PersonID);
                foreach (HIFIS_People clientemergency in query)
                {
                    phone = new HIFIS_DigitalContacts();
                    cell = new HIFIS_DigitalContacts();
                    // Phone is the last digital contact of type 4, then of type 2 if none, then of
                    // type 5; a person holding only types 2 and 5 gets the type 2 entry, and one
                    // with none of these gets null.
                    phone = clientemergency.HIFIS_DigitalContacts.Where(f => f.DigitalContactTypeID.Equals((short)4)).LastOrDefault();
                    if (phone == null)
                    {
                        phone = clientemergency.HIFIS_DigitalContacts.Where(f => f.DigitalContactTypeID.Equals((short)2)).LastOrDefault();
                        if (phone == null)
                        {
                            phone = clientemergency.HIFIS_DigitalContacts.Where(f => f.DigitalContactTypeID.Equals((short)5)).LastOrDefault();
                            
                        }
                    }
                    // Cell is the last entry of type 8, falling back to type 9, and stays null
                    // when neither exists.
                    cell = clientemergency.HIFIS_DigitalContacts.Where(f => f.DigitalContactTypeID.Equals((short)8)).LastOrDefault();
                    if (cell == null)
                    {
                        cell = clientemergency.HIFIS_DigitalContacts.Where(f => f.DigitalContactTypeID.Equals((short)9)).LastOrDefault();
                    }
                    // The group ID goes into the mapped result so callers can later pass it back
                    // to Delete, GetEmergencyContact or UpdateEmergencyContact.
                    ClientContactList wcfclientemegency = DOMAIN.Mappers.ClientEmergencyContactMapper.ToWCF(clientemergency, authentication, phone, cell, groupID.GroupID);
                    wcfclientemergencys.ClientContactList.Add(wcfclientemegency);
                }
            }
            return wcfclientemergencys;
        }

        /// <summary>
        /// Ends a contact's membership instead of removing it. On success the result carries
        /// personID as ObjectID; save failures are written into the result as messages rather than
        /// thrown.
        /// </summary>
        internal WCFValidationResult Delete(int groupID, int personID, Authentication authentication)
        {

            WCFValidationResult validationResult = new WCFValidationResult(false);
            try
            {
                // Only the open membership matches, so a contact ended earlier is not found again.
                HIFIS_People_Groups emerTable = drPeopleGroups.Get(f => (f.GroupID == groupID && f.PersonID == personID) && (f.DateEnd == null)).FirstOrDefault();
                if (emerTable != null)
                {
                    emerTable.DateEnd = DateTime.Now;
                    // LastUpdatedDate reuses the DateEnd value, so both fields hold the same
                    // instant.
                    emerTable.LastUpdatedDate = emerTable.DateEnd;
                    emerTable.LastUpdatedBy = DOMAIN.HIFISUserCache.GetUserVitals(authentication).UserID;
               
                }
                drPeopleGroups.Update(emerTable);
                // The save checks concurrency, so a row changed by someone else since it was read
                // raises DbUpdateConcurrencyException, which is handled below.
                UnitOfWork.SaveChanges();
                validationResult.ObjectID = personID;
            }
            catch (DbUpdateConcurrencyException e)
            {
                // This catch must stay above the general Exception catch, because C# rejects a
                // catch for a derived exception placed after one that already catches its base.
                Classes.Helper.FormatConcurrencyConflictValidationResults(ref validationResult, e);
            }
            catch (Exception e)
            {
               Classes.Helper.FormatErrorMessageValidationResults(ref validationResult, e);
            }

            return validationResult;
        }


        /// <summary>
        /// Finds people whose last name, first name or Aka1 contains the search text, ignoring
        /// case, ordered by last name. The client and anyone who is already an active contact are
        /// dropped. A null search string becomes empty, so every person with one of those names set
        /// matches.
        /// </summary>
        internal ClientEmergencyContacts ClientContactsList(string pString, Authentication authentication, int CurrentClientID)
        {
            ClientEmergencyContacts wcfclientemergencys = new ClientEmergencyContacts();
            wcfclientemergencys.ClientContactList = new System.Collections.Generic.List<ClientContactList>();

            var client = GetClient(CurrentClientID);

            if (pString == null) pString = "";
            // The text is lowercased here because each name field is lowercased inside the query,
            // so the two sides compare without case.
            pString = pString != null ? pString.ToString().ToLower() : "";

            List<HIFIS_People> clientemergencys = (drPeople.Get(f => (f.LastName != null && f.LastName.ToLower().Contains(pString))
                || (f.FirstName != null && f.FirstName.ToLower().Contains(pString)) ||
                (f.Aka1 != null && f.Aka1.ToLower().Contains(pString)))
                .OrderBy(l => l.LastName))
                .ToList();

            // Fetches the client's current contacts once and checks each candidate against them,
            // which costs candidates times contacts comparisons.
            ClientEmergencyContacts wcfclientemergencyContact = ClientEmergencyContactsList(CurrentClientID, authentication);
            bool add; //check if person has been added to contacts or doesnt exist 
            for (int i=0;i< clientemergencys.Count;i++)
            {
                // For the client the flag starts false, so the condition on the inner loop skips
                // the contact check and the client is never added.
                add = clientemergencys[i].PersonID != client.PersonID;//check if person isnt the client
                for (int p = 0; add && p < wcfclientemergencyContact.ClientContactList.Count; p++)
                {
                    if (clientemergencys[i].PersonID == wcfclientemergencyContact.ClientContactList[p].PersonID)
                    {
                        add = false;
                        break;
                    }
                }
                if (add)
                {
                    // Candidates are mapped without phone, cell or group, since they do not belong
                    // to the group yet.
                    ClientContactList wcfclientemergency = DOMAIN.Mappers.ClientEmergencyContactMapper.ToWCF(clientemergencys[i], authentication);
                    wcfclientemergencys.ClientContactList.Add(wcfclientemergency);
                }
            }

            return wcfclientemergencys;
        }


        /// <summary>
        /// Validates the request, finds or creates the client's type-5 group, adds the person as a
        /// member and attaches an optional comment, then saves in a single call. An open membership
        /// that already exists stops the add, and a result holding the duplicate message is
        /// returned.
        /// </summary>
        internal WCFValidationResult AddClientEmergencyContact(ClientEmergencyContacts wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            int groupID = 0;
            int? emergencyGroupID = 0;
            HIFIS_Clients clientinfo = new HIFIS_Clients();
            // When validation fails, nothing is read or written, and the result filled in by
            // TryValidate is returned.
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                clientinfo = GetClient(wcf.ClientID);

                //Add emergency contact as part of group 5

                if (clientinfo.HIFIS_People.HIFIS_Groups != null)
                {
                    groupID = 0;
                    // Finds the group through the groups loaded on the client's person entity, not
                    // through a repository query.
                    var groups = clientinfo.HIFIS_People.HIFIS_Groups.Where(f => (f.GroupTypeID == 5));
                    if (groups.Any())
                    {
                        //If already there is a group and one emergency contact was added previously
                        groupID = groups.First().GroupID;
                    }
                    else
                    {
                        // A new group is built with the client as head, giving both the client ID
                        // and the person ID of that client.
                        Group wcfgroup = new Group();
                        wcfgroup.GroupTypeID = 5;
                        wcfgroup.GroupHeadClientID = wcf.ClientID;
                        wcfgroup.GroupHeadPersonID = GetClient(wcf.ClientID).PersonID;
                        HIFIS_Groups group = DOMAIN.Mappers.ClientEmergencyContactMapper.ToEF(wcfgroup, authentication);
                        drGroups.Add(group);
                        // Saving here gives the new group its database GroupID, which the
                        // membership below needs; the group stays even if the add then stops as a
                        // duplicate.
                        UnitOfWork.SaveChanges();
                        groupID = group.GroupID;
                    }
                }
                

                //Adding the emergency contact to the group
                ClientGroup wCFClientGroup = new ClientGroup();
                wCFClientGroup.ClientID = wcf.ClientID;
                wCFClientGroup.PersonID = wcf.PersonID;
                wCFClientGroup.GroupID = groupID;
                // The mapper builds the membership row from the group link and the incoming
                // request.
                HIFIS_People_Groups contact = DOMAIN.Mappers.ClientEmergencyContactMapper.ToEF(wCFClientGroup, wcf, authentication);
                //checks for duplicates in contacts
                if(drPeopleGroups.Get().Where(x => x.PersonID == contact.PersonID && x.GroupID == contact.GroupID && x.DateEnd == null).FirstOrDefault() == null)
                        drPeopleGroups.Add(contact);
                else
                {
                    // On a duplicate the method returns before the final SaveChanges, so neither
                    // the membership nor the comment is stored.
                    validationResult = new WCFValidationResult(true);
                    validationResult.ValidationMessages.Add(Labels.msgDuplicateContact);
                    return validationResult;
                }

                //Comments
                if (wcf.Comments != null)
                {
                    HIFIS_PeopleGroupsComments comments = new HIFIS_PeopleGroupsComments();
                    ClientGroupsComments WcfComment = new ClientGroupsComments();
                    WcfComment.PeopleGroupID = emergencyGroupID.Value;
                    WcfComment.TextBody = wcf.Comments;
                    comments = DOMAIN.Mappers.ClientEmergencyContactMapper.ToEF(comments, WcfComment, authentication);
                       
                    drGroupsComments.Add(comments);
                    // The comment is also added to the new membership's collection, so Entity
                    // Framework links the two when they are saved together.
                    contact.HIFIS_PeopleGroupsComments.Add(comments);

                }

                //Update the remaining changes at once
                UnitOfWork.SaveChanges();
            }
            return validationResult;
        }

        /// <summary>
        /// Returns null unless the person has an open membership in the given group; otherwise it
        /// maps the person without phone or cell and passes the membership row to BaseTableMapper
        /// with the result.
        /// </summary>
        internal ClientContactList GetEmergencyContact(int groupID, int personID, Authentication authentication)
        {
            ClientContactList contactInfo = null;

            HIFIS_People clientEmergency = drPeople.Get(c => c.HIFIS_People_Groups.Any(cg => cg.GroupID == groupID && cg.DateEnd == null) && c.PersonID == personID).FirstOrDefault();

            // The null-conditional check lets this line run before the null check below when no
            // person was found.
            HIFIS_People_Groups ContactGroup = clientEmergency?.HIFIS_People_Groups.Where(cg => cg.GroupID == groupID && (!cg.DateEnd.HasValue) && cg.PersonID == personID).FirstOrDefault();

            if (clientEmergency != null)
            
            {
                contactInfo = DOMAIN.Mappers.ClientEmergencyContactMapper.ToWCF(clientEmergency, authentication, null, null, groupID);

                DOMAIN.Mappers.BaseTableMapper.ToWCF(contactInfo, ContactGroup);
            }

            return contactInfo;
        }


        /// <summary>
        /// Sets the relationship type and base fields on the open membership matching ClientGroupID
        /// and PersonID. When there is none, nothing is saved and the result returns as created.
        /// </summary>
        internal WCFValidationResult UpdateEmergencyContact(ClientContactList wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            try
            {
                HIFIS_People_Groups emergencyTable = drPeopleGroups.Get(f => (f.GroupID == wcf.ClientGroupID && f.PersonID == wcf.PersonID) && (f.DateEnd == null)).FirstOrDefault();
                if (emergencyTable != null)
                {
                    emergencyTable.PeopleRelationshipTypeID = wcf.PeopleEmergencyRelationshipTypeID;
                    DOMAIN.Mappers.BaseTableMapper.ToEF(emergencyTable, wcf, authentication);
                    drPeopleGroups.Update(emergencyTable);
                    UnitOfWork.SaveChanges();
                }
            }
            catch (DbUpdateConcurrencyException e)
            {
                Classes.Helper.FormatConcurrencyConflictValidationResults(ref validationResult, e);
            }
            catch (Exception e)
            {
                Classes.Helper.FormatErrorMessageValidationResults(ref validationResult, e);
            }
            return validationResult;
        }

        internal ClientEmergencyContacts ClientEmergencyContactCommentsList(int pClientID, int pContactID, Authentication authentication)
        {
            ClientEmergencyContacts wcfclientemergencys = new ClientEmergencyContacts();
            wcfclientemergencys.ClientContactList = new System.Collections.Generic.List<ClientContactList>();

            var client = GetClient(pClientID);
            var person = GetPerson(pContactID);
            // Unlike ClientEmergencyContactsList, this looks up the group by GroupHeadClientID
            // rather than by the head person.
            var groupID = drGroups.Get(g => (g.GroupHeadClientID == pClientID && g.GroupTypeID == 5)).FirstOrDefault();

            IQueryable<HIFIS_People> query;
            HIFIS_DigitalContacts phone;
            HIFIS_DigitalContacts cell;
            List<DATA.EntityDataModel.HIFIS_PeopleGroupsComments> Cm;
            
            
            if (groupID != null)
            {
                // The same active-member filter, narrowed to the requested contact.
                query = drPeople.Get(c => c.HIFIS_People_Groups.Any(cg => cg.GroupID == groupID.GroupID && cg.DateEnd == null) && c.PersonID != client.PersonID && c.PersonID == pContactID);
                foreach (HIFIS_People clientemergency in query)
                {
                    phone = new HIFIS_DigitalContacts();
                    cell = new HIFIS_DigitalContacts();
                    phone = clientemergency.HIFIS_DigitalContacts.Where(f => f.DigitalContactTypeID.Equals((short)4)).LastOrDefault();
                    if (phone == null)
                    {
                        phone = clientemergency.HIFIS_DigitalContacts.Where(f => f.DigitalContactTypeID.Equals((short)2)).LastOrDefault();
                        if (phone == null)
                        {
                            phone = clientemergency.HIFIS_DigitalContacts.Where(f => f.DigitalContactTypeID.Equals((short)5)).LastOrDefault();

                        }
                    }
                    cell = clientemergency.HIFIS_DigitalContacts.Where(f => f.DigitalContactTypeID.Equals((short)8)).LastOrDefault();
                    if (cell == null)
                    {
                        cell = clientemergency.HIFIS_DigitalContacts.Where(f => f.DigitalContactTypeID.Equals((short)9)).LastOrDefault();
                    }
                    // Takes this person's last membership row in the group, with no check on
                    // DateEnd; its ID is what comments hang on.
                    HIFIS_People_Groups ContactGroups = clientemergency.HIFIS_People_Groups.Where(f => f.GroupID.Equals(groupID.GroupID)).LastOrDefault();
                    
                    // Comments come newest first by ID; IDs 3, 7 and 5 come out as 7, 5 and 3.
                    Cm = ContactGroups.HIFIS_PeopleGroupsComments.Where(comm => comm.PeopleGroupID.Equals(ContactGroups.PeopleGroupID)).OrderByDescending(l => l.PeopleGroupCommentID).ToList();
                    // The membership ID is passed here, not the group ID, so callers can hand it
                    // back to InsertComment.
                    ClientContactList wcfclientemegency = DOMAIN.Mappers.ClientEmergencyContactMapper.ToWCF(clientemergency, authentication, phone, cell, Cm ,ContactGroups.PeopleGroupID);

                    wcfclientemergencys.ClientContactList.Add(wcfclientemegency);
                }
            }
            return wcfclientemergencys;
        }

        /// <summary>
        /// Adds one comment to the membership with ID pClientGroupID and saves right away. There is
        /// no try block, so save errors reach the caller, and the result is returned exactly as it
        /// was created.
        /// </summary>
        internal WCFValidationResult InsertComment(int pClientGroupID, string pComment, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            HIFIS_PeopleGroupsComments comment = new HIFIS_PeopleGroupsComments();
            ClientGroupsComments WcfComment = new ClientGroupsComments();
            WcfComment.PeopleGroupID = pClientGroupID;
            WcfComment.TextBody = pComment;
            comment = DOMAIN.Mappers.ClientEmergencyContactMapper.ToEF(comment, WcfComment, authentication);
            drGroupsComments.Add(comment);
            UnitOfWork.SaveChanges();

            return validationResult;
        }
    }
}
