using HIFIS.DOMAIN.BusinessRules;
using HIFIS.DOMAIN.BusinessRules.Clients;
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;

namespace HIFIS.DOMAIN.BusinessServices
{
    /// <summary>
    /// Each call builds its own business-rules object over the service's UnitOfWork. Methods
    /// wrapped in try/catch start from a failed WCFValidationResult, null, or an empty contract,
    /// and pass any exception to ErrorCollector. The caller then receives that starting value
    /// instead of a fault. Methods without try/catch let the exception reach the caller.
    /// </summary>
    public class ClientService : BaseService, IClientService
    {
        #region HIFIS_AuditTrail

        /// <summary>
        /// No exception handling: a failing activity-log query reaches the caller.
        /// </summary>
        public List<HIFIS.CONTRACTS.WCFContracts.DataContracts.Audit> GetClientActivityLogList(int id, HIFIS.CONTRACTS.WCFContracts.DataContracts.AuditFilter filters, Authentication authentication)
        {
            ClientBusinessRules rules = new ClientBusinessRules(UnitOfWork);
            return rules.GetClientActivityLog(id, authentication, filters);
        }

        #endregion

        #region Lists
        /// <summary>
        /// On any exception the empty list created above is returned, so an empty result can mean
        /// either no matches or a failed search.
        /// </summary>
        public List<ClientListItem> GetList(string pSearchString, Authentication authentication)
        {
            var results = new List<ClientListItem>();
            ClientVitalsBusinessRules rules = new ClientVitalsBusinessRules(UnitOfWork);
            try
            {
                results = rules.GetList(pSearchString, authentication);

            }
            catch(Exception ex)
            {
                ErrorCollector(ex, authentication);
            }
            return results;
        }

        /// <summary>
        /// Paging and sort arguments are forwarded untouched. showHiddenClients defaults to false
        /// for callers that omit it. Errors are not caught here.
        /// </summary>
        public ClientPagedList GetClientSearchResults(string pSearchString,int index, int length, string orderby, string orderdir,
            Authentication authentication, bool showHiddenClients = false)
        {
            ClientVitalsBusinessRules rules = new ClientVitalsBusinessRules(UnitOfWork);
            return rules.GetClientSearchResults(pSearchString, index, length, orderby, orderdir, authentication, showHiddenClients);
        }

        #endregion

        #region Members

