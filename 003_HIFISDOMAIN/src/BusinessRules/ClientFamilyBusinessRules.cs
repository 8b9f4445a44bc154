using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Mappers;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Linq;
using ValidationResultCode = HIFIS.ENUMS.CommonClasses.ValidationResultCode;
using GroupTypeEnum = HIFIS.ENUMS.CommonClasses.GroupTypes;
using RelationshipEnum = HIFIS.ENUMS.CommonClasses.ClientRelationshipTypes;
using GroupRoleEnum = HIFIS.ENUMS.CommonClasses.ClientGroupRoleTypes;
using HIFIS.ENUMS.Labels;
using System;

namespace HIFIS.DOMAIN.BusinessRules
{
    // CLASS: ClientFamily - class to handle addition/removal of client family from HIFIS_Groups and HIFIS_People
    internal partial class ClientFamilyBusinessRules : ClientBusinessRules
    {
        protected DataRepository<HIFIS_GroupRoleTypes> drGroupRoles;

        // CONSTRUCTOR: ClientFamilyBusinessRules
        public ClientFamilyBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            drGroupRoles = new DataRepository<HIFIS_GroupRoleTypes>(UnitOfWork);
        }

        // SP METHOD: CreateFamily - method for adding an entry to Group and People_Group tables; automatically sets 
        // client with ID 'ID' as group head
        internal WCFValidationResult CreateFamily(int pID, string section, Authentication authentication)
        {
            //Create results object
            WCFValidationResult result = new WCFValidationResult(false); //specific return type to let the front end know what happened

            //Convert ID to person ID as needed
            int personID = 0;
            // "people" means pID is already a person ID; other sections pass a client ID.
            if (section == "people")
            {
                personID = pID;
            }
            else
            {
                HIFIS_Clients client = GetClient(pID);
                personID = client.PersonID;
            }

            //Check that the record can actually have members
            if (CanCreateFamily(personID, ref result, authentication))
            {
                //Get person details
                HIFIS_People person = GetPerson(personID);

                //Create group
                HIFIS_Groups grp = new HIFIS_Groups();
                HIFIS_People_Groups pg = new HIFIS_People_Groups();

                //Set blank values for all group settings
                grp.DateEnd = null;  //Leaving family open
                // DateStart includes the current time of day, while the searches compare DateEnd
                // to today's date.
                grp.DateStart = System.DateTime.Now; //Starting family as of today
                grp.GroupCode = string.Empty;
                grp.GroupHeadPersonID = personID;
                // In the people section, the head's client ID comes from the person's first client
                // file, or stays null when the person has none. Otherwise pID is itself the client
                // ID.
                grp.GroupHeadClientID = section == "people" ? person.HIFIS_Clients.FirstOrDefault()?.ClientID : pID;
                grp.GroupTypeID = (short) HIFIS.ENUMS.CommonClasses.GroupTypes.Family;
                grp.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;
                //Create people group details
                pg.PersonID = personID;
                pg.EmergencyContactYN = "N";
                pg.PeopleRelationshipTypeID = (short) RelationshipEnum.Self;
                // The founder is marked head both by GroupHeadYN and by the Head role.
                // CheckFamilyEligibility reads the flag, and the member search reads the role.
                pg.GroupHeadYN = "Y";
                pg.GroupRoleTypeID = (short) GroupRoleEnum.Head;
                pg.DateStart = System.DateTime.Now;
                pg.DateEnd = null;
                pg.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;
                pg.ServiceFee = 0.0M;

                //Add the new people group to the group
                grp.HIFIS_People_Groups.Add(pg);

                //Add group to context
                drGroups.Add(grp);

                //Save initial updates
                UnitOfWork.SaveChanges();

                // generate and update group code
                int gid = grp.GroupID;
                // The family code is built from GroupID, which exists only after the first
                // SaveChanges. That is why there are two saves. If the second save fails, the
                // group is already stored with an empty code.
                grp.GroupCode = GenerateFamilyCode(gid);
                 
                drGroups.Update(grp);
          

                //Save final updates
                UnitOfWork.SaveChanges();

                //Save GroupID into result object
                result.ObjectID = grp.GroupID;

                //Set success flags
                result.ValidationResultCode = ValidationResultCode.NoError;
            }

            //Return result message
            return result;
        }

