/*
 * Edits a client's membership in a family group and keeps the group's head valid. A member's row
 * is either updated in place or, on a role change, closed at the current time and replaced by a
 * new row starting at that same moment, so earlier rows stay as history. When the head steps down,
 * changes role or leaves, the oldest other active member is promoted if old enough; when someone
 * becomes head, the current head becomes an extended-family dependant. All changes are saved by
 * one UnitOfWork.SaveChanges call at the end. A second method reads a group's head name and active
 * member count.
 */
using System;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.ENUMS.Labels;
using System.Data;
using System.Linq.Expressions;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class ClientFamilyBusinessRules : ClientBusinessRules
    {
        /// <summary>
        /// Returns a result that starts as failed and becomes Success only after every change is
        /// saved; validation failures return early with Error and a label message.
        /// </summary>
        internal WCFValidationResult EditFamilyMember(FamilyMemberContract wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                // If no person has a client with wcf.ClientID, FirstOrDefault yields null, reading
                // PersonID throws, and the catch below turns that into an Error result.
                HIFIS_People personDB = drPeople.Get(null, null, "HIFIS_Clients,HIFIS_Nationalities,HIFIS_People_Groups,HIFIS_Housing_Services,HIFIS_Creator").Where(p => p.HIFIS_Clients.Any(c => c.ClientID == wcf.ClientID)).FirstOrDefault();
                var personID = personDB.PersonID;
                // The resolved PersonID is written back into the contract, so the mapping below
                // and the new group head IDs both use it.
                wcf.PersonID = personID;
                HIFIS_People_Groups editedMember = drPeopleGroups.GetByID(wcf.PeopleGroupID);
                // A role change creates a new membership row; an unchanged role updates the
                // existing row, with special handling for a head who is leaving.
                if (editedMember.GroupRoleTypeID != wcf.GroupRoleTypeID)
                {
                    // The head is losing the head role, so a replacement must be chosen before the
                    // change is allowed.
                    if (editedMember.GroupRoleTypeID == (short)ClientGroupRoleTypes.FamilyHead)
                    {
                        //Check if replacement head exists
                        var activeMembers = drPeopleGroups.Get(null, null, "HIFIS_People.HIFIS_Creator,HIFIS_People.HIFIS_Nationalities,HIFIS_People.HIFIS_People_Groups,HIFIS_People.HIFIS_Clients,HIFIS_People.HIFIS_Staff,HIFIS_People.HIFIS_Staff_Alerts,HIFIS_Groups").Where(pg => pg.GroupID == editedMember.GroupID && pg.PersonID != editedMember.PersonID && (pg.DateEnd == null || pg.DateEnd > DateTime.Now)).ToList();
                        // Members count as active only if they are someone other than the edited
                        // person and their DateEnd is null or still in the future.
                        if (activeMembers.Count == 0)
                        {
                            result.ValidationResultCode = ValidationResultCode.Error;
                            result.ValidationMessages.Add(Labels.NoReplacementHead);
                            return result;
                        }
                        // The oldest active member is the candidate: with members aged 34, 17 and
                        // 12 and FamilyHeadAge 18, the 34-year-old is picked; if the oldest were
                        // 17, the age check below fails.
                        var addHead = activeMembers.OrderByDescending(m => m.HIFIS_People.CurrentAge).FirstOrDefault();
                        if (addHead.HIFIS_People.CurrentAge < authentication.FamilyHeadAge)
                        {
                            result.ValidationResultCode = ValidationResultCode.Error;
                            result.ValidationMessages.Add(Labels.NoReplacementHead);
                            return result;
                        }

                        //Take care of current head
                        addHead.DateEnd = DateTime.Now;
                        // The candidate's current row is closed now, and the new head row below
                        // starts at exactly that DateEnd, so the two periods meet with no gap.
                        drPeopleGroups.Update(addHead);
                        // The new row marks the candidate as group head with the FamilyHead role,
                        // no relationship type and a zero service fee.
                        var newHeadOfHousehold = new HIFIS_People_Groups
                        {
                            DateStart = (DateTime)addHead.DateEnd,
                            PersonID = addHead.PersonID,
                            GroupID = addHead.GroupID,
                            GroupHeadYN = "Y",
                            EmergencyContactYN = "N",
                            ServiceFee = 0.00M,
                            GroupRoleTypeID = (short)ClientGroupRoleTypes.FamilyHead,
                            PeopleRelationshipTypeID = (short)ClientRelationshipTypes.NA
                        };
                        // BaseTableMapper fills the new row from the contract and authentication
                        // before it is added.
                        BaseTableMapper.ToEF(newHeadOfHousehold, wcf, authentication);
                        drPeopleGroups.Add(newHeadOfHousehold);
                        HIFIS_Groups groupEF = addHead.HIFIS_Groups;
                        // The group row is rebuilt with its existing values, changing only the
                        // head client and person IDs to the promoted member.
                        HIFIS_Groups updatedGroup = new HIFIS_Groups
                        {
                            CreatedBy = groupEF.CreatedBy,
                            CreatedDate = groupEF.CreatedDate,
                            DateEnd = groupEF.DateEnd,
                            DateStart = groupEF.DateStart,
                            GroupCode = groupEF.GroupCode,
                            GroupID = groupEF.GroupID,
                            GroupTypeID = groupEF.GroupTypeID,
                            LastUpdatedBy = groupEF.LastUpdatedBy,
                            LastUpdatedDate = groupEF.LastUpdatedDate,
                            GroupHeadClientID = newHeadOfHousehold.HIFIS_People.HIFIS_Clients.FirstOrDefault().ClientID,
                            GroupHeadPersonID = newHeadOfHousehold.PersonID
                        };

                        drGroups.Update(groupEF, updatedGroup);
                    }
                    else if (wcf.GroupRoleTypeID == (short)ClientGroupRoleTypes.FamilyHead)
                    {
                        //Check if ages is appropriate
                        if (personDB.CurrentAge < authentication.FamilyHeadAge)
                        {
                            result.ValidationResultCode = ValidationResultCode.Error;
                            // A member below the configured head age cannot be promoted, and
                            // nothing is changed before this return.
                            result.ValidationMessages.Add(Labels.ClientBelowFamilyAge);
                            return result;
                        }

                        //Take care or replacing head
                        HIFIS_Groups group = drGroups.Get(null, null, "HIFIS_People_Groups.HIFIS_People.HIFIS_Creator,HIFIS_People_Groups.HIFIS_People.HIFIS_Nationalities,HIFIS_People_Groups.HIFIS_People.HIFIS_People_Groups,HIFIS_People_Groups.HIFIS_People.HIFIS_Clients,HIFIS_People_Groups.HIFIS_People.HIFIS_Staff,HIFIS_People_Groups.HIFIS_People.HIFIS_Staff_Alerts").Where(g => g.HIFIS_People_Groups.Any(p => p.PeopleGroupID == wcf.PeopleGroupID)).FirstOrDefault();
                        // The current head is the active row in the group whose person matches the
                        // group's GroupHeadPersonID.
                        var oldHead = drPeopleGroups.Get(null, null, "HIFIS_People.HIFIS_Creator,HIFIS_People.HIFIS_Nationalities,HIFIS_People.HIFIS_People_Groups,HIFIS_People.HIFIS_Clients,HIFIS_People.HIFIS_Staff,HIFIS_People.HIFIS_Staff_Alerts,HIFIS_Groups").Where(pg => pg.GroupID == group.GroupID && pg.PersonID == group.GroupHeadPersonID && (pg.DateEnd == null || pg.DateEnd > DateTime.Now)).FirstOrDefault();
                        oldHead.DateEnd = DateTime.Now;
                        drPeopleGroups.Update(oldHead);
                        // The demoted head gets a new non-head row as DependantExtendedFamily,
                        // starting when the old head row was closed.
                        HIFIS_People_Groups updatedHead = new HIFIS_People_Groups
                        {
                            DateStart = (DateTime)oldHead.DateEnd,
                            PersonID = oldHead.PersonID,
                            GroupHeadYN = "N",
                            EmergencyContactYN = "N",
                            ServiceFee = 0.00M,
                            GroupID = oldHead.GroupID,
                            GroupRoleTypeID = (short)ClientGroupRoleTypes.DependantExtendedFamily,
                            PeopleRelationshipTypeID = (short)ClientRelationshipTypes.NA
                        };
                        BaseTableMapper.ToEF(updatedHead, wcf, authentication);
                        drPeopleGroups.Add(updatedHead);
                        // The group keeps its own values but now points its head IDs at the edited
                        // client, using the PersonID set earlier.
                        HIFIS_Groups updatedGroup = new HIFIS_Groups
                        {
                            CreatedBy = group.CreatedBy,
                            CreatedDate = group.CreatedDate,
                            DateEnd = group.DateEnd,
                            DateStart = group.DateStart,
                            GroupCode = group.GroupCode,
                            GroupID = group.GroupID,
                            GroupTypeID = group.GroupTypeID,
                            LastUpdatedBy = group.LastUpdatedBy,
                            LastUpdatedDate = group.LastUpdatedDate,
                            GroupHeadClientID = wcf.ClientID,
                            GroupHeadPersonID = wcf.PersonID
                        };

                        drGroups.Update(group, updatedGroup);
                    }

                    // Runs for every role change: the edited member's row is closed now and a new
                    // row mapped from the contract starts at that same moment.
                    editedMember.DateEnd = DateTime.Now;
                    drPeopleGroups.Update(editedMember);
                    HIFIS_People_Groups updatedMember = ClientMapper.ToEF(wcf, authentication);
                    updatedMember.DateStart = (DateTime)editedMember.DateEnd;
                    drPeopleGroups.Add(updatedMember);
                }
                else
                {
                    // With no role change, only a head whose new DateEnd is already past needs a
                    // successor; any other edit is applied in place.
                    if (editedMember.GroupRoleTypeID == (short)ClientGroupRoleTypes.FamilyHead && wcf.DateEnd != null && (DateTime)wcf.DateEnd < DateTime.Now)
                    {
                        // Candidates are loaded with ToList and then sorted by CurrentAge in
                        // memory, and the oldest other active member is taken, or null if there is
                        // none.
                        var lostFamilyHead = drPeopleGroups.Get(null, null, "HIFIS_People.HIFIS_Creator,HIFIS_People.HIFIS_Nationalities,HIFIS_People.HIFIS_People_Groups,HIFIS_People.HIFIS_Clients,HIFIS_People.HIFIS_Staff,HIFIS_People.HIFIS_Staff_Alerts,HIFIS_Groups").Where(pg => pg.GroupID == editedMember.GroupID && pg.PersonID != editedMember.PersonID && (pg.DateEnd == null || pg.DateEnd > DateTime.Now)).ToList().OrderByDescending(m => m.HIFIS_People.CurrentAge).FirstOrDefault();
                        editedMember = ClientMapper.ToEF(editedMember, wcf, authentication);
                        drPeopleGroups.Update(editedMember);
                        // With no other active member left, the group itself is ended on the
                        // departing head's DateEnd.
                        if (lostFamilyHead == null)
                        {
                            HIFIS_Groups updatedGroup = editedMember.HIFIS_Groups;
                            updatedGroup.DateEnd = wcf.DateEnd;
                            drGroups.Update(updatedGroup);
                        }
                        else
                        {
                            // This return comes after the departing head's row was passed to
                            // Update but before UnitOfWork.SaveChanges is called.
                            if (lostFamilyHead.HIFIS_People.CurrentAge < authentication.FamilyHeadAge)
                            {
                                result.ValidationResultCode = ValidationResultCode.Error;
                                result.ValidationMessages.Add(Labels.NoReplacementHead);
                                return result;
                            }
                            // The successor's row is closed and a new head row started at the same
                            // instant, as in the role-change branch.
                            lostFamilyHead.DateEnd = DateTime.Now;
                            drPeopleGroups.Update(lostFamilyHead);
                            HIFIS_People_Groups lostHouseholdHead = new HIFIS_People_Groups
                            {
                                DateStart = (DateTime)lostFamilyHead.DateEnd,
                                PersonID = lostFamilyHead.PersonID,
                                GroupID = lostFamilyHead.GroupID,
                                GroupHeadYN = "Y",
                                EmergencyContactYN = "N",
                                ServiceFee = 0.00M,
                                GroupRoleTypeID = (short)ClientGroupRoleTypes.FamilyHead,
                                PeopleRelationshipTypeID = (short)ClientRelationshipTypes.NA
                            };
                            BaseTableMapper.ToEF(lostHouseholdHead, wcf, authentication);
                            drPeopleGroups.Add(lostHouseholdHead);
                            HIFIS_Groups group = lostFamilyHead.HIFIS_Groups;
                            // The group row keeps its values, with the head IDs moved to the
                            // successor's first client and person.
                            HIFIS_Groups updatedGroup = new HIFIS_Groups
                            {
                                CreatedBy = group.CreatedBy,
                                CreatedDate = group.CreatedDate,
                                DateEnd = group.DateEnd,
                                DateStart = group.DateStart,
                                GroupCode = group.GroupCode,
                                GroupID = group.GroupID,
                                GroupTypeID = group.GroupTypeID,
                                LastUpdatedBy = group.LastUpdatedBy,
                                LastUpdatedDate = group.LastUpdatedDate,
                                GroupHeadClientID = lostFamilyHead.HIFIS_People.HIFIS_Clients.FirstOrDefault().ClientID,
                                GroupHeadPersonID = lostFamilyHead.PersonID
                            };

                            drGroups.Update(group, updatedGroup);
                        }
                    }
                    else
                    {
                        // A plain edit keeps the same row and adds no history row.
                        editedMember = ClientMapper.ToEF(editedMember, wcf, authentication);
                        drPeopleGroups.Update(editedMember);
                    }
                }

                // All staged updates and added rows are saved together here; every early return
                // above skips this call.
                UnitOfWork.SaveChanges();
                result.ObjectID = wcf.PeopleGroupID;
                result.ValidationResultCode = ValidationResultCode.Success;
            }
            catch (Exception ex)
            {
                // Any exception becomes an Error result carrying the first inner exception's
                // message if there is one, otherwise its own message.
                result.ValidationResultCode = ValidationResultCode.Error;
                result.ValidationMessages.Add((ex.InnerException ?? ex).Message);
            }

            return result;
        }
        /// <summary>
        /// Finds the group with filter.GroupID and projects it into a GroupContract holding the
        /// head's IDs, the head name written as "LastName, FirstName" and the number of memberships
        /// whose DateEnd is null or later than now; returns null when no group matches.
        /// </summary>
        internal GroupContract GetFamilyHeader(FamilyFilters filter, Authentication authentication)
        {
            var result = drGroups.Get(null, null, "HIFIS_People.HIFIS_Clients,HIFIS_People_Groups.HIFIS_People")
                        .Where(g => g.GroupID == filter.GroupID)
                        .Select(x => new GroupContract()
                        {
                            GroupID = x.GroupID,
                            GroupHeadClientID = x.GroupHeadClientID,
                            GroupHeadPersonID = x.GroupHeadPersonID,
                            FullName = x.HIFIS_People.LastName + ", " + x.HIFIS_People.FirstName,
                            ActiveMembers = x.HIFIS_People_Groups.Where(pg => pg.DateEnd == null || pg.DateEnd > DateTime.Now).Count()
                        }).FirstOrDefault();
            return result;
        }
    }
}
