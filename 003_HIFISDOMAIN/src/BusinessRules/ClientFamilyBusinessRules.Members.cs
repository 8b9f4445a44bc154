/*
 * Maintains household and family groups for clients. It lists the members of the groups a person
 * belongs to, adds a member (demoting the current head if needed), deletes memberships entered by
 * mistake, and ends memberships or whole groups by setting end dates. The listing methods first
 * collect the person's group IDs, then gather members group by group through
 * GetFamilyMembersInHousehold. The write methods stage changes on drPeopleGroups and drGroups and
 * commit them with a single UnitOfWork.SaveChanges. Each result starts as a failure and becomes
 * RecordSaved only after that save succeeds; a concurrency conflict is reported in the result
 * instead of thrown.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class ClientFamilyBusinessRules : ClientBusinessRules
    {

        #region "Public Methods"

        /// <summary>
        /// Builds a pick list of the client's family members from active groups only. Members are
        /// filtered by consent, duplicates are removed, and each item pairs a client ID with a
        /// "Last, First" label.
        /// </summary>
        public List<ListItem> GetClientsFamilyMembersList(int clientID, Authentication authentication)
        {
            DataRepository<HIFIS_Clients> _drClients = new DataRepository<HIFIS_Clients>(UnitOfWork);
            DataRepository<HIFIS_People_Groups> _drPeopleGroups = new DataRepository<HIFIS_People_Groups>(UnitOfWork);
            DataRepository<HIFIS_Groups> _drGroups = new DataRepository<HIFIS_Groups>(UnitOfWork);

            // Precondition: clientID must match a client, because FirstOrDefault yields null
            // otherwise and reading PersonID then throws.
            var pID = _drClients.Get(null, null, "")
                        .Where(c => c.ClientID == clientID)
                        .Select(c => new { c.PersonID })
                        .FirstOrDefault().PersonID;
            var gids = GetMultipleActiveGroupIDs(pID, authentication);

            List<HIFIS_People_Groups> peoples = new List<HIFIS_People_Groups>();
            if (gids != null)
            {
                foreach (var g in gids)
                {
                    // The first group's list replaces the empty starting list and later groups are
                    // appended. A person who shares two groups with the client therefore appears
                    // twice until the GroupBy further down.
                    if (Helper.IsEmptyOrNull(peoples))
                        peoples = GetFamilyMembersInHousehold(g, pID, authentication);
                    else
                        peoples.AddRange(GetFamilyMembersInHousehold(g, pID, authentication));
                }
            }
            else
                return new List<ListItem>();

            List<HIFIS_People_Groups> peopleDisplayed = new List<HIFIS_People_Groups>();
            foreach (var person in peoples)
            {
               
                var client = GetClientByPersonID(person.HIFIS_People.PersonID);
                // A member is left out when they have any unexpired SharedWithOrg consent whose
                // provider list names an organisation other than the caller's current one. Members
                // with no such consent are kept.
                var hasConsented = client.HIFIS_Consent.Any(c => c.ExpiryDate > DateTime.Now && c.ConsentTypeID == Convert.ToInt32(ConsentTypes.SharedWithOrg) &&
                        c.HIFIS_Consent_ServiceProviders.Any(sc => sc.OrgID != authentication.CurrentOrgID));
                if (!hasConsented)
                {
                    peopleDisplayed.Add(person);
                }
            }
            // Keeps one row per person, the first one met. For example, a person found in groups 4
            // and then 9 keeps the group 4 row, because rows follow the order of gids.
            peopleDisplayed = peopleDisplayed.GroupBy(p => p.PersonID).Select(p => p.First()).ToList();
            
            List<ListItem> l = new List<ListItem>();
            // The item's Value is the ClientID of the first client record linked to the person.
            foreach (var p in peopleDisplayed)
                l.Add(new ListItem() { Value = p.HIFIS_People.HIFIS_Clients.FirstOrDefault().ClientID, Label = p.HIFIS_People.LastName + ", " + p.HIFIS_People.FirstName });
            return l;
        }

        /// <summary>
        /// Unlike GetClientsFamilyMembersList, this includes ended memberships and applies no
        /// consent filter or de-duplication. Each row is mapped to a ListItem by
        /// SharedMapper.ToWCF.
        /// </summary>
        internal List<ListItem> GetClientMembersInHouseholdList(int pID, Authentication authentication)
        {
            var peopleGroups = GetClientGroupMembers(pID, authentication);

            List<ListItem> l = new List<ListItem>();
            foreach(var pg in peopleGroups)
            {
                l.Add(SharedMapper.ToWCF(pg, authentication));
            }
            return l;
        }

        /// <summary>
        /// Gathers member rows across every group the person has ever joined, ended or not,
        /// appending group by group. It returns an empty list when the person has no groups.
        /// </summary>
        private List<HIFIS_People_Groups> GetClientGroupMembers(int pID, Authentication authentication)
        {
            var gids = GetMultipleGroupIDs(pID, authentication);

            List<HIFIS_People_Groups> peoples = new List<HIFIS_People_Groups>();
            if (gids != null)
            {
                foreach (var g in gids)
                {
                    if (Helper.IsEmptyOrNull(peoples))
                        peoples = GetFamilyMembersInHousehold(g, pID, authentication);
                    else
                        peoples.AddRange(GetFamilyMembersInHousehold(g, pID, authentication));
                }
            }

            return peoples;
        }

        /// <summary>
        /// Return all the group IDs that the client is a part of.
        /// </summary>
        private List<int> GetMultipleGroupIDs(int pID, Authentication authentication)
        {
            // Reads every membership row of the person regardless of end date.
            var pGroups = drPeopleGroups
                .Get(r => r.PersonID == pID, null, null).ToList();

            if (pGroups != null)
            {
                List<int> g = new List<int>();
                foreach (HIFIS_People_Groups pg in pGroups)
                    g.Add(pg.GroupID);
                // Collapses repeated group IDs, so membership rows in groups 3, 3 and 7 give [3,
                // 7].
                g = g.Distinct().ToList();
                return g;
            }
            else
                return null;
        }

            

        /// <summary>
        /// Return all the active group IDs that the client is a part of.
        /// </summary>
        private List<int> GetMultipleActiveGroupIDs(int pID, Authentication authentication)
        {
            // Active means no end date or an end date after today. A membership ending today
            // already counts as ended, which matches the DateEnd = DateTime.Today written by the
            // termination methods.
            var pGroups = drPeopleGroups
                .Get(r => r.PersonID == pID, null, null)
                .Where(p => p.DateEnd == null || p.DateEnd > DateTime.Today).ToList();

            if (pGroups != null)
            {
                List<int> g = new List<int>();
                foreach (HIFIS_People_Groups pg in pGroups)
                    g.Add(pg.GroupID);
                g = g.Distinct().ToList();
                return g;
            }
            else
                return null;
        }

        /// <summary>
        /// This method inserts a family member.  It also cover requirements where we may have to change
        /// the existing Head of Family to a dependent, and there needs to be a head of the family inserted prior to
        /// or at the same time of inserting this family member.
        /// </summary>
        internal WCFValidationResult InsertFamilyMember(ClientFamilyMemberContract pWCF, string section, Authentication authentication)
        {
            // Starts as a failure; only a completed save turns it into RecordSaved.
            WCFValidationResult valResult = new WCFValidationResult(false);
            var peopleGroupID = pWCF.PeopleGroupID;
            var groupID = pWCF.GroupID;
            var personID = pWCF.PersonID;

            try
            {
                if (pWCF.GroupRoleTypeID == (int)ClientGroupRoleTypes.FamilyHead)
                {
                    //if they are already a head of family, we don't allow them to be an spouse or child.
                    if (IsHeadOfOtherFamily(ClientMapper.ToEF(new HIFIS_People_Groups(), pWCF, authentication)))
                    {
                        Helper.FormatErrorMessageValidationResults(ref valResult, "msgClientIsHeadOfOtherFamilyLeaving", authentication);
                        return valResult;
                    }

                    //If head of family is there in this group (who is not this person)
                    //then, we need to change the existing head of family, to one of the other roles by changing the Date End to today
                    //and create a new record using the new role type and start date
                    var otherGroupMember = GetFamilyMemberReplacement(groupID, personID, true);
                    // Aborts before anything is staged, so no partial demotion is saved.
                    if (otherGroupMember == null)
                    {
                        Helper.FormatErrorMessageValidationResults(ref valResult, "msgReplacementNotFound", authentication);
                        return valResult;
                    }
                    // The replaced member's history is kept rather than edited in place. Their
                    // current row is closed today and a new row follows as
                    // DependantExtendedFamily, starting on the incoming member's DateStart.
                    otherGroupMember.DateEnd = DateTime.Today;
                    drPeopleGroups.Update(otherGroupMember);
                    var newGroupMember = ClientMapper.ToWCF(otherGroupMember, authentication);
                    newGroupMember.GroupRoleTypeID = (short)ClientGroupRoleTypes.DependantExtendedFamily;
                    newGroupMember.DateStart = pWCF.DateStart;
                    newGroupMember.DateEnd = null;
                    drPeopleGroups.Add(ClientMapper.ToEF(newGroupMember, authentication));
                }
                else
                {
                    // For any role other than head, every active non-head membership this person
                    // holds in any group is closed today. The new row then becomes their only
                    // active non-head role, while any head roles are left untouched.
                    var pgs = drPeopleGroups.Get(f => f.PersonID == personID && (f.DateEnd == null || f.DateEnd > DateTime.Today) && (f.GroupRoleTypeID != (int)ClientGroupRoleTypes.FamilyHead)).ToList();
                    foreach (var pg in pgs)
                    {
                        pg.DateEnd = DateTime.Today;
                        drPeopleGroups.Update(pg);
                    }
                }

                var result = ClientMapper.ToEF(new HIFIS_People_Groups(), pWCF, authentication);
                drPeopleGroups.Add(result);
                UnitOfWork.SaveChanges();

                valResult.ValidationResultCode = ValidationResultCode.RecordSaved;
                // Read after SaveChanges so that a key generated by the store is already filled in
                // on the entity.
                valResult.ObjectID = result.PeopleGroupID;

            }
            catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException ce)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref valResult, ce);
            }

            return valResult;
        }



        /// <summary>
        /// This method deletes people from HIFIS_People_Groups table
        /// if they were added by mistake.  Genuine relationships
        /// should be terminated not deleted.
        /// </summary>
        internal WCFValidationResult DeleteClientFromFamaily(int peopleGroupID, int clientID, Authentication authentication)
        {
            WCFValidationResult valResult = new WCFValidationResult(false);

            // If no row matches peopleGroupID, the result is returned unchanged as
            // InvalidIdProvided with the given ID.
            valResult.ValidationResultCode = ValidationResultCode.InvalidIdProvided;
            valResult.ObjectID = peopleGroupID;

            HIFIS_People_Groups ef = drPeopleGroups.Get(f => f.PeopleGroupID == peopleGroupID).FirstOrDefault();

            if (ef != null)
            {
                try
                {
                    // Removes every row for this person in this group, not just the one
                    // identified, so their earlier ended roles in the group are deleted too.
                    drPeopleGroups.RemoveAll(pg => pg.PersonID == ef.PersonID && pg.GroupID == ef.GroupID);

                    var c = drPeopleGroups.Get(f => f.GroupID == ef.GroupID).Count();
                    if (c == 1)
                    {
                        // The group record is removed in the same save as the memberships when the
                        // count above is exactly one.
                        drGroups.RemoveAll(g => g.GroupID == ef.GroupID);
                    }

                    UnitOfWork.SaveChanges();
                    valResult.ValidationResultCode = ValidationResultCode.RecordSaved;
                }
                catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException ce)
                {
                    Helper.FormatConcurrencyConflictValidationResults(ref valResult, ce);
                }
            }

            return valResult;
        }

        #endregion "Public Methods"

        /// <summary>
        /// Ends a single membership by setting its end date to today. The row is kept, so it drops
        /// out of lists built from GetMultipleActiveGroupIDs but still appears through
        /// GetClientGroupMembers.
        /// </summary>
        internal WCFValidationResult TerminatePeopleGroupMembership(int pPeopleGroupID, Authentication authentication)
        {
            var valResult = new WCFValidationResult(false);
            // Stays InvalidIdProvided when no membership row has this ID.
            valResult.ValidationResultCode = ValidationResultCode.InvalidIdProvided;
            valResult.ObjectID = pPeopleGroupID;

            var pGroup = drPeopleGroups.Get(f => f.PeopleGroupID == pPeopleGroupID).FirstOrDefault();

            if (pGroup != null)
            {
                try
                {
                    pGroup.DateEnd = DateTime.Today;
                    drPeopleGroups.Update(pGroup);

                    UnitOfWork.SaveChanges();
                    valResult.ValidationResultCode = ValidationResultCode.RecordSaved;
                }
                catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException ce)
                {
                    Helper.FormatConcurrencyConflictValidationResults(ref valResult, ce);
                }
            }

            return valResult;
        }

        /// <summary>
        /// Ends a whole group. A group with members has each still-active member closed today and
        /// then gets its own end date; a group with no member rows is deleted outright.
        /// </summary>
        internal WCFValidationResult TerminateGroupMembership(int pGroupID, Authentication authentication)
        {
            var valResult = new WCFValidationResult(false);
            valResult.ValidationResultCode = ValidationResultCode.InvalidIdProvided;
            valResult.ObjectID = pGroupID;

            var bGroup = drGroups.Get(f => f.GroupID == pGroupID).FirstOrDefault();

            if (bGroup != null)
            {
                try
                {
                    if (bGroup.HIFIS_People_Groups != null && bGroup.HIFIS_People_Groups.Count > 0)
                    {
                        for (var i = 0; i < bGroup.HIFIS_People_Groups.Count; ++i)
                        {
                            // Members whose end date is today or earlier keep their original date,
                            // so only open or future-dated memberships are changed.
                            if (bGroup.HIFIS_People_Groups.ElementAt(i).DateEnd == null ||
                                bGroup.HIFIS_People_Groups.ElementAt(i).DateEnd > DateTime.Today)
                            {
                                bGroup.HIFIS_People_Groups.ElementAt(i).DateEnd = DateTime.Today;
                                drPeopleGroups.Update(bGroup.HIFIS_People_Groups.ElementAt(i));
                            }
                        }
                        // The group's own end date is set only in this branch, after its members
                        // have been closed.
                        bGroup.DateEnd = DateTime.Today;
                        drGroups.Update(bGroup);
                    }
                    else
                    {
                        drGroups.Remove(bGroup);
                    }

                    // Member closures and the group change, or the deletion, are committed
                    // together.
                    UnitOfWork.SaveChanges();
                    valResult.ValidationResultCode = ValidationResultCode.RecordSaved;
                }
                catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException ce)
                {
                    Helper.FormatConcurrencyConflictValidationResults(ref valResult, ce);
                }
            }

            return valResult;
        }
    }
}