        // SP METHOD: FindPotentialFamilyMembers - methods to search for potential family members
        // that are not already members of the family group
        internal PeopleSearchList FindPotentialFamilyMembers(int pFamilyHeadID, string pSearchString, string section, Authentication authentication)
        {
            //Create person list
            List<HIFIS_People> people = new List<HIFIS_People>();

            //Create results
            PeopleSearchList results = new PeopleSearchList();

            // Family groups are matched here by the literal type ID 1 rather than through
            // GroupTypes.
            const int groupTypeFamily = 1;

            //Convert ID to person ID as needed
            int familyHeadID = 0;
            if (section == "people")
            {
                familyHeadID = pFamilyHeadID;
            }
            else
            {
                HIFIS_Clients family = GetClient(pFamilyHeadID);
                familyHeadID = family.PersonID;
            }

            //Get a potential family list (avoid null searches)
            if (string.IsNullOrEmpty(pSearchString))
            {
                pSearchString = string.Empty;
            }
            pSearchString = pSearchString.ToLower();

            //Add head of family to exception ID's
            var people_groups = drPeopleGroups.Get(cg => (cg.DateEnd == null || cg.DateEnd > DateTime.Today) && cg.HIFIS_Groups.GroupTypeID == groupTypeFamily && cg.GroupRoleTypeID != (short) GroupRoleEnum.Head);
            var familyMembers = new List<HIFIS_People>();
            foreach (var c in people_groups)
            {
                familyMembers.Add(c.HIFIS_People);
            }
            // The head is added so they never appear as their own potential member. Union merges
            // both lists before the IDs are taken.
            var familyHead = drPeople.Get(f => f.PersonID == familyHeadID).ToList();
            //Build list of existing family members
            List<int> exceptionIDs = familyMembers.Union(familyHead).Select(c => c.PersonID).ToList();

            //Get Search Results (not in person ID list
            IQueryable<HIFIS_People> query = drPeople.Get(c => c.LastName.ToLower().Contains(pSearchString) || c.FirstName.ToLower().Contains(pSearchString) || (!string.IsNullOrEmpty(c.MiddleName) && c.MiddleName.ToLower().Contains(pSearchString)) || (!string.IsNullOrEmpty(c.Aka1) && c.Aka1.ToLower().Contains(pSearchString)) || (!string.IsNullOrEmpty(c.Aka2) && c.Aka2.ToLower().Contains(pSearchString))).OrderBy(o => o.LastName + o.FirstName + o.MiddleName + o.Aka1 + o.Aka2);
            // exceptionIDs is a local list, so Contains is sent to the database as an IN list of
            // those IDs.
            query = query.Where(c => !exceptionIDs.Contains(c.PersonID));

            //Convert to a WCF list
            results.SelectedPeople = PeopleListMapper.ToWCF(query.ToList(), authentication);

            //Set total found
            results.TotalRowsFound = results.SelectedPeople.Count;

            //Return search results
            return results;
        }

        // SP METHOD: CheckCreateFamilyEligibility - method to do a preliminary eligibility assessment to see if that person would be eligible for family head status.
        internal bool CheckCreateFamilyEligibility(int cID, Authentication authentication)
        {
            // A client ID with no person gives null here, and the age check below throws.
            HIFIS_People person = drPeople.Get().Where(p => p.HIFIS_Clients.Any(c => c.ClientID == cID)).FirstOrDefault();
            List<HIFIS_People_Groups> a_pg;

            // A person below FamilyHeadAge never qualifies. Otherwise they qualify only with no
            // open family membership in any role.
            if (person.CurrentAge < authentication.FamilyHeadAge)
            {
                return false;
            }

            a_pg = drPeopleGroups.Get()
                .Where(pg => pg.HIFIS_Groups.GroupTypeID == (int)GroupTypeEnum.FAMILY)
                .Where(pg => pg.PersonID == person.PersonID)
                .Where(pg => pg.DateEnd == null || pg.DateEnd > System.DateTime.Now)
                .ToList();
            return a_pg.Count == 0;
        }

        // SP METHOD: CheckFamilyEligibility - method to check to see if a person is able to be added to a family based on age, family memberships etc.
        internal bool CheckFamilyEligibility(int cID, Authentication authentication, int? groupID = null)
        {
            HIFIS_People person = drPeople.Get().Where(p => p.HIFIS_Clients.Any(c => c.ClientID == cID)).FirstOrDefault();
            List<HIFIS_People_Groups> a_pg;

            // Open memberships have no DateEnd, or one later than now. Ended memberships do not
            // block joining.
            a_pg = drPeopleGroups.Get()
                .Where(pg => pg.HIFIS_Groups.GroupTypeID == (int)GroupTypeEnum.FAMILY)
                .Where(pg => pg.PersonID == person.PersonID)
                .Where(pg => pg.DateEnd == null || pg.DateEnd > System.DateTime.Now)
                .ToList();

            if (!a_pg.Any())
            {
                //This client is not a member of any families and would be eligible for a family head
                return true;
            }
            else
            {
                //If person is already a family head, they are ineligible to be added to another family
                if (a_pg.Any(f => f.GroupHeadYN == "Y"))
                {
                    return false;
                }
                else
                {
                    //If a group ID is provided, i.e. if this is a request to add a client to an existing family
                    //This client would no longer be eligible if they already belong to this family
                    if (groupID != null)
                    {
                        if (a_pg.Any(g => g.GroupID == groupID))
                        {
                            return false;
                        }
                    }

                    //If this person is younger than the children age and belongs to one family, they are eligible
                    if (a_pg.Count == 1)
                    {
                        if (person.CurrentAge < authentication.ChildrenAge)
                        {
                            return true;
                        }
                    }
                }
            }
            //return false by default, i.e. only a child in one family can be added to another
            return false;
        }

