/*
 * Reads family (group) memberships from the people-group, group and client stores and maps them
 * into WCF contracts for display and editing. Current membership is decided by comparing a row's
 * DateEnd with the current time, either inline or through filter flags. The member-list builders
 * call HideDAClient for each member to mask names. The head and non-head lookups take an ID that
 * is either a person or a client, chosen by a section string. They resolve it to a person ID first
 * and throw when that person yields more than one group.
 */
using HIFIS.DOMAIN.Mappers;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.ENUMS.Labels;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.BusinessRules

{
    internal partial class ClientFamilyBusinessRules : ClientBusinessRules
    {
        /// <summary>
        /// Method for getting Family Records
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal FamilyMembersListContract GetClientFamily(FamilyFilters filter, Authentication authentication)
        {
            //Create Return Object
            var returnObj = new FamilyMembersListContract();
            // Keeps only membership rows of the requested group. Unless the filter asks for full
            // history, rows whose end date has already passed are dropped, so open-ended and
            // future-ending memberships remain.
            var groupData = drPeopleGroups.Get(null, null, null).Where(g => g.GroupID == filter.GroupID);
            if (!filter.GetFullHistory) groupData = groupData.Where(g => g.DateEnd == null || g.DateEnd > DateTime.Now);
            // Materialized once so that the count check and the repeated FirstOrDefault calls
            // below all read the same rows.
            var people_groups = groupData.ToList();
            // No matching rows returns the contract created at the top, without a Family or a
            // member list.
            if (people_groups.Count == 0)
                return returnObj;

            // Every row shares the filtered GroupID, so the first row is enough to build the group
            // header. Its name is the group head's "Last, First".
            returnObj = new FamilyMembersListContract
            {
                Family = new GroupContract
                {
                    GroupID = people_groups.FirstOrDefault().GroupID,
                    GroupHeadClientID = people_groups.FirstOrDefault().HIFIS_Groups.GroupHeadClientID,
                    GroupHeadPersonID = people_groups.FirstOrDefault().HIFIS_Groups.GroupHeadPersonID,
                    FullName = people_groups.FirstOrDefault().HIFIS_Groups.HIFIS_People.LastName + ", " + people_groups.FirstOrDefault().HIFIS_Groups.HIFIS_People.FirstName
                },
                FamilyMembers = new List<FamilyMemberContract>()
            };

            // One member per membership row. The client ID comes from the person's first client
            // record, and HideDAClient is evaluated twice per member, once for the flag and once
            // to swap the name for the hidden-client label. Role is chosen between the English and
            // French names through LanguagePicker.
            returnObj.FamilyMembers.AddRange(people_groups.Select(m => new FamilyMemberContract
            {
                PeopleGroupID = m.PeopleGroupID,
                HiddenClient = HideDAClient(m.HIFIS_People.HIFIS_Clients.FirstOrDefault().ClientID, authentication),
                FullName = HideDAClient(m.HIFIS_People.HIFIS_Clients.FirstOrDefault().ClientID, authentication) ? Labels.HiddenClient : m.HIFIS_People.LastName + ", " + m.HIFIS_People.FirstName,
                ClientID = m.HIFIS_People.HIFIS_Clients.FirstOrDefault().ClientID,
                DOB = m.HIFIS_People.DOB,
                DateStart = m.DateStart,
                DateEnd = m.DateEnd,
                GroupRoleTypeID = (int)m.GroupRoleTypeID,
                Role = BaseTableMapper.LanguagePicker(m.HIFIS_GroupRoleTypes.NameE, m.HIFIS_GroupRoleTypes.NameF, authentication),
                RelationshipTypeID = (int)m.PeopleRelationshipTypeID.Value
            }));
            return returnObj;
        }

        /// <summary>
        /// Check consent status, if client is DA and consent is DA, show just limited info
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal bool HideDAClient(int clientID, Authentication authentication)
        {
            // When consent enforcement is off, nothing is hidden.
            if(authentication.AppSettings.EnforceConsent())
            {
                // Only consents whose first service provider belongs to another organization
                // count. Consents held by the caller's own organization are ignored.
                List<HIFIS_Consent> consent = drClients.GetByID(clientID).HIFIS_Consent.Where(c => c.HIFIS_Consent_ServiceProviders.FirstOrDefault().OrgID != authentication.CurrentOrgID).ToList();
                // Hidden only when at least one counted consent is of the Removed type and none is
                // of any other type. Example: [Removed, Removed] gives true, [Removed, other]
                // gives false, and an empty list gives false.
                if (consent.Count(ec => ec.ConsentTypeID == (int)ConsentTypes.Removed) > 0 &&
                    consent.Count(ec => ec.ConsentTypeID != (int)ConsentTypes.Removed) == 0) return true;
                else return false;
            }

            return false;
        }

        /// <summary>
        /// Method for getting the family details for the client. Only returns family withoutintern number
        /// if person is not in any family.
        ///  Blank client member is returnef if there is no family record.
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal FamilyMembersContract GetClientsCurrentFamilyInfo(int clientID, Authentication authentication)
        {
            var returnObj = new FamilyMembersContract();
            // Resolves the client to its person, because group membership is stored per person.
            int personID = drClients.Get().Where(c => c.ClientID == clientID).FirstOrDefault().PersonID;

            // Family-type groups in which this person has an open or future-ending membership,
            // ordered by start date so the earlier family becomes Family1.
            var hifisGroups =
                drGroups.Get(g => g.GroupTypeID == (int)GroupTypes.Family, null, null)
                .Where(g => g.HIFIS_People_Groups.Any(pg => pg.PersonID == personID && (pg.DateEnd == null || pg.DateEnd > DateTime.Now)))
                .OrderBy(g => g.DateStart)
                .ToList();

            // Both eligibility flags are computed before the group count is checked, so they are
            // set even when the client has no family.
            returnObj.CanCreate = CheckCreateFamilyEligibility(clientID, authentication);
            returnObj.CanJoin = CheckFamilyEligibility(clientID, authentication);

            if(hifisGroups == null) { return returnObj; }

            // Exactly one group fills Family1 only, and two groups fill Family1 (earliest) and
            // Family2 (latest). Zero or more than two groups leave both unset. Only the group ID
            // and head client ID are filled, with no member lists.
            if (hifisGroups.Count == 1)
            {
                returnObj.Family1Members = new FamilyMembersListContract
                {
                    Family = new GroupContract
                    {
                        GroupID = hifisGroups.FirstOrDefault().GroupID,
                        GroupHeadClientID = hifisGroups.FirstOrDefault().GroupHeadClientID
                    }
                };
            }
            else if (hifisGroups.Count == 2)
            {
                returnObj.Family1Members = new FamilyMembersListContract
                {
                    Family = new GroupContract
                    {
                        GroupID = hifisGroups.FirstOrDefault().GroupID,
                        GroupHeadClientID = hifisGroups.FirstOrDefault().GroupHeadClientID
                    }

                };
                returnObj.Family2Members = new FamilyMembersListContract
                {
                    Family = new GroupContract
                    {
                        GroupID = hifisGroups.LastOrDefault().GroupID,
                        GroupHeadClientID = hifisGroups.LastOrDefault().GroupHeadClientID
                    }

                };
            }

            return returnObj;

        }

        /// <summary>
        /// Method for getting Client Family Info (With family members if filtered by personID)
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal List<FamilyMembersListContract> GetClientFamilies(
            FamilyFilters filter, Authentication authentication)
        {
            // Get the records
            var filteredFamilies =
                drGroups.Get(g => g.GroupTypeID == (int)GroupTypes.Family, null, null) //Family ID is 1
                .Where(g => g.HIFIS_People_Groups.Any(pg => pg.PersonID == filter.PersonID));
            // Unless inactive families are requested, a family is kept only if this person's own
            // membership in it is still current. Other members' memberships are not filtered here.
            if (!filter.GetInactive) filteredFamilies =
                        filteredFamilies.Where(g => g.HIFIS_People_Groups.Any(pg => pg.PersonID == filter.PersonID && (pg.DateEnd == null || pg.DateEnd > DateTime.Now)));
            List<HIFIS_Groups> hifisGroups = filteredFamilies.ToList();
            var returnVar = new List<FamilyMembersListContract>();

            foreach (var family in hifisGroups)
            {
                // One contract per family, with the header name taken from the group's linked
                // person record.
                returnVar.Add(new FamilyMembersListContract
                {
                    Family = new GroupContract
                    {
                        GroupID = family.GroupID,
                        FullName = family.HIFIS_People.LastName + ", " + family.HIFIS_People.FirstName,
                        GroupHeadClientID = family.GroupHeadClientID,
                        GroupHeadPersonID = family.GroupHeadPersonID,
                        DateStart = family.DateStart,
                        DateEnd = family.DateEnd,
                    },
                    FamilyMembers = new List<FamilyMemberContract>()
                });
                // Fills the contract just added. It includes every membership row of the group,
                // ended or not, with the same client lookup and masking as GetClientFamily.
                returnVar.Last().FamilyMembers.AddRange(family.HIFIS_People_Groups.Select(x => new FamilyMemberContract
                {
                    PersonID = x.PersonID,
                    ClientID = x.HIFIS_People.HIFIS_Clients.FirstOrDefault().ClientID,
                    HiddenClient = HideDAClient(x.HIFIS_People.HIFIS_Clients.FirstOrDefault().ClientID, authentication),
                    FullName = HideDAClient(x.HIFIS_People.HIFIS_Clients.FirstOrDefault().ClientID, authentication) ? Labels.HiddenClient : x.HIFIS_People.LastName + ", " + x.HIFIS_People.FirstName,
                    DateStart = x.DateStart,
                    DateEnd = x.DateEnd
                }));
            }
            return returnVar;
        }

        /// <summary>
        /// Gets the family member details
        /// </summary>
        /// <param name="pPeopleGroupID"></param>
        /// <param name="pFamilyHeadID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal ClientFamilyMemberContract GetFamilyMember(int pPeopleGroupID,int pFamilyHeadID,Authentication authentication)
        {
            ClientFamilyMemberContract returnObj = new ClientFamilyMemberContract();
            // Loads the membership row by its ID.
            HIFIS_People_Groups hpg =
                drPeopleGroups.Get(f => f.PeopleGroupID.Equals(pPeopleGroupID)).FirstOrDefault();

            GroupContract group = new GroupContract();
            int pID = hpg.PersonID;
            int groupID = hpg.GroupID;
            // The member contract is mapped from the membership row before the group and person
            // details are attached.
            returnObj = ClientMapper.ToWCF(hpg, authentication);

            //If relationship has a family, map it
            if(hpg != null && hpg.HIFIS_Groups != null)
            {
                group = ClientMapper.ToWCF(hpg.HIFIS_Groups, authentication);
            }
            else
            {
                //If relationship has no family, get the family for info
                HIFIS_Groups thisGroup = drGroups.Get(f => f.GroupID.Equals(groupID)).FirstOrDefault();
                if (thisGroup != null)
                {
                    group = ClientMapper.ToWCF(thisGroup, authentication);
                }
            }
            returnObj.Family = group;

            //Get family head
            HIFIS_People pFamilyHead = GetPerson(pFamilyHeadID);
            HIFIS_People pFamilyMember = GetPerson(pID);

            returnObj.FamilyHead = PeopleMapper.ToWCF(pFamilyHead);
            returnObj.FamilyMember = PeopleMapper.ToWCF(pFamilyMember);

            return returnObj;
        }

        /// <summary>
        /// Get the Group details
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal GroupContract GetGroup(int groupID, Authentication authentication)
        {
            // Takes the first group with this ID and maps it. A missing group is passed to the
            // mapper as null.
            HIFIS_Groups thisGroup = drGroups.Get(f => f.GroupID==groupID).FirstOrDefault();
            GroupContract groupContract = ClientMapper.ToWCF(thisGroup, authentication);
            return groupContract;

        }

        /// <summary>
        /// pID is a person ID when section is "people" and a client ID for any other value. A
        /// client ID is resolved to its person through GetClient.
        /// </summary>
        internal List<FamilyMemberContract> GetHeadMembers(int pID, string section, Authentication authentication)
        {
            int groupId = 0;
            int clientPersonID = 0;
            List<HIFIS_People_Groups> headMembers;

            if (section == "people")
            {
                clientPersonID = pID;
            }
            else
            {
                HIFIS_Clients thisClient = GetClient(pID);
                clientPersonID = thisClient.PersonID;
            }

            headMembers = null;
            // Groups for the person come from GetHeadGroups. One group returns all its members,
            // none returns an empty list, and more than one is treated as inconsistent data.
            List<HIFIS_Groups> groups = GetHeadGroups(clientPersonID, authentication);

            if (groups.Count == 1) //Client is already in a family^
            {
                groupId = groups.FirstOrDefault().GroupID;
                headMembers = GetFamilyMembers(groupId, authentication);
            }
            else if (groups.Count == 0)
            {
                headMembers = new List<HIFIS_People_Groups>();
            }
            else 
            {
                // Raised when a person resolves to two or more head groups, since the method can
                // only return one family's members.
                throw new Exception("Data is corrupted.");
            }

            return ClientMapper.ToWCF(headMembers, authentication);
        }

        internal ClientFamilyMemberContract GetNewFamilyMember(int pGroupID, int pFamilyHeadID, string section, Authentication authentication)
        {
            // Builds an unsaved default membership for adding someone to pGroupID. It is not a
            // head membership, uses relationship type 28, starts today with no end date, is not an
            // emergency contact, and has no service fee.
            var returnObj = new ClientFamilyMemberContract();
            int personID = 0;

            personID = pFamilyHeadID;
            returnObj.GroupHeadYN = "N";
            returnObj.PeopleRelationshipTypeID = 28;
            returnObj.DateEnd = null ;
            returnObj.DateStart = DateTime.Today ;
            returnObj.EmergencyContactYN = "N" ;
            // The group and head person are read from the stores so the form can show them. The
            // section argument is not consulted.
            returnObj.Family = ClientMapper.ToWCF(drGroups.Get(f => f.GroupID.Equals(pGroupID)).FirstOrDefault(), authentication);

            returnObj.FamilyHead = PeopleMapper.ToWCF(GetPerson(personID));
            returnObj.GroupHeadYN = "N";
            returnObj.GroupID = pGroupID;
            returnObj.ServiceFee = 0;

            return returnObj;

        }

        /// <summary>
        /// Get the list of non head members. If family id is provided, return members of that 
        /// family. Else return members of another family.
        /// </summary>
        /// <param name="pID"></param>
        /// <param name="section"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal List<FamilyMemberContract> GetNonHeadMembers(int pID, string section, Authentication authentication)
        {
            int groupId = 0;
            int clientPersonID = 0;
            List<HIFIS_People_Groups> nonHeadMembers;

            if (section == "people")
            {
                clientPersonID = pID;
            }
            else
            {
                HIFIS_Clients thisClient = GetClient(pID);
                clientPersonID = thisClient.PersonID;
            }

            nonHeadMembers = null;
            // Mirrors GetHeadMembers but resolves groups through GetNonHeadGroups. One group
            // returns its members, none returns an empty list, and several throw.
            List<HIFIS_Groups> groups = GetNonHeadGroups(clientPersonID, authentication);

            if (groups.Count == 1) //Client is already in a family^
            {
                groupId = groups.FirstOrDefault().GroupID;
                nonHeadMembers = GetFamilyMembers(groupId, authentication);
            }
            else if (groups.Count == 0)
            {
                nonHeadMembers = new List<HIFIS_People_Groups>();
            }
            else 
            {
                throw new Exception("Data is corrupted.");
            }

            return ClientMapper.ToWCF(nonHeadMembers, authentication);
        }

        internal List<FamilyMemberContract> GetClientMembersInHouseholds(int pID, Authentication authentication)
        {
            // The returned list is built only from GetClientGroupMembers for this client ID and
            // mapped to member contracts.
            List<HIFIS_People_Groups> pgList = GetClientGroupMembers(pID, authentication);
            HIFIS_People_Groups myFamily = GetGroupIDForClient(pID, authentication);
            return ClientMapper.ToWCF(pgList, authentication);
        }
    }
}
