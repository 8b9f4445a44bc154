/*
 * Applies a role change to one family-group membership by end-dating the existing record and
 * inserting a new one that starts from the submitted contract, so membership history is kept
 * rather than overwritten. When the change moves a membership into or out of role type 2, another
 * active member of the same family group is found and given the opposite role through the same
 * end-date-and-copy step; if none qualifies, nothing is saved. All edits are queued on the
 * repositories and committed together by one SaveChanges call. A separate query lists active
 * family heads who have unexpired shared consent, filtered by a search string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Enums = HIFIS.ENUMS.CommonClasses;
using Contracts = HIFIS.CONTRACTS.WCFContracts.DataContracts;
using Data = HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Mappers;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Business rules for Client management pertaining to family membership
    /// </summary>
    internal partial class ClientFamilyBusinessRules : ClientBusinessRules
    {
        #region Family Membership

        /// <summary>
        /// Returns a result whose ObjectID is the new membership's PeopleGroupID on success; on a
        /// business-rule error it returns early, before any repository change is queued.
        /// </summary>
        internal Contracts.WCFValidationResult UpdateFamilyMember(Contracts.ClientFamilyMemberContract pWCF, Contracts.Authentication authentication)
        {
            Contracts.WCFValidationResult validationResult = new Contracts.WCFValidationResult(false);

            //Mark records as deleted
            int peopleGroupID = pWCF.PeopleGroupID;

            // A non-zero ClientID overrides any PersonID sent by the caller with the client's own
            // PersonID.
            if(pWCF.ClientID != 0)
            {
                pWCF.PersonID = GetClient(pWCF.ClientID).PersonID;
            }

            // The record loaded here is the membership being changed, whatever its role.
            Data.HIFIS_People_Groups currentFamilyHead = drPeopleGroups.Get(f => f.PeopleGroupID == peopleGroupID).FirstOrDefault();
            try
            {
                //If a situation exists in which the family operation won't work (such as adding a second family head)
                //DO NOT save any data

                //If the following condition are met, a replacement must be found before continuing
                //New group role type is not same as old group role type
                //The new group role type or the old group role type is head of household
                //The updated group role type is head of household (person is entring a family)

                //If the new type is head and the record doesn't match the current, check if another family head exists
                if (IsEqual(pWCF, currentFamilyHead, authentication))
                {
                    // When the submitted data matches the stored record, success is reported
                    // without writing anything, so repeat submissions create no new history rows.
                    validationResult = new Contracts.WCFValidationResult(false)
                    {
                        ValidationResultCode = Enums.ValidationResultCode.CommittedToDatabaseWithNoWarnings
                    };
                    return validationResult;
                }
                // A replacement is needed only when the role actually changes and one side of the
                // change is role type 2; for example, a change from 2 to 2, or between two other
                // roles, skips this block.
                if (pWCF.GroupRoleTypeID != currentFamilyHead.GroupRoleTypeID && (pWCF.GroupRoleTypeID == 2 || currentFamilyHead.GroupRoleTypeID == 2))
                {
                    bool replacementIsHeadOfHousehold = (pWCF.GroupRoleTypeID == 2);

                    // Only one of these two checks runs, chosen by which side of the change holds
                    // role type 2.
                    if (currentFamilyHead.GroupRoleTypeID == 2 && IsMemberOfOtherFamily(currentFamilyHead))
                    {
                        Classes.Helper.FormatErrorMessageValidationResults(ref validationResult, "msgClientIsMemberOfOtherFamily", authentication);
                        return validationResult;
                    }
                    else if (pWCF.GroupRoleTypeID == 2 && IsHeadOfOtherFamily(currentFamilyHead))
                    {
                        Classes.Helper.FormatErrorMessageValidationResults(ref validationResult, "msgClientIsHeadOfOtherFamily", authentication);
                        return validationResult;
                    }

                    // The flag is true when the person is taking role type 2, and it selects which
                    // disqualifying check is applied to each candidate.
                    Data.HIFIS_People_Groups replacement = GetFamilyMemberReplacement(currentFamilyHead, replacementIsHeadOfHousehold);

                    if(replacement == null)
                    {
                        Classes.Helper.FormatErrorMessageValidationResults(ref validationResult, "msgReplacementNotFound", authentication);
                        return validationResult;
                    }
                    else
                    {
                        //Update replacement
                        Contracts.ClientFamilyMemberContract replacementContract = ClientMapper.ToWCF(replacement, authentication);
                        // The replacement's current record is closed as of today and a copy with
                        // the swapped role is added below, matching how the main record is
                        // handled.
                        replacement.DateEnd = DateTime.Today;
                        drPeopleGroups.Update(replacement);

                        //Insert as a copy of old group
                        replacementContract.DateStart = DateTime.Today;
                        replacementContract.DateEnd = null;
                        // The replacement always gets the role opposite to the person's new role:
                        // DependantExtendedFamily if the person takes role type 2, otherwise
                        // FamilyHead.
                        if (pWCF.GroupRoleTypeID == 2)
                        {
                            replacementContract.GroupRoleTypeID = (short)Enums.ClientGroupRoleTypes.DependantExtendedFamily;                       
                        }
                        else
                        {                            
                            replacementContract.GroupRoleTypeID = (short)Enums.ClientGroupRoleTypes.FamilyHead;
                        }
                        Data.HIFIS_People_Groups newReplacement = ClientMapper.ToEF(new Data.HIFIS_People_Groups(), replacementContract, authentication);

                        drPeopleGroups.Add(newReplacement);
                    }
                }

                //Update old family member
                currentFamilyHead.DateEnd = DateTime.Today;
                // Closing the old record and adding the new one happen before SaveChanges, so
                // both, plus any replacement rows, are committed in the same call.
                drPeopleGroups.Update(currentFamilyHead);

                //Insert new family member
                currentFamilyHead = ClientMapper.ToEF(new Data.HIFIS_People_Groups(), pWCF, authentication);
                drPeopleGroups.Add(currentFamilyHead);

                //Save and close
                UnitOfWork.SaveChanges();
                validationResult.ValidationResultCode = Enums.ValidationResultCode.CommittedToDatabaseWithNoWarnings;
                // Read after SaveChanges, so it is the ID of the newly inserted record, not the
                // end-dated one.
                validationResult.ObjectID = currentFamilyHead.PeopleGroupID;
            }
            catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException concurrencyException)
            {
                // A concurrency conflict on save is turned into a validation result rather than
                // propagated, and the result still reports not committed.
                Classes.Helper.FormatConcurrencyConflictValidationResults(ref validationResult, concurrencyException);
            }
            return validationResult;
                                       
        }

        /// <summary>
        /// Matches clients with a FamilyHead membership whose DateEnd is null or later than now,
        /// and at least one SharedWithOrg consent whose ExpiryDate is null or later than now.
        /// </summary>
        internal List<Contracts.ClientListItem> GetFamilyHeadsWithActiveConsentList(string searchString, Contracts.Authentication authentication ) {
            var returnValue = new List<Contracts.ClientListItem>();
            var familyHead = (int)Enums.ClientGroupRoleTypes.FamilyHead;

            var clients = drClients.Get(c =>
                                c.HIFIS_People.HIFIS_People_Groups.Any( pg => 
                                   pg.GroupRoleTypeID == familyHead &&
                                   (pg.DateEnd == null || pg.DateEnd > DateTime.Now)
                                   ) && c.HIFIS_Consent.Any(consent => (
                                         (consent.ExpiryDate > DateTime.Now || consent.ExpiryDate == null)  &&
                                         consent.ConsentTypeID == (int) ENUMS.CommonClasses.ConsentTypes.SharedWithOrg
                            ))).ToList();
        
               // The text filter runs in memory after every matching client has been loaded; an
               // empty searchString makes IndexOf return 0, so all clients pass.
               foreach( var client in clients){
                    if (client.HIFIS_People.MetaDataSearch.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        returnValue.Add(ClientListMapper.ToWCF(client, authentication));
                    }
               }

            return returnValue;

        }

        /// <summary>
        /// Uses the membership's group and excludes its own person from the candidates.
        /// </summary>
        private Data.HIFIS_People_Groups GetFamilyMemberReplacement(Data.HIFIS_People_Groups currentFamilyHead, bool pReplacingFamilyHead)
        {
     
            return GetFamilyMemberReplacement(currentFamilyHead.GroupID, currentFamilyHead.PersonID, pReplacingFamilyHead);
        }

        /// <summary>
        /// Candidates are memberships in the given group that are unended as of today, in a
        /// family-type group that is also unended; the first candidate in query order that passes
        /// the check is returned, or null if none does.
        /// </summary>
        private Data.HIFIS_People_Groups GetFamilyMemberReplacement(int pGroupID, int pExcludePersonID, bool pReplacingFamilyHead)
        {
            Data.HIFIS_People_Groups replacementHead = null;

            
            var groupMemberships = from cg in drPeopleGroups.Get()
                                   join g in drGroups.Get() on cg.GroupID equals g.GroupID                                  
                                   where (cg.DateEnd == null || cg.DateEnd > DateTime.Today) &&
                                   (g.DateEnd == null || g.DateEnd > DateTime.Today) &&
                                   g.GroupTypeID == (int)Enums.GroupTypes.Family &&
                                   cg.PersonID != pExcludePersonID &&
                                   g.GroupID == pGroupID
                                   select cg;

            List<Data.HIFIS_People_Groups> records = groupMemberships.ToList();

            //Locate a family member that is not a head of household in another family (for head replacement)
            //Locate a family member that is not part of another family (for member replacement)
            foreach (Data.HIFIS_People_Groups record in records)
            {
                // For a true flag a candidate is rejected if they hold an active non-head family
                // role; otherwise a candidate is rejected if IsHeadOfOtherFamily reports true for
                // them.
                if (pReplacingFamilyHead)
                {
                    if (!IsMemberOfOtherFamily(record))
                    {
                        replacementHead = record;
                        break;
                    }
                }
                else
                {
                    if (!IsHeadOfOtherFamily(record))
                    {
                        replacementHead = record;
                        break;
                    }
                
                }
            }

            return replacementHead;
        }

        /// <summary>
        /// True when the person has any active membership in an active family group with a role
        /// other than FamilyHead; the group of the passed record is not excluded, so a non-head
        /// membership in that same group also counts.
        /// </summary>
        private bool IsMemberOfOtherFamily(Data.HIFIS_People_Groups currentGroupMembership)
        {
            var previousMemberships = from cg in drPeopleGroups.Get()
                                      join g in drGroups.Get() on cg.GroupID equals g.GroupID
                                      where (cg.DateEnd == null || cg.DateEnd > DateTime.Today) &&
                                      (g.DateEnd == null || g.DateEnd > DateTime.Today) &&
                                      g.GroupTypeID == (int)Enums.GroupTypes.Family &&
                                      cg.GroupRoleTypeID != (int)Enums.ClientGroupRoleTypes.FamilyHead &&
                                      cg.PersonID == currentGroupMembership.PersonID
                                      select cg;

            List<Data.HIFIS_People_Groups> records = previousMemberships.ToList();
            return ( records != null && records.Count > 0 );

        }

        #endregion
    }
}