        /// <summary>
        /// Remove the a Client from Family
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="clientID"></param>
        /// <returns></returns>
        public WCFValidationResult DeleteClientFromFamily(int groupID, int clientID, Authentication authentication)
        {
            // Starts as a failed result, so an exception logged below leaves the caller with a
            // false result rather than a fault.
            WCFValidationResult result = new WCFValidationResult(false);
            ClientFamilyBusinessRules rules = new ClientFamilyBusinessRules(UnitOfWork);
            try
            {
                result = rules.DeleteClientFromFamaily(groupID, clientID, authentication);

            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// Remove the Client from Family
        /// </summary>
        /// <param name="pPeopleGroupID"></param>
        /// <returns></returns>
        public WCFValidationResult TerminatePeopleGroupMembership(int pPeopleGroupID, Authentication authentication)
        {
            // Takes a people-group ID and calls a different rule than TerminateGroupMembership
            // below, which takes a group ID; the two IDs are not passed interchangeably.
            WCFValidationResult result = new WCFValidationResult(false);
            ClientFamilyBusinessRules rules = new ClientFamilyBusinessRules(UnitOfWork);
            try
            {
                result = rules.TerminatePeopleGroupMembership(pPeopleGroupID, authentication);

            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        public WCFValidationResult TerminateGroupMembership(int pGroupID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            ClientFamilyBusinessRules rules = new ClientFamilyBusinessRules(UnitOfWork);
            try
            {
                result = rules.TerminateGroupMembership(pGroupID, authentication);

            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }
        /// <summary>
        /// Checks whether user is allowed to create new family
        /// </summary>
        /// <param name="authentication"></param>
        /// <param name="cID"></param>
        /// <returns></returns>
        public bool CheckCreateFamilyEligibility(int cID, Authentication authentication)
        {
            // Nothing is caught here, so a failing rules call surfaces as an exception, not as
            // false.
            return new ClientFamilyBusinessRules(UnitOfWork).CheckCreateFamilyEligibility(cID, authentication);
        }
        /// <summary>
        /// Checks whether user is eligible for the family
        /// </summary>
        /// <param name="authentication"></param>
        /// <param name="cID"></param>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public bool CheckFamilyEligibility(int cID, Authentication authentication, int? groupID)
        {
            // groupID is nullable and forwarded as is; what null means is left to the rules.
            return new ClientFamilyBusinessRules(UnitOfWork).CheckFamilyEligibility(cID, authentication, groupID);
        }

        /// <summary>
        /// Gets a list of the family heads for Household section
        /// </summary>
        /// <param name="pID"></param>
        /// <param name="section"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public List<FamilyMemberContract> GetHeadMembers(int pID, string section, Authentication authentication)
        {
            ClientFamilyBusinessRules rules = new ClientFamilyBusinessRules(UnitOfWork);
            // GetFamilyMembers calls the same rule to build its Family2Members list.
            return rules.GetHeadMembers(pID, section, authentication);
        }      

        /// <summary>
        /// Gets the family info of clientID provided.
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public FamilyMembersContract GetClientsCurrentFamilyInfo(int clientID, Authentication authentication)
        {
            return new ClientFamilyBusinessRules(UnitOfWork).GetClientsCurrentFamilyInfo(clientID, authentication);
        }

        /// <summary>
        /// Get a CLient Family
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>Client Family</returns>
        public List<FamilyMembersListContract> GetClientFamilies(FamilyFilters filter, Authentication authentication)
        {
            return new ClientFamilyBusinessRules(UnitOfWork).GetClientFamilies(filter, authentication);
        }

        /// <summary>
        /// Get a CLient Family
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>Client Family</returns>
        public FamilyMembersListContract GetClientFamily(FamilyFilters filter, Authentication authentication)
        {
            return new ClientFamilyBusinessRules(UnitOfWork).GetClientFamily(filter, authentication);
        }

        /// <summary>
        /// Get the HEader of a Family
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>Family Group</returns>
        public GroupContract GetFamilyHeader(FamilyFilters filter, Authentication authentication)
        {
            return new ClientFamilyBusinessRules(UnitOfWork).GetFamilyHeader(filter, authentication);
        }

        /// <summary>
        /// Gets a Family Details for Household
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public FamilyMemberContract GetMember(FamilyFilters filter, Authentication authentication)
        {
            return new ClientFamilyBusinessRules(UnitOfWork).GetMember(filter, authentication);
        }

        /// <summary>
        /// Edit the details of a family member
        /// </summary>
        /// <param name="wcf"></param>
        /// <returns></returns>
        public WCFValidationResult EditFamilyMember(FamilyMemberContract wcf, Authentication authentication)
        {
            var result = new WCFValidationResult(false);
            // Validation runs before any rules object is created. When it fails, the result as
            // left by the validator is returned and nothing is saved.
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                ClientFamilyBusinessRules rules = new ClientFamilyBusinessRules(UnitOfWork);
                try
                {
                    result = rules.EditFamilyMember(wcf, authentication);
                    //End any inherited consents
                    if (wcf.DateEnd.HasValue)
                    {                  
                        // Reached only when the edit call returned without throwing and an end
                        // date is set. The edit's result goes by ref, so the consent rules can add
                        // to what the caller gets back.
                        EndInheritedConsent(wcf.GroupID, wcf.ClientID, authentication, ref result);
                    }                    
                }
                catch (Exception ex)
                {
                    //the fucntion should convert the error into a Valid error for the WCF.
                    ErrorCollector(ex, authentication);
                }
            }
            return result;
        }

        /// <summary>
        /// Insert a new family member
        /// </summary>
        /// <param name="wcf"></param>
        /// <returns></returns>
        public WCFValidationResult InsertNewMember(FamilyMemberContract wcf, Authentication authentication)
        {
            return new ClientFamilyBusinessRules(UnitOfWork).InsertNewMember(wcf, authentication);
        }

        /// <summary>
        /// Gets a List of the Family Members for Household section
        /// </summary>
        /// <param name="pID">pID is the Person ID from People, Client People, AddressBook</param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public FamilyMembersContract GetFamilyMembers(int pID, string section, Authentication authentication)
        {
            var result = new FamilyMembersContract();
            ClientFamilyBusinessRules rules = new ClientFamilyBusinessRules(UnitOfWork);

            var PersonID = 0;
            //get the personID for section, but for clients store client info (they must be family head)
            if (section == "people")
            {
                PersonID = pID;
            }
            else
            {
                // Any section other than the exact lowercase "people" treats pID as a client ID.
                // This lookup sits outside the try, so a null client or a failed query reaches the
                // caller unhandled.
                HIFIS_Clients client = rules.GetClient(pID);
                PersonID = client.PersonID;
                result.ClientID = client.ClientID;
            }

            try
            {
                result.Family1Members = new FamilyMembersListContract();
                result.Family2Members = new FamilyMembersListContract();
                result.FamilyMember = new FamilyMemberContract();
                // Family1Members is filled from GetNonHeadMembers and Family2Members from
                // GetHeadMembers. Both are called with the raw pID and section, not the resolved
                // PersonID.
                result.Family1Members.FamilyMembers = rules.GetNonHeadMembers(pID, section, authentication);
                if(result.Family1Members.FamilyMembers != null && result.Family1Members.FamilyMembers.Count>0)
                {
                    // The group and its head are taken from the first member only, so every entry
                    // is expected to share that GroupID. A null GroupHeadPersonID makes .Value
                    // throw. That exception is caught below and leaves the rest of the result
                    // unfilled.
                    var pgid = result.Family1Members.FamilyMembers[0].GroupID;
                    result.Family1Members.Family = rules.GetGroup(pgid, authentication);
                    result.Family1Members.FamilyHead = rules.GetFamilyHead(result.Family1Members.Family.GroupHeadPersonID.Value).ToWCF();
                }

                // Runs only after Family1 is complete. An exception in the Family1 block skips
                // this one entirely, leaving Family2Members with an empty member list.
                result.Family2Members.FamilyMembers = rules.GetHeadMembers(pID, section, authentication);
                if (result.Family2Members.FamilyMembers != null && result.Family2Members.FamilyMembers.Count > 0)
                {
                    var pgid = result.Family2Members.FamilyMembers[0].GroupID;
                    result.Family2Members.Family = rules.GetGroup(pgid, authentication);
                    result.Family2Members.FamilyHead = rules.GetFamilyHead(result.Family2Members.Family.GroupHeadPersonID.Value).ToWCF();
                }
                // Assigned last, so if anything above throws the caller gets PersonID 0 next to
                // whatever family data was already filled.
                result.PersonID = PersonID;
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// Gets new family member for Household Section.  [USED FOR CREATE NEW FAMILY]
        /// </summary>
        /// <param name="pGroupID">Family Group ID for New Family Member</param>
        /// <param name="pCurrentID">For Users Own PERSON ID from CLientPeople</param>
        /// <param name="pFamilyHeadID">For Family Head PERSON ID from People or ID from Clients</param>
        /// <param name="ClientID">From Household page, empty 0 when not</param>
        /// <param name="section">People, AddressBook, or Client </param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public ClientFamilyMemberContract GetNewFamilyMember(int pGroupID, int pFamilyHeadID, int pCurrentID, int ClientID, string section, Authentication authentication)
        {
            ClientFamilyMemberContract result = new ClientFamilyMemberContract();
            ClientFamilyBusinessRules rules = new ClientFamilyBusinessRules(UnitOfWork);
            try
            {
                // ClientID acts only as a flag here. When it is non-zero, pCurrentID is looked up
                // as a client, and that client's PersonID replaces the one the rules returned.
                result = rules.GetNewFamilyMember(pGroupID, pFamilyHeadID, section, authentication);
                if (ClientID != 0)
                    {
                    HIFIS_Clients client = rules.GetClient(pCurrentID);
                    result.PersonID = client.PersonID;
                }
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }


        /// <summary>
        /// Gets the NAme Book family member to edit or delete  (for Client or  AddressBook)
        /// </summary>
        /// <param name="pPeopleGroupID">People family ID, used in EDIT or DELETE Records, Header uses Family ID</param>
        /// <param name="pFamilyHeadID"> Family Head name book ID</param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public ClientFamilyMemberContract GetFamilyMember(int pPeopleGroupID, int pFamilyHeadID, int pGroupID, string section, Authentication authentication)
        {
            ClientFamilyMemberContract result = new ClientFamilyMemberContract();
            ClientFamilyBusinessRules rules = new ClientFamilyBusinessRules(UnitOfWork);
            try
            {
                result = rules.GetFamilyMember(pPeopleGroupID, pFamilyHeadID, authentication);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// updates the Family Member in the People DataBase.
        /// </summary>
        /// <param name="pWCF"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public WCFValidationResult UpdateFamilyMember(ClientFamilyMemberContract pWCF, string section, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            ClientFamilyBusinessRules rules = new ClientFamilyBusinessRules(UnitOfWork);

            // Resolved before the try, so a failed client lookup is not caught by this method. A
            // ClientID of 0 keeps whatever PersonID the caller sent.
            if (pWCF.ClientID != 0)
            {
                HIFIS_Clients client = rules.GetClient(pWCF.ClientID);
                pWCF.PersonID = client.PersonID;
            }

            try
            {
                //New Member Insert 
                if (pWCF.PeopleGroupID == 0)
                {
                    // PeopleGroupID 0 marks a member not yet stored. section is passed only on
                    // this insert path.
                    result = rules.InsertFamilyMember(pWCF, section, authentication);

                }
                else  //edit existing member
                {
                    result = rules.UpdateFamilyMember(pWCF, authentication);
                }

            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }
        /// <summary>
        /// Finds potential family members for a family for Household Section
        /// </summary>
        /// <param name="pFamilyHeadID"></param>
        /// <param name="section"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public PeopleSearchList FindPotentialFamilyMembers(int pFamilyHeadID, string pSearchString, string section, Authentication authentication)
        {
            PeopleSearchList result = null;
            ClientFamilyBusinessRules rules = new ClientFamilyBusinessRules(UnitOfWork);
            try
            {
                result = rules.FindPotentialFamilyMembers(pFamilyHeadID,pSearchString, section, authentication);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
                // Rethrown after logging, unlike most methods here, so callers of this search
                // receive the exception. null comes back only when the rules themselves return
                // null.
                throw;
            }
            return result;
        }

        /// <summary>
        /// FInd a List of potential families for a client.
        /// </summary>
        /// <param name="pID"></param>
        /// <param name="section"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public FamilySearchList FindPotentialFamilies(int pID, string pSearchString, string section, Authentication authentication)
        {
            FamilySearchList result = null;
            ClientFamilyBusinessRules rules = new ClientFamilyBusinessRules(UnitOfWork);
            try
            {
                result = rules.FindPotentialFamilies(pID, pSearchString, section, authentication);

            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
                // Same rethrow as FindPotentialFamilyMembers: the failure is logged and still
                // reaches the caller.
                throw;
            }
            return result;
        }

        /// <summary>
        /// Create a New Family
        /// </summary>
        /// <param name="pClientID"></param>
        /// <param name="section"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public WCFValidationResult CreateFamily(int pClientID, string section, Authentication authentication)
        {
            var pID = pClientID;
            WCFValidationResult result = new WCFValidationResult(false);
            ClientFamilyBusinessRules rules = new ClientFamilyBusinessRules(UnitOfWork);
            try
            {
                result = rules.CreateFamily(pID, section, authentication);

            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// Get the Household member in People to edit in the tracker for each Client and the
        /// household list of the family members for each client.
        /// </summary>
        /// <param name="pID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public FamilyMembersContract GetClientsInHouseholdFamilyMembers(int pID, Authentication authentication)
        {
            var result = new FamilyMembersContract();
            ClientFamilyBusinessRules rules = new ClientFamilyBusinessRules(UnitOfWork);
            try
            {
                //for family 1  
                result = new FamilyMembersContract();
                result.Family1Members = new FamilyMembersListContract();
                // Only Family1Members is filled. pID is stored as PersonID, so callers pass a
                // person ID here, not a client ID. If the rules throw, Family1Members exists but
                // its FamilyMembers stays at its default.
                result.Family1Members.FamilyMembers = rules.GetClientMembersInHouseholds(pID, authentication);
                result.PersonID=pID;
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        public List<ClientVitals> GetClientWithFamily(int clientID, Authentication authentication)
        {
            ClientFamilyBusinessRules rules = new ClientFamilyBusinessRules(UnitOfWork);
            return rules.GetClientWithFamily(clientID, authentication);
        }

        /// <summary>
        /// Gets the clients and their family members. For overdose screen
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public List<ListItem> GetClientMembersInHouseholdListClientIDs(int personID, int clientID, Authentication authentication)
        {
            ClientFamilyBusinessRules rules = new ClientFamilyBusinessRules(UnitOfWork);
            return rules.GetClientsFamilyMembersList(clientID, authentication);
        }
        
        /// <summary>
		/// Gets the clients and their family members. For Release of INfo
		/// </summary>
		/// <param name="pID"></param>
		/// <param name="authentication"></param>
		/// <returns></returns>
		public List<ListItem> ClientsInHouseholdFamilyMembersList(int pID, Authentication authentication)
        {
            ClientFamilyBusinessRules rules = new ClientFamilyBusinessRules(UnitOfWork);
            return rules.GetClientMembersInHouseholdList(pID, authentication);
        }

        /// <summary>
        /// GEts A list of family heads which can be associated to the consent page
        /// </summary>
        /// <param name="searchString"></param>
        /// <returns></returns>
        public List<ClientListItem> GetFamilyHeadsWithActiveConsentList(string searchString, Authentication authentication)
        {
            return new ClientFamilyBusinessRules(UnitOfWork)
                .GetFamilyHeadsWithActiveConsentList(searchString, authentication);
        }


        /// <summary>
        /// Get client and family consents for a group and ends their end dates
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="authentication"></param>
        private void EndInheritedConsent(int groupID, int clientID, Authentication authentication, ref WCFValidationResult result)
        {
            // ref result lets the consent rules adjust the validation result the caller of
            // EditFamilyMember receives.
            new ConsentBusinessRules(UnitOfWork).EndInheritedConsent(groupID, clientID, authentication, ref result);
        }

        #endregion

        #region Housings
        /// <summary>
        /// Check if the client's last housing history is Not the current date.
        /// </summary>
        /// <returns></returns>
        public bool CheckLastHousingHistory(int clientID, Authentication authentication)
        {
            ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
            return rules.CheckLastHousingHistory(clientID, authentication);
        }

        /// <summary>
        /// Set the state of ClientHouse to 'Complete' and saves
        /// </summary>
        /// <param name="clientHouseID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public WCFValidationResult HousingHistoryReviewed(int clientHouseID, Authentication authentication)
        {
            ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
            return rules.HousingHistoryReviewed(clientHouseID, authentication);
        }

        /// <summary>
        /// Check the working state of the housing.
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public ClientHousingHistory CheckHousingValidity(int clientID, Authentication authentication)
        {
            ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
            return rules.CheckHousingValidity(clientID, authentication);
        }

        /// <summary>
        /// Gets all the Housings for client.
        /// </summary>
        /// <param name="pClientID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public List<ClientHousingHistory> GetClientHousingHistory(int pClientID, Authentication authentication)
        {
            ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
            return rules.GetClientHousingHistory(pClientID, authentication);
        }

        public PagedList<ClientHousingHistoryAndStays> GetPagedList(ClientHousingHistoryFilter filter, Pagination pagination, Authentication authentication)
        {
            ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
            return rules.GetPagedList(filter, pagination, authentication);
        }

        public WCFValidationResult InsertHousingHistory(ClientHousingHistory wcf, Authentication authentication)
        {
            ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
            return rules.InsertHousingHistory(wcf, authentication);
        }

        public ClientHousingHistory GetClientHousingDetail(int pClientID, Authentication authentication)
        {
            ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
            return rules.GetClientHousingDetail(pClientID, authentication);
        }

        public WCFValidationResult EditClientHousingHistory(ClientHousingHistory wcf, Authentication authentication)
        {
            ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
            return rules.EditClientHousingHistory(wcf, authentication);
        }

        public WCFValidationResult DeleteClientHousing(int pClientID, Authentication authentication)
        {
            ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
            return rules.DeleteClientHousing(pClientID, authentication);
        }

        public ClientHousingHistory GetHistoryAroundDate(int pClientID, DateTime date, Authentication authentication)
        {
            ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
            return rules.GetHistoryAroundDate(pClientID, date, authentication);
        }

        /// <summary>
        /// Unlike the other housing methods it takes no Authentication, so none is passed to the
        /// rules. Exceptions are not caught.
        /// </summary>
        public WCFValidationResult AddPersonAddress(int personID, int addressID, DateTime from, DateTime? to)
        {
            ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
            return rules.AddPersonAddress(personID, addressID, from, to);
        }
        
        public ClientAddressListContract GetListClientHouses(int pClientID, string section, Authentication authentication)
        {
            ClientAddressListContract result = new ClientAddressListContract();
            int pID = pClientID;
            ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
            try
            {
                result = rules.GetList(pClientID, section, authentication);
                // ClientID is stamped from the argument after the rules return. If the rules call
                // throws, the empty contract created above comes back without ClientID.
                result.ClientID = pClientID;
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// Gets a list of addresses for a client.
        /// </summary>
        /// <param name="pClientID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public AddressListContract GetAddressList(AddressSearchContract pWCF, int pClientID, string section, Authentication authentication)
        {
            AddressListContract result = new AddressListContract();
            int pID = pClientID;
            ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
            try
            {
                result = rules.GetList(pWCF, pClientID, section, authentication);
                // Same pattern as GetListClientHouses: ClientID is set only when the rules call
                // succeeds.
                result.ClientID = pClientID;
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        public ClientAddressDetailContract GetClientAddress(int pClientAddressID, int pClientID, Authentication authentication)
        {
            var result = new ClientAddressDetailContract();
            ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
            try
            {
                result = rules.GetClientAddressDetail(pClientAddressID, authentication);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// Get address by ID for editing.
        /// </summary>
        /// <param name="pAddressID"></param>
        /// <param name="pClientID"></param>
        /// <param name="section"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public ClientAddressDetailContract GetAddressByID(int pAddressID, int pClientID, string section, Authentication authentication)
        {
            ClientAddressDetailContract result = new ClientAddressDetailContract();
            int pID = pClientID;
            ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
            try
            {
                // The rules take the client ID before the address ID, the reverse of this method's
                // parameter order.
                result = rules.GetClientAddressDetailByAddressID(pClientID, pAddressID, section, authentication);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        public Address GetAddress(int pAddressID, Authentication authentication)
        {
            Address result = new Address();
            ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
            try
            {
                result = rules.GetAddress(pAddressID, authentication);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }
        public WCFValidationResult UpdateAddress(ClientAddressDetailContract pWCF, string section, Authentication authentication)
        {
            // Copied before validation so the validator sees the nested address's ID. This line is
            // outside the try, so a null Address throws straight to the caller.
            pWCF.AddressID = pWCF.Address.AddressID;
            var result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(pWCF, ref result))
            {
                try
                {
                    ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);

                    // ClientAddressID 0 marks a client address not yet stored, so it is inserted
                    // with the section. Any other value updates the existing row.
                    if (pWCF.ClientAddressID == 0)
                    {
                        result = rules.InsertClientAddress(pWCF, section, authentication);
                    }
                    else
                    {
                        result = rules.UpdateClientAddress(pWCF, authentication);
                    }
                }
                catch (Exception ex)
                {
                    //the fucntion should convert the error into a Valid error for the WCF.
                    ErrorCollector(ex, authentication);
                }
            }
            return result;
        }

        public WCFValidationResult RemoveAddress(int pClientAddressID, int pClientID, Authentication authentication)
        {
            var result = new WCFValidationResult(false);
            try
            {
                ClientHousingBusinessRules rules = new ClientHousingBusinessRules(UnitOfWork);
                result = rules.DeleteClientAddress(pClientAddressID, pClientID, authentication);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        #endregion Housing

        #region Country

        /// <summary>
        /// get the country of origin.
        /// </summary>
        /// <param name="pClientID">clientID to get the countries.</param>
        /// <returns>List of Countires</returns>
        public ClientCountry GetCountry(int pClientID, Authentication authentication)
        {
            int pID = pClientID;
            ClientCountry result = new ClientCountry();
            ClientCountryBusinessRules rules = new ClientCountryBusinessRules(UnitOfWork);
            try
            {
                result = rules.Get(pID, authentication);
                // ClientID is set from the argument on whatever the rules return. On an exception
                // the empty ClientCountry created above is returned without it.
                result.ClientID = pClientID;
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// updates the country.
        /// </summary>
        /// <param name="pWCF">pWCF with all the country fields</param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public WCFValidationResult UpdateCountry(ClientCountry pWCF, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(pWCF, ref result))
            {
                ClientCountryBusinessRules rules = new ClientCountryBusinessRules(UnitOfWork);
                try
                {
                    result = rules.Update(pWCF, authentication);
                }
                catch (Exception ex)
                {
                    //the fucntion should convert the error into a Valid error for the WCF.
                    ErrorCollector(ex, authentication);
                }
            }
            return result;
        }

        #endregion Country

    #region Vitals

    #region Update Vitlas
    /// <summary>
    /// get the vitals for the client.
    /// </summary>
    /// <param name="pClientID"> clientID to get the vitals</param>
    /// <returns>Client Vitals</returns>
    public ClientVitals GetVitals(int pClientID, Authentication authentication)
        {
            int pID = pClientID;
            ClientVitals result = new ClientVitals();
            ClientVitalsBusinessRules rules = new ClientVitalsBusinessRules(UnitOfWork);
            try
            {
                result = rules.GetVitals(pID, authentication);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// Gets the list of changes for this client.
        /// </summary>
        /// <param name="pClientID"></param>
        /// <param name="authentication"></param>
        /// <returns>A list of client history changes</returns>
        public List<ClientHistoryChange> GetClientVitalsHistoryList(int pClientID, Authentication authentication)
        {
            int pID = pClientID;
            var result = new List<ClientHistoryChange>();
            ClientVitalsBusinessRules rules = new ClientVitalsBusinessRules(UnitOfWork);
            try
            {
                result = rules.GetClientVitalsHistoryList(pID, authentication);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }
        /// <summary>
        /// Gets the list of changes for this client's state (archived, locked, etc...)
        /// </summary>
        /// <param name="pClientID"></param>
        /// <param name="authentication"></param>
        /// <returns>A list of client history changes</returns>
        public List<ClientHistoryChange> GetClientStateHistoryList(int pClientID, Authentication authentication)
        {
            int pID = pClientID;
            var result = new List<ClientHistoryChange>();
            ClientVitalsBusinessRules rules = new ClientVitalsBusinessRules(UnitOfWork);
            try
            {
                result = rules.GetClientStateHistoryList(pID, authentication);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// Gets the readonly vitals for each client in the list.
        /// </summary>
        /// <param name="clientIDs">Client IDs</param>
        /// <param name="authentication"></param>
        /// <returns>A list of readonly vitals</returns>
        public List<ClientReadOnlyVitals> GetListReadOnlyVitals(List<int> clientIDs, Authentication authentication)
        {
            var result = new List<ClientReadOnlyVitals>();
            // A null list is treated as empty and yields an empty result instead of an exception.
            if (clientIDs == null)
                clientIDs = new List<int>();
            ClientVitalsBusinessRules rules = new ClientVitalsBusinessRules(UnitOfWork);
            try
            {
                // Results keep input order, and the first failure ends the loop. The vitals
                // gathered before it are still returned. For IDs [5, 7, 9] with 7 failing, only
                // the vitals for 5 come back, with no sign that 9 was skipped.
                foreach (var clientID in clientIDs)
                {
                    result.Add(rules.GetReadOnlyVitals(clientID, authentication));
                }
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// Delete the vitals
        /// </summary>
        /// <param name="pClientID">Client ID</param>
        /// <returns></returns>
        public WCFValidationResult RemoveVitals(int pClientID, Authentication authentication)
        {
            int pID = pClientID;
            WCFValidationResult result = new WCFValidationResult(false);
            ClientVitalsBusinessRules rules = new ClientVitalsBusinessRules(UnitOfWork);
            try
            {
                result = rules.DeleteVitals(pID, authentication);

            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// Get the readonly vitals from PeopleName view for a client.
        /// </summary>
        /// <param name="pClientID">CLient ID</param>
        /// <param name="authentication"></param>
        /// <returns>Readonly Vitals</returns>
        public ClientReadOnlyVitals GetReadOnlyVitals(int pClientID, Authentication authentication)
        {
            int pID = pClientID;
            // Stays null if the vitals lookup throws, so callers must be ready for a null return
            // rather than an empty object.
            ClientReadOnlyVitals result = null;
            ClientVitalsBusinessRules rules = new ClientVitalsBusinessRules(UnitOfWork);
            try
            {
                result = rules.GetReadOnlyVitals(pID, authentication);
                // Only Family1Members is counted. That lookup catches its own errors, so a failed
                // household query leaves its member list at its default. The Count here may then
                // throw, and the vitals are returned without a member count.
                var familyMembers = GetClientsInHouseholdFamilyMembers(result.PersonID, authentication);
                result.FamilyMemberCount =familyMembers.Family1Members.FamilyMembers.Count;
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// Get a RO Vitals of the client with the value fileName.
        /// </summary>
        /// <param name="fileNumber"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public ClientReadOnlyVitals GetROVFromFileNumber(string fileNumber, Authentication authentication)
        {
            ClientBusinessRules rules = new ClientBusinessRules(UnitOfWork);
            return rules.GetROVFromFileNumber(fileNumber, authentication);

        }

        /// <summary>
        /// Returns a list of client ROVs from a list of IDs
        /// </summary>
        /// <param name="clientIDs">The IDs of the clients from which to return ROVs</param>
        /// <returns>A list of client ROVs from the list of IDs</returns>
        public List<ClientReadOnlyVitals> GetROVFromClientIDList(List<int> clientIDs, Authentication authentication)
        {
            return new ClientBusinessRules(UnitOfWork).GetROVFromClientIDList(clientIDs, authentication);
        }

        /// <summary>
        /// Return the Client ROV related to this person ID
        /// </summary>
        /// <param name="PersonID"></param>
        /// <returns></returns>
        public ClientReadOnlyVitals GetROVByPersonID(int PersonID, Authentication authentication)
        {
            return new ClientBusinessRules(UnitOfWork).GetROVByPersonID(PersonID, authentication);
        }

        /// <summary>
        /// Returns a list of client IDs from a list of person IDs
        /// </summary>
        /// <param name="personIDList">The person IDs from which to return client IDs</param>
        /// <param name="authentication"></param>
        /// <returns>A list of client IDs</returns>
        public List<int> GetClientIDListFromPersonIDList(List<int> personIDList,
            Authentication authentication)
        {
            return new ClientBusinessRules(UnitOfWork).
                GetClientIDListFromPersonIDList(personIDList, authentication);
        }

        /// <summary>
        /// Check if multiple clients have the same file number.
        /// </summary>
        /// <param name="fileNumber"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public bool IsMultipleClientsWithFileNumber(string fileNumber, Authentication authentication)
        {
            ClientBusinessRules rules = new ClientBusinessRules(UnitOfWork);
            return rules.IsMultipleClientsWithFileNumber(fileNumber, authentication);
        }

        /// <summary>
        /// Gets the Final SideMenu List for Client Editing for all items
        /// </summary>
        /// <param name="pParameters"></param>
        /// <param name="routURI"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public SideMenuListContract GetSideMenu(List<SideMenuParameter> pParameters, string routURI, Authentication authentication)
        {
            // The list comes from GetSideMenuList with the same arguments; the contract only wraps
            // it.
            SideMenuListContract result = new SideMenuListContract();
            result.SideMenuList = GetSideMenuList(pParameters, routURI, authentication);
            return result;
        }


        #endregion

        #region Tracking
        /// <summary>
        /// It inserts a new Vitals Client
        /// </summary>
        /// <param name="pWCF"></param>
        /// <returns></returns>
        public WCFValidationResult InsertVitals(ClientVitals pWCF, Authentication authentication)
        {

            var result = new WCFValidationResult(false);
            // Validation comes first; the insert and the attestation both run only when it passes.
            if (DataObjectValidator.TryValidate(pWCF, ref result))
            {
                ClientVitalsBusinessRules rules = new ClientVitalsBusinessRules(UnitOfWork);
                try
                {
                    result = rules.InsertVitals(pWCF, authentication);
                    // The attestation is keyed by the ID the insert reports in ObjectID, so this
                    // must stay after the insert. result is passed by ref, letting the attestation
                    // step change what the caller receives. If the insert throws, no attestation
                    // is written.
                    InsertConfirmedAttestation((int)result.ObjectID, authentication, ref result);//insert confrimed attestation
                }
                catch (Exception ex)
                {
                    //the fucntion should convert the error into a Valid error for the WCF.
                    ErrorCollector(ex, authentication);
                }
            }
            return result;
        }

        /// <summary>
        /// It uodates the vitals
        /// </summary>
        /// <param name="pWCF"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public WCFValidationResult UpdateVitals(ClientVitals pWCF, Authentication authentication)
        {
            var pID = pWCF.ClientID;
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(pWCF, ref result))
            {
                ClientVitalsBusinessRules rules = new ClientVitalsBusinessRules(UnitOfWork);
                try
                {
                    result = rules.UpdateVitals(pWCF, authentication);

                }
                catch (Exception ex)
                {
                    //the fucntion should convert the error into a Valid error for the WCF.
                    ErrorCollector(ex, authentication);
                }
            }
            return result;
        }


        /// <summary>
        /// Gets the CLient Racial Identity choices.
        /// </summary>
        /// <returns></returns>
        public List<ListItem> GetClientRacialIdentitiesList(Authentication authentication)
        {
            return new ClientBusinessRules(UnitOfWork)
                .GetClientRacialIdentitiesList(authentication);
        }

        /// <summary>
        /// Get if any value in this RI set
        /// </summary>
        /// <param name="clientID"></param>
        /// <returns></returns>
        public bool CheckRacialIdentityStatus(int clientID, Authentication authentication)
        {
            return new ClientVitalsBusinessRules(UnitOfWork)
                .CheckRacialIdentityStatus(clientID, authentication);
        }
        #endregion
        #endregion

        #region Appearance Height and Weight View Model
        /// <summary>
        /// gets the appearance for the client
        /// </summary>
        /// <returns></returns>
        public ClientAppearance GetAppearance(int pClientID, Authentication authentication)
        {
            int pID = pClientID;
            ClientAppearance result = new ClientAppearance();
            ClientAppearanceBusinessRules rules = new ClientAppearanceBusinessRules(UnitOfWork);
            ClientBusinessRules clientrules = new ClientBusinessRules(UnitOfWork);
            try
            {
                result = rules.GetAppearance(pID, authentication);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// Get all the distinguishing features for the client.
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public List<ClientDistinguishingFeature> GetListDistinguishingFeature(int clientID, Authentication authentication)
        {
            var result = new List<ClientDistinguishingFeature>();
            ClientAppearanceBusinessRules rules = new ClientAppearanceBusinessRules(UnitOfWork);
            try
            {
                result = rules.GetListDistinguishingFeature(clientID, authentication);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// Updates the appearance for the client
        /// </summary>
        /// <param name="pWCF"></param>
        /// <returns></returns>
        public WCFValidationResult UpdateAppearance(ClientAppearance pWCF, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(pWCF, ref result))
            {
                ClientAppearanceBusinessRules rules = new ClientAppearanceBusinessRules(UnitOfWork);
                try
                {
                    result = rules.UpdateAppearance(pWCF, authentication);
                }
                catch (Exception ex)
                {
                    //the fucntion should convert the error into a Valid error for the WCF.
                    ErrorCollector(ex, authentication);
                }
            }
            return result;
        }

        /// <summary>
        /// Insert a ditinguishing fetaure for the client.
        /// </summary>
        /// <param name="wcf"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public WCFValidationResult AddDistinguishingFeature(ClientDistinguishingFeature wcf, Authentication authentication)
        {
            // Unlike UpdateAppearance, there is no validation or catch here, so rule errors reach
            // the caller.
            ClientAppearanceBusinessRules rules = new ClientAppearanceBusinessRules(UnitOfWork);
            return rules.AddDistinguishingFeature(wcf, authentication);
        }

        public WCFValidationResult RemoveDistinguishingFeature(int pClientDistinguishingFeatureID, Authentication authentication)
        {
            var result = new WCFValidationResult(false);
            ClientAppearanceBusinessRules rules = new ClientAppearanceBusinessRules(UnitOfWork);
            try
            {
                result = rules.RemoveDistinguishingFeature(pClientDistinguishingFeatureID, authentication);

            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }
        #endregion

        #region Emergency Contact

        /// <summary>
        /// On an exception the empty ClientEmergencyContacts created above is returned.
        /// </summary>
        public ClientEmergencyContacts GetListEmergencyContacts(string searchstring, Authentication authentication, int pCurrentClientID)
        {
            int pID = pCurrentClientID;
            ClientEmergencyContacts result = new ClientEmergencyContacts();
            ClientEmergencyContactBusinessRules rules = new ClientEmergencyContactBusinessRules(UnitOfWork);
            try
            {
                result = rules.ClientContactsList(searchstring, authentication, pID);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// Delete the emergency contact
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="personID"></param>
        /// <returns></returns>
        public WCFValidationResult RemoveEmergencyContact(int groupID, int personID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            ClientEmergencyContactBusinessRules rules = new ClientEmergencyContactBusinessRules(UnitOfWork);
            try
            {
                // A contact is identified by group and person together, not by a single contact
                // ID.
                result = rules.Delete(groupID, personID, authentication);

            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// It inserts a new EmergencyContact
        /// </summary>
        /// <param name="wcf"></param>
        /// <returns></returns>
        public WCFValidationResult InsertEmergencyContact(ClientEmergencyContacts wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            ClientEmergencyContactBusinessRules rules = new ClientEmergencyContactBusinessRules(UnitOfWork);
            try
            {
                result = rules.AddClientEmergencyContact(wcf, authentication);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// Get all THe Client Emergency Contacts for a Client.
        /// </summary>
        /// <param name="pClientID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public ClientEmergencyContacts GeListClientEmergencyContacts(int pClientID, Authentication authentication)
        {
            int pID = pClientID;
            ClientEmergencyContacts result = new ClientEmergencyContacts();
            ClientEmergencyContactBusinessRules rules = new ClientEmergencyContactBusinessRules(UnitOfWork);
            try
            {
                result = rules.ClientEmergencyContactsList(pID, authentication);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// Get all Comments for Emergency Contacts, Where ClientID is the Historical ClientID, and there is only one historical, otherwise it will crash.
        /// </summary>
        /// <param name="pClientID"></param>
        /// <param name="pContactID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public ClientEmergencyContacts GetListEmergencyContactComments(int pClientID, int pContactID, Authentication authentication)
        {
            int pID = pClientID;
            int contactID = pContactID;
            ClientEmergencyContacts result = new ClientEmergencyContacts();
            ClientEmergencyContactBusinessRules rules = new ClientEmergencyContactBusinessRules(UnitOfWork);
            try
            {
                result = rules.ClientEmergencyContactCommentsList(pID, contactID, authentication);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// It inserts a new comment for an emergency contact
        /// </summary>
        /// <param name="pClientGroupID"></param>
        /// <param name="pComment"></param>
        /// <returns></returns>
        public WCFValidationResult InsertEmergencyContactComment(int pClientGroupID, string pComment, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            ClientEmergencyContactBusinessRules rules = new ClientEmergencyContactBusinessRules(UnitOfWork);
            try
            {
                result = rules.InsertComment(pClientGroupID, pComment, authentication);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        public ClientContactList GetEmergencyContact(int groupID, int personID, Authentication authentication)
        {
            // No catch here or in UpdateEmergencyContact below; rule exceptions reach the caller.
            return new ClientEmergencyContactBusinessRules(UnitOfWork).GetEmergencyContact(groupID, personID, authentication);
        }

        public WCFValidationResult UpdateEmergencyContact(ClientContactList wcf, Authentication authentication)
        {
            return new ClientEmergencyContactBusinessRules(UnitOfWork).UpdateEmergencyContact(wcf, authentication);
        }

        #endregion

        #region Comments

        /// <summary>
        /// The comment methods pass straight through with no error handling; rule exceptions reach
        /// the caller.
        /// </summary>
        public WCFValidationResult AddComment(Comment comment, Authentication authentication)
        {
            ClientCommentsBusinessRules rules = new ClientCommentsBusinessRules(UnitOfWork);
            return rules.AddComment(comment, authentication);
        }
        public WCFValidationResult UpdateComment(Comment comment, Authentication authentication)
        {
            ClientCommentsBusinessRules rules = new ClientCommentsBusinessRules(UnitOfWork);
            return rules.UpdateComment(comment, authentication);
        }

        public WCFValidationResult RemoveComment(int commentID, Authentication authentication)
        {
            ClientCommentsBusinessRules rules = new ClientCommentsBusinessRules(UnitOfWork);
            return rules.RemoveComment(commentID, authentication);
        }

        public Comment GetComment(int commentID, Authentication authentication)
        {
            ClientCommentsBusinessRules rules = new ClientCommentsBusinessRules(UnitOfWork);
            return rules.GetComment(commentID, authentication);
        }

        public Comment GetCommentWithReplies(int commentID, Authentication authentication)
        {
            ClientCommentsBusinessRules rules = new ClientCommentsBusinessRules(UnitOfWork);
            return rules.GetCommentWithReplies(commentID, authentication);
        }

        public List<HIFIS.CONTRACTS.WCFContracts.DataContracts.Comment> GetClientVitalsCommentListWithReplies(int clientID, Authentication authentication)
        {
            ClientCommentsBusinessRules rules = new ClientCommentsBusinessRules(UnitOfWork);
            return rules.GetClientVitalsCommentListWithReplies(clientID, authentication);
        }

        public List<HIFIS.CONTRACTS.WCFContracts.DataContracts.Comment> GetClientVitalsCommentListMeta(int clientID, Authentication authentication)
        {
            ClientCommentsBusinessRules rules = new ClientCommentsBusinessRules(UnitOfWork);
            return rules.GetClientVitalsCommentListMeta(clientID, authentication);
        }

        public List<Comment> GetCommentReplies(int commentID, Authentication authentication)
        {
            ClientCommentsBusinessRules rules = new ClientCommentsBusinessRules(UnitOfWork);
            return rules.GetCommentReplies(commentID, authentication);
        }

        #endregion

        #region Client Vehicles

        /// <summary>
        /// Get a vehical based on the ID
        /// </summary>
        /// <param name="peopleCarID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public Vehicle GetVehicle(int peopleCarID, Authentication authentication)
        {
            Vehicle result = new Vehicle();
            ClientCarsBusinessRules rules = new ClientCarsBusinessRules(UnitOfWork);
            try
            {
                result = rules.Get(peopleCarID, authentication);

            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        /// <summary>
        /// Gets a list of vehicals depending on if it is people or the family and its ID
        /// </summary>
        /// <param name="id"></param>
        /// <param name="isPeopleVehicle"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public VehiclesList GetListVehicle(int id, bool? isPeopleVehicle, Authentication authentication)
        {

            VehiclesList result = new VehiclesList();
            ClientCarsBusinessRules rules = new ClientCarsBusinessRules(UnitOfWork);
            try
            {
                // isPeopleVehicle is nullable and forwarded untouched; null is left to the rules.
                result = rules.GetList(id, isPeopleVehicle, authentication);
            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }

        public WCFValidationResult InsertVehicle(Vehicle pWCF, bool? isPeopleVehicle, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            // Validated before insert, as UpdateVehicle does; an invalid vehicle never reaches the
            // rules.
            if (DataObjectValidator.TryValidate(pWCF, ref result))
            {
                ClientCarsBusinessRules rules = new ClientCarsBusinessRules(UnitOfWork);
                try
                {
                    result = rules.Insert(pWCF, isPeopleVehicle, authentication);

                }
                catch (Exception ex)
                {
                    //the fucntion should convert the error into a Valid error for the WCF.
                    ErrorCollector(ex, authentication);
                }
            }
            return result;
        }

        /// <summary>
        /// Updates the vehcile related to the person or the family
        /// </summary>
        /// <param name="pWCF"></param>
        /// <param name="isPeopleVehicle"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public WCFValidationResult UpdateVehicle(Vehicle pWCF, bool? isPeopleVehicle, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(pWCF, ref result))
            {
                ClientCarsBusinessRules rules = new ClientCarsBusinessRules(UnitOfWork);
                try
                {
                    result = rules.Update(pWCF, isPeopleVehicle, authentication);

                }
                catch (Exception ex)
                {
                    //the fucntion should convert the error into a Valid error for the WCF.
                    ErrorCollector(ex, authentication);
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes a vehical if related to person or family.
        /// </summary>
        /// <param name="pPeopleCarID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public WCFValidationResult RemoveVehicle(int pPeopleCarID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            ClientCarsBusinessRules rules = new ClientCarsBusinessRules(UnitOfWork);
            try
            {
                result = rules.Delete(pPeopleCarID, authentication);

            }
            catch (Exception ex)
            {
                //the fucntion should convert the error into a Valid error for the WCF.
                ErrorCollector(ex, authentication);
            }
            return result;
        }
        #endregion

        #region Client Attestation
        /// <summary>
        /// Get the Client Attestation
        /// </summary>
        /// <param name="clientID">ID of client to check for attestation</param>
        /// <param name="authentication"></param>
        /// <returns>ClientAttestation</returns>
        public ClientAttestation GetClientAttestation(int clientID, Authentication authentication)
        {
            // The attestation methods have no catch, so rule exceptions reach the caller.
            return new ClientAttestationBusinessRules(UnitOfWork)
                .GetClientAttestation(clientID, authentication);
        }

        /// <summary>
        /// Inserts a new ClientAttestation
        /// </summary>
        /// <param name="attestation"></param>
        /// <param name="authentication"></param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult InsertClientAttestation(ClientAttestation attestation, Authentication authentication)
        {
            return new ClientAttestationBusinessRules(UnitOfWork)
                .InsertClientAttestation(attestation, authentication);
        }

        /// <summary>
        /// Updates a ClientAttestation note
        /// </summary>
        /// <param name="attestation"></param>
        /// <param name="authentication"></param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult UpdateClientAttestation(ClientAttestation attestation, Authentication authentication)
        {
            return new ClientAttestationBusinessRules(UnitOfWork)
                .UpdateClientAttestation(attestation, authentication);
        }

        /// <summary>
        /// Confirms a ClientAttestation notec
        /// </summary>
        /// <param name="clientID">Id of client whose attestation to confirm</param>
        /// <param name="authentication"></param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult ConfirmClientAttestation(int clientID, Authentication authentication)
        {
            return new ClientAttestationBusinessRules(UnitOfWork)
                .ConfirmClientAttestation(clientID, authentication);
        }

        /// <summary>
        /// Inserts a Confirmed attestation automatically.
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="authentication"></param>
        private void InsertConfirmedAttestation(int clientID, Authentication authentication, ref WCFValidationResult result)
        {
            // Shares the caller's result by ref, so attestation outcomes land in the InsertVitals
            // result.
            new ClientAttestationBusinessRules(UnitOfWork)
                .InsertConfirmedAttestation(clientID, authentication, ref result);
        }

        #endregion

        #region Nightly Procedures
        /// <summary>
        /// Checks to see if the vitals, housing and family items have hit the YELLOW/RED mark
        /// </summary>
        /// <param name="key">Session key</param>
        /// <param name="clientId">ID of client to update</param>
        public void CheckClientState(UnAuthenticatedAppToken key, int? clientId = null)
        {
            // Takes an UnAuthenticatedAppToken instead of Authentication, like the other jobs in
            // this region. clientId defaults to null and is forwarded as is.
            new ClientBusinessRules(UnitOfWork).CheckClientState(key, clientId);
        }
        
        public void UpdateAllClientHousingHistorical(UnAuthenticatedAppToken key)
        {
            new ClientBusinessRules(UnitOfWork).UpdateAllClientHousingHistorical(key);
        }

        public void UpdateClientHousingHistorical(int ClientID, Authentication authentication)
        {
            new ClientBusinessRules(UnitOfWork).UpdateClientHousingHistorical(ClientID, authentication);
        }

        public void UpdateAllClientHousingActive(UnAuthenticatedAppToken key)
        {
            new ClientBusinessRules(UnitOfWork).UpdateAllClientHousingActive(key);
        }

        public void UpdateClientHousingActive(int ClientID, Authentication authentication)
        {
            new ClientBusinessRules(UnitOfWork).UpdateClientHousingActive(ClientID, authentication);
        }

        public void UpdateAllClientChronicityStatus(UnAuthenticatedAppToken key, int? ClientID = null )
        {
            // The updateAll flag is the only difference from UpdateClientChronicityStatus below.
            // Both pass only ClientID and the flag to the rules.
            var updateAll = true; 
            new ClientHousingBusinessRules(UnitOfWork).UpdateClientChronicityStatus(ClientID, updateAll);
        }

        public void UpdateClientChronicityStatus(Authentication authentication = null, int? ClientID = null)
        {
            var updateAll = false; 
            // authentication defaults to null, so this overload can be called with no arguments;
            // ClientID is forwarded with updateAll false.
            new ClientHousingBusinessRules(UnitOfWork).UpdateClientChronicityStatus(ClientID, updateAll);
        }

        #endregion
    }
}