        // SP METHOD: GetMember - method to get a single family member
        internal FamilyMemberContract GetMember(FamilyFilters filter, Authentication authentication)
        {
            //Get a list of members that fit this filter
            FamilyMemberContract member = drPeopleGroups.Get()
                .Where(pg => pg.PeopleGroupID == filter.PeopleGroupID)
                .Select(x => new FamilyMemberContract()
                {
                    FullName = x.HIFIS_People.LastName + ", " + x.HIFIS_People.FirstName,
                    PeopleGroupID = x.PeopleGroupID,
                    GroupID = x.GroupID,
                    ClientID = x.HIFIS_People.HIFIS_Clients.FirstOrDefault().ClientID,
                    GroupRoleTypeID = x.GroupRoleTypeID,
                    RelationshipTypeID = (short) x.PeopleRelationshipTypeID,
                    DateStart = x.DateStart,
                    DateEnd = x.DateEnd                    
                }).FirstOrDefault();
            // The name is masked after the query runs. If no row matches PeopleGroupID, member is
            // null and this line throws.
            member.FullName = HideDAClient(member.ClientID, authentication) ? Labels.HiddenClient : member.FullName;
            return member;
        }

        //SP METHOD: InsertNewMember - method to add a new member

        internal WCFValidationResult InsertNewMember(FamilyMemberContract wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);

            // Every exception, including failed lookups, becomes an Error result. The message is
            // the inner exception's when there is one.
            try
            {
                // get the personID from the clientID
                HIFIS_People person = drPeople.Get()
                    .Where(p => p.HIFIS_Clients.Any(c => c.ClientID == wcf.ClientID)).FirstOrDefault();
                // If no person has this client ID, person is null and this line throws into the
                // catch.
                int personID = person.PersonID;
                // PersonID is written back into the contract because the mappers below build rows
                // from wcf.
                wcf.PersonID = personID;

                //Make sure client is eligible to join a new family
                if (!CheckFamilyEligibility(wcf.ClientID, authentication, wcf.GroupID))
                {

                    result.ValidationResultCode = ValidationResultCode.Error;
                    result.ValidationMessages.Add(Labels.FamilyIneligible);

                    return result;
                }

                // Making someone Head ends the current head's open row and adds that person back
                // as an ordinary Member. It then repoints the group to the new head. All of this
                // is saved with the new member row by the single SaveChanges below.
                if (wcf.GroupRoleTypeID == (short) GroupRoleEnum.Head)
                {
                    if (person.CurrentAge < authentication.FamilyHeadAge)
                    {
                        result.ValidationResultCode = ValidationResultCode.Error;
                        result.ValidationMessages.Add(Labels.ClientBelowFamilyAge);

                        return result;
                    }

                    var group = drGroups.GetByID(wcf.GroupID);
                    int prevHeadID = group.GroupHeadPersonID;
                    // If the recorded head has no open row, prevHead is null and the next line
                    // throws. The catch below turns that into an Error result.
                    HIFIS_People_Groups prevHead = group.HIFIS_People_Groups.Where(pg => pg.PersonID == group.GroupHeadPersonID).Where(pg => pg.DateEnd == null || pg.DateEnd > DateTime.Now).FirstOrDefault();
                    prevHead.DateEnd = DateTime.Now;
                    drPeopleGroups.Update(prevHead);
                    // DateStart equals the old head row's DateEnd, so the former head's membership
                    // has no gap.
                    HIFIS_People_Groups newGroupMember = new HIFIS_People_Groups()
                    {
                        DateStart = prevHead.DateEnd.Value,
                        PersonID = prevHead.PersonID,
                        GroupHeadYN = "N",
                        EmergencyContactYN = "N",
                        ServiceFee = 0.0M,
                        GroupID = prevHead.GroupID,
                        GroupRoleTypeID = (short) GroupRoleEnum.Member,
                        PeopleRelationshipTypeID = (short) RelationshipEnum.Self
                    };
                    BaseTableMapper.ToEF(newGroupMember, wcf, authentication);
                    drPeopleGroups.Add(newGroupMember);

                    //set new family head in Groups
                    group.GroupHeadClientID = wcf.ClientID;
                    group.GroupHeadPersonID = wcf.PersonID;
                    drGroups.Update(group);
                }

                //Convert input WCF object into an EF object
                HIFIS_People_Groups ef_people_groups = ClientMapper.ToEF(wcf, authentication);

                //Add this person group to the database
                drPeopleGroups.Add(ef_people_groups);

                //Save all changes and generate an ObjectID (ef_people_groups.PeopleGroupID) for the newly created record
                UnitOfWork.SaveChanges();

                //Insert the unique person_group identifier into the results object
                result.ObjectID = ef_people_groups.PeopleGroupID;
                result.ValidationResultCode = ValidationResultCode.NoError;
            }
            catch (Exception ex)
            {
                result.ValidationResultCode = ValidationResultCode.Error;
                result.ValidationMessages.Add((ex.InnerException ?? ex).Message);
            }
            return result;
        }
    }
}
