/*
 * Private helpers that work out a client's family membership state for the family business rules.
 * Most of them read every people-group row and group row through drPeopleGroups and drGroups. They
 * keep only case-file groups where both the group and the membership have no end date or end after
 * today, and split those by whether the role is family head. CanCreateFamily runs the integrity
 * check before the head-group count and writes failures into the caller's validation result. The
 * remaining helpers build a family code from an installation setting, fetch a membership row and
 * compare a contract with a stored membership.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class ClientFamilyBusinessRules : ClientBusinessRules
    {
        /// <summary>
        /// True when the membership's person is family head of any active case file. The match is
        /// by PersonID alone, so the group of currentGroupMembership itself also counts.
        /// </summary>
        private bool IsHeadOfOtherFamily(HIFIS_People_Groups currentGroupMembership)
        {
            var peopleGroups = drPeopleGroups.Get();
            var groups = drGroups.Get();
            var query = from cg in peopleGroups
                        join g in groups on cg.GroupID equals g.GroupID
                        where (cg.DateEnd == null || cg.DateEnd > DateTime.Today)
                           && (g.DateEnd == null || g.DateEnd > DateTime.Today)
                           && g.GroupTypeID == (short)GroupTypes.CaseFile
                           && cg.GroupRoleTypeID == (short)ClientGroupRoleTypes.FamilyHead
                           && cg.PersonID == currentGroupMembership.PersonID
                        select cg;
            var groupMemberships = query.ToList();
            return groupMemberships != null && groupMemberships.Count > 0;
        }

        /// <summary>
        /// validationResult is shared by reference and this method only ever sets Error, so it
        /// returns true only when the caller's code was already Success and both checks pass.
        /// Messages are added as resource keys.
        /// </summary>
        private bool CanCreateFamily(int pClientID, ref WCFValidationResult validationResult, Authentication authentication)
        {
            if (IsDataIntegrityViolated(pClientID, authentication))
            {
                validationResult.ValidationResultCode = ValidationResultCode.Error;
                validationResult.ValidationMessages.Add("msgDataIntegrityIsViolated");
            }
            else
            {
                // If client is already head of a family, don't create new family
                if (GetHeadGroups(pClientID, authentication).Count == 1)
                {
                    // Exactly one, because more than one head group is already caught as an
                    // integrity violation, so this branch only sees zero or one.
                    validationResult.ValidationResultCode = ValidationResultCode.Error;
                    validationResult.ValidationMessages.Add("msgActiveFamilyHead");
                }
            }
            return validationResult.ValidationResultCode == ValidationResultCode.Success;
        }

        /// <summary>
        /// Flags a client who heads more than one active case file or is a non-head member of more
        /// than one; one head group plus one non-head group is not flagged.
        /// </summary>
        private bool IsDataIntegrityViolated(int pClientID, Authentication authentication)
        {
            bool isMultipleHeadGroups = GetHeadGroups(pClientID, authentication).Count > 1;
            bool isMultipleNonHeadGroups = GetNonHeadGroups(pClientID, authentication).Count > 1;
            return isMultipleHeadGroups || isMultipleNonHeadGroups;
        }

        /// <summary>
        /// Same filter as GetHeadGroups with the role test reversed. A group is listed once per
        /// matching membership row, so two active rows in one group count as two.
        /// </summary>
        private List<HIFIS_Groups> GetNonHeadGroups(int pID, Authentication authentication)
        {
            var groups = drGroups.Get();
            var peopleGroups = drPeopleGroups.Get();
            var result = (from g in groups
                          join cg in peopleGroups on g.GroupID equals cg.GroupID
                         where cg.PersonID == pID && (g.DateEnd == null || g.DateEnd > DateTime.Today) &&
                           (cg.DateEnd == null || cg.DateEnd > DateTime.Today) && g.GroupTypeID == (short)GroupTypes.CaseFile
                         && cg.GroupRoleTypeID != (short)ClientGroupRoleTypes.FamilyHead
                          select g).ToList();
            return result;
        }

        private List<HIFIS_Groups> GetHeadGroups(int pID, Authentication authentication)
        {
            var groups = drGroups.Get();
            var peopleGroups = drPeopleGroups.Get();
            var result = (from g in groups
                          join cg in peopleGroups on g.GroupID equals cg.GroupID
                          where cg.PersonID == pID && (g.DateEnd == null || g.DateEnd > DateTime.Today) &&
                            (cg.DateEnd == null || cg.DateEnd > DateTime.Today) && g.GroupTypeID == (short)GroupTypes.CaseFile
                          && cg.GroupRoleTypeID == (short)ClientGroupRoleTypes.FamilyHead
                          select g).ToList();

            return result;
        }

        private string GenerateFamilyCode(int groupID)
        {
            string result = string.Empty;
            int orgIdOfInstallation = 0;
            string strOrgIDOfInstallation = string.Empty;
            string strGroupID = string.Empty;
            // The installation org ID is padded to four digits and the group ID to two
            // hyphen-separated blocks of four: setting "12" with groupID 345 gives "0012" and
            // "0000-0345", so "0012-0000-0345". If the setting does not parse as an int, both
            // parts stay empty and the result is "-".
            if (int.TryParse(new SupportBusinessRules(UnitOfWork).GetSettings(HIFISSettings.OrgIdOfInstallation), out orgIdOfInstallation))
            {
                strOrgIDOfInstallation = orgIdOfInstallation.ToString("0000");
                strGroupID = groupID.ToString("0000-0000");
            }

            result = strOrgIDOfInstallation +"-"+ strGroupID;

            return result;
        }

        private string GetImplementationRegistrationNumber()
        {
            string registrationNumber = string.Empty;
            return registrationNumber;
        }

        private HIFIS_People_Groups GetGroupIDForClient(int pID, Authentication authentication)
        {
            // Takes whichever membership row of this person the repository yields first, of any
            // group type and with no date filter; null when the person has none.
            var hIFIS_Groups = drPeopleGroups.Get(r => r.PersonID == pID).FirstOrDefault();
            return hIFIS_Groups;
        }

        private bool IsEqual(ClientFamilyMemberContract pWCF, HIFIS_People_Groups pEF, Authentication authentication)
        {
            // The stored row is mapped to a contract first so both sides are compared in the same
            // form. Only the ten fields below are checked, and the first difference returns false.
            ClientFamilyMemberContract ef = ClientMapper.ToWCF(pEF, authentication);

            if (ef.PeopleGroupID != pWCF.PeopleGroupID)
                return false;

            if (ef.PersonID != pWCF.PersonID)
                return false;

            if (ef.PeopleRelationshipTypeID != pWCF.PeopleRelationshipTypeID)
                return false;

            if (ef.DateEnd != pWCF.DateEnd)
                return false;

            if (ef.DateStart != pWCF.DateStart)
                return false;

            if (ef.EmergencyContactYN != pWCF.EmergencyContactYN)
                return false;

            if (ef.GroupHeadYN != pWCF.GroupHeadYN)
                return false;

            if (ef.GroupID != pWCF.GroupID)
                return false;

            if (ef.GroupRoleTypeID != pWCF.GroupRoleTypeID)
                return false;

            if (ef.ServiceFee != pWCF.ServiceFee)
                return false;

            return true;
        }
    }
}
