using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class ClientFamilyBusinessRules : ClientBusinessRules
    {
        /// <summary>
        /// Return the current members of the family group.
        /// </summary>
        private List<HIFIS_People_Groups> GetFamilyMembers(int pGroupID, Authentication authentication)
        {
            // Only current memberships are returned: no end date, or ending after today. The head
            // is included when current.
            return drPeopleGroups
                .Get(pg => pg.GroupID == pGroupID && (pg.DateEnd == null || pg.DateEnd > DateTime.Today))
                .ToList();
        }

        /// <summary>
        /// Return the current members of the family group who live with the person (the person excluded); none when the group is not a family.
        /// </summary>
        private List<HIFIS_People_Groups> GetFamilyMembersInHousehold(int pGroupID, int pID, Authentication authentication)
        {
            // The family-type check runs through the group navigation, so a case-file group ID
            // gives an empty list.
            return drPeopleGroups
                .Get(pg => pg.GroupID == pGroupID && pg.PersonID != pID && pg.HIFIS_Groups.GroupTypeID == (short)GroupTypes.Family
                    && (pg.DateEnd == null || pg.DateEnd > DateTime.Today))
                .ToList();
        }
    }
}
