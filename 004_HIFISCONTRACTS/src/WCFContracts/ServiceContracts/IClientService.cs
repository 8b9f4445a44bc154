/*
 * Declares the WCF operations for reading and changing a client's record: appearance, country,
 * vitals, housing history, addresses, family groups, vehicles, emergency contacts, comments and
 * attestation. Every two-way operation takes an Authentication argument alongside its data. Most
 * two-way writes return a WCFValidationResult rather than the changed object. The closing block of
 * one-way operations sends no reply to the caller. Four of them, CheckClientState and the three
 * UpdateAll operations, take an UnAuthenticatedAppToken instead of Authentication. Operation names
 * and parameter names form the messages clients exchange, so renaming either changes what every
 * client must send.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS;
using System;
using System.Collections.Generic;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// WCF refuses two operations with the same name in one contract. Adding an overload of any
    /// method here therefore needs a distinct Name on its OperationContract attribute.
    /// </summary>
    [System.ServiceModel.ServiceContract]
    public interface IClientService
    {
        [System.ServiceModel.OperationContract]
        List<Audit> GetClientActivityLogList(int id, AuditFilter filters, Authentication authentication);
        [System.ServiceModel.OperationContract]
        ClientAppearance GetAppearance(int pClientID, Authentication authentication);
        /// <summary>
        /// The parameter name pAppearnce becomes an element name in the serialized request.
        /// Respelling it changes the message shape that existing clients send.
        /// </summary>
        [System.ServiceModel.OperationContract]
        WCFValidationResult UpdateAppearance(ClientAppearance pAppearnce, Authentication authentication);
        [System.ServiceModel.OperationContract]
        List<ClientDistinguishingFeature> GetListDistinguishingFeature(int pClientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult RemoveDistinguishingFeature(int pClientDistinguishingFeatureID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult AddDistinguishingFeature(ClientDistinguishingFeature wcf, Authentication authentication);
        [System.ServiceModel.OperationContract]
        ClientCountry GetCountry(int pClientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult UpdateCountry(ClientCountry pClientCountry, Authentication authentication);
        [System.ServiceModel.OperationContract]
        List<ClientListItem> GetList(string pSearchString, Authentication authentication);
        /// <summary>
        /// Unlike GetList, this returns a ClientPagedList, with index and length choosing the
        /// slice. orderby and orderdir are free strings, so the contract accepts any value a caller
        /// sends. showHiddenClients sits after authentication because C# requires optional
        /// parameters to come last. Its default of false applies only to callers compiling against
        /// this interface and is not carried in the service metadata.
        /// </summary>
        [System.ServiceModel.OperationContract]
        ClientPagedList GetClientSearchResults(string pSearchString, int index, int length, string orderby, string orderdir, Authentication authentication, bool showHiddenClients = false);
        [System.ServiceModel.OperationContract]
        ClientVitals GetVitals(int pClientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        List<ClientHistoryChange> GetClientVitalsHistoryList(int pClientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        ClientReadOnlyVitals GetReadOnlyVitals(int pClientID, Authentication authentication);
        /// <summary>
        /// Returns a single ClientReadOnlyVitals per file number. IsMultipleClientsWithFileNumber
        /// is the separate bool operation taking the same file number.
        /// </summary>
        [System.ServiceModel.OperationContract]
        ClientReadOnlyVitals GetROVFromFileNumber(string fileNumber, Authentication authentication);
        /// <summary>
        /// Takes the same List&lt;int&gt; argument and returns the same list type as
        /// GetListReadOnlyVitals.
        /// </summary>
        [System.ServiceModel.OperationContract]
        List<ClientReadOnlyVitals> GetROVFromClientIDList(List<int> clientIDs, Authentication authentication);
        [System.ServiceModel.OperationContract]
        ClientReadOnlyVitals GetROVByPersonID(int PersonID, Authentication authentication);
        /// <summary>
        /// The result is a flat List&lt;int&gt; with no pairing to the person IDs passed in.
        /// </summary>
        [System.ServiceModel.OperationContract]
        List<int> GetClientIDListFromPersonIDList(List<int> personIDList, Authentication authentication);
        [System.ServiceModel.OperationContract]
        bool IsMultipleClientsWithFileNumber(string fileNumber, Authentication authentication);
        [System.ServiceModel.OperationContract]
        List<ClientReadOnlyVitals> GetListReadOnlyVitals(List<int> pClientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult InsertVitals(ClientVitals pVitals, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult UpdateVitals(ClientVitals pVitals, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult RemoveVitals(int pClientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        List<ClientHistoryChange> GetClientStateHistoryList(int pClientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        List<ListItem> GetClientRacialIdentitiesList(Authentication authentication);
        [System.ServiceModel.OperationContract]
        bool CheckRacialIdentityStatus(int clientID, Authentication authentication);

        /// <summary>
        /// Unlike CheckLastHousingHistory and CheckRacialIdentityStatus, which return bool, this
        /// check returns a ClientHousingHistory.
        /// </summary>
        [System.ServiceModel.OperationContract]
        ClientHousingHistory CheckHousingValidity(int clientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        List<ClientHousingHistory> GetClientHousingHistory(int pClientID, Authentication authentication);
        /// <summary>
        /// Paging here goes through a Pagination contract and returns PagedList&lt;T&gt;.
        /// GetClientSearchResults instead takes raw index, length and ordering arguments.
        /// </summary>
        [System.ServiceModel.OperationContract]
        PagedList<ClientHousingHistoryAndStays> GetPagedList(ClientHousingHistoryFilter filter, Pagination pagination, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult InsertHousingHistory(ClientHousingHistory wcf, Authentication authentication);
        [System.ServiceModel.OperationContract]
        ClientHousingHistory GetClientHousingDetail(int pClientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult EditClientHousingHistory(ClientHousingHistory wcf, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult DeleteClientHousing(int pClientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        ClientHousingHistory GetHistoryAroundDate(int pClientID, DateTime date, Authentication authentication);
        [System.ServiceModel.OperationContract]
        bool CheckLastHousingHistory(int clientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult HousingHistoryReviewed(int clientHouseID, Authentication authentication);

        /// <summary>
        /// section is a plain string passed to this and to several address and family operations.
        /// The contract does not restrict its values, so a mistyped section still compiles.
        /// </summary>
        [System.ServiceModel.OperationContract]
        ClientAddressListContract GetListClientHouses(int pClientID, string section, Authentication authentication);
        [System.ServiceModel.OperationContract]
        AddressListContract GetAddressList(AddressSearchContract pWCF, int pClientID, string section, Authentication authentication);
        /// <summary>
        /// Keyed by pClientAddressID, the same key RemoveAddress takes, while GetAddressByID and
        /// GetAddress take pAddressID. Because both are int, passing one kind of ID where the other
        /// belongs still compiles.
        /// </summary>
        [System.ServiceModel.OperationContract]
        ClientAddressDetailContract GetClientAddress(int pClientAddressID, int pClientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        ClientAddressDetailContract GetAddressByID(int pAddressID, int pClientID, string section, Authentication authentication);
        [System.ServiceModel.OperationContract]
        Address GetAddress(int pAddressID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult UpdateAddress(ClientAddressDetailContract pWCF, string section, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult RemoveAddress(int pClientAddressID, int pClientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult DeleteClientFromFamily(int groupID, int clientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        bool CheckCreateFamilyEligibility(int cID, Authentication authentication);
        /// <summary>
        /// groupID is int? with no default, so every caller must pass it, null included. It follows
        /// authentication here, whereas most operations in this contract put authentication last.
        /// </summary>
        [System.ServiceModel.OperationContract]
        bool CheckFamilyEligibility(int cID, Authentication authentication, int? groupID);
        [System.ServiceModel.OperationContract]
        WCFValidationResult EditFamilyMember(FamilyMemberContract wcf, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult InsertNewMember(FamilyMemberContract wcf, Authentication authentication);
        [System.ServiceModel.OperationContract]
        FamilyMemberContract GetMember(FamilyFilters filter, Authentication authentication);
        [System.ServiceModel.OperationContract]
        GroupContract GetFamilyHeader(FamilyFilters filter, Authentication authentication);
        [System.ServiceModel.OperationContract]
        FamilyMembersContract GetClientsCurrentFamilyInfo(int clientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        FamilyMembersListContract GetClientFamily(FamilyFilters filter, Authentication authentication);
        [System.ServiceModel.OperationContract]
        List<FamilyMembersListContract> GetClientFamilies(FamilyFilters filter, Authentication authentication);
        [System.ServiceModel.OperationContract]
        PeopleSearchList FindPotentialFamilyMembers(int pFamilyHeadID, string pSearchString, string section, Authentication authentication);
        [System.ServiceModel.OperationContract]
        FamilySearchList FindPotentialFamilies(int pID, string pSerachString, string section, Authentication authentication);
        [System.ServiceModel.OperationContract]
        FamilyMembersContract GetFamilyMembers(int pID, string section, Authentication authentication);
        [System.ServiceModel.OperationContract]
        List<FamilyMemberContract> GetHeadMembers(int pID, string section, Authentication authentication);
        /// <summary>
        /// Three int IDs in a row (pPeopleGroupID, pID, pGroupID) can be swapped without a compile
        /// error. Callers must keep this exact order.
        /// </summary>
        [System.ServiceModel.OperationContract]
        ClientFamilyMemberContract GetFamilyMember(int pPeopleGroupID, int pID, int pGroupID, string section, Authentication authentication);
        /// <summary>
        /// This takes four int IDs, pGroupID, pFamilyHeadID, pCurrentID and ClientID, which are
        /// just as easy to swap. Only their order tells them apart.
        /// </summary>
        [System.ServiceModel.OperationContract]
        ClientFamilyMemberContract GetNewFamilyMember(int pGroupID, int pFamilyHeadID, int pCurrentID, int ClientID, string section, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult UpdateFamilyMember(ClientFamilyMemberContract pWCF, string section, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult CreateFamily(int pID, string section, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult TerminateGroupMembership(int pGroupID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult TerminatePeopleGroupMembership(int pPeopleGroupID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        FamilyMembersContract GetClientsInHouseholdFamilyMembers(int pID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        List<ClientVitals> GetClientWithFamily(int clientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        List<ListItem> GetClientMembersInHouseholdListClientIDs(int personID, int clientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        List<ListItem> ClientsInHouseholdFamilyMembersList(int pID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        List<ClientListItem> GetFamilyHeadsWithActiveConsentList(string searchString, Authentication authentication);

        //PeopleCar
        [System.ServiceModel.OperationContract]
        Vehicle GetVehicle(int peopleCarID, Authentication authentication);
        /// <summary>
        /// isPeopleVehicle is a three-state bool? shared by GetListVehicle, InsertVehicle and
        /// UpdateVehicle. GetVehicle and RemoveVehicle take only peopleCarID.
        /// </summary>
        [System.ServiceModel.OperationContract]
        VehiclesList GetListVehicle(int id, bool? isPeopleVehicle, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult InsertVehicle(Vehicle wcf, bool? isPeopleVehicle, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult UpdateVehicle(Vehicle wcf, bool? isPeopleVehicle, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult RemoveVehicle(int peopleCarID, Authentication authentication);

        //EmergencyContacts
        [System.ServiceModel.OperationContract]
        ClientEmergencyContacts GetListEmergencyContacts(string searchstring, Authentication authentication, int pCurrentClientID);
        /// <summary>
        /// Keyed by the pair groupID and personID, the same pair GetEmergencyContact takes. A
        /// single int cannot identify the contact here.
        /// </summary>
        [System.ServiceModel.OperationContract]
        WCFValidationResult RemoveEmergencyContact(int groupID, int personID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult InsertEmergencyContact(ClientEmergencyContacts wcf, Authentication authentication);
        /// <summary>
        /// The operation name GeListClientEmergencyContacts is the action clients invoke. Changing
        /// its spelling changes the contract for every client.
        /// </summary>
        [System.ServiceModel.OperationContract]
        ClientEmergencyContacts GeListClientEmergencyContacts(int pClientID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        ClientEmergencyContacts GetListEmergencyContactComments(int pClientID, int pContactID, Authentication authentication);
        /// <summary>
        /// Takes pClientGroupID and a raw comment string rather than a Comment contract, unlike
        /// AddComment and UpdateComment.
        /// </summary>
        [System.ServiceModel.OperationContract]
        WCFValidationResult InsertEmergencyContactComment(int pClientGroupID, string pComment, Authentication authentication);
        [System.ServiceModel.OperationContract]
        ClientContactList GetEmergencyContact(int groupID, int personID, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult UpdateEmergencyContact(ClientContactList wcf, Authentication authentication);
        //EmergencyContacts

        [System.ServiceModel.OperationContract]
        SideMenuListContract GetSideMenu(List<SideMenuParameter> pParameters, string routURI, Authentication authentication);

        /// <summary>
        /// AddComment and UpdateComment send a whole Comment. RemoveComment, GetComment,
        /// GetCommentWithReplies and GetCommentReplies identify the comment by commentID alone.
        /// </summary>
        [System.ServiceModel.OperationContract]
        WCFValidationResult AddComment(Comment comment, Authentication authentication);

        [System.ServiceModel.OperationContract]
        WCFValidationResult UpdateComment(Comment comment, Authentication authentication);

        [System.ServiceModel.OperationContract]
        WCFValidationResult RemoveComment(int commentID, Authentication authentication);

        [System.ServiceModel.OperationContract]
        Comment GetComment(int commentID, Authentication authentication);

        [System.ServiceModel.OperationContract]
        Comment GetCommentWithReplies(int commentID, Authentication authentication);

        [System.ServiceModel.OperationContract]
        List<Comment> GetClientVitalsCommentListWithReplies(int clientID, Authentication authentication);

        [System.ServiceModel.OperationContract]
        List<Comment> GetClientVitalsCommentListMeta(int clientID, Authentication authentication);

        [System.ServiceModel.OperationContract]
        List<Comment> GetCommentReplies(int commentID, Authentication authentication);

        [System.ServiceModel.OperationContract]
        ClientAttestation GetClientAttestation(int clientID, Authentication authentication);

        /// <summary>
        /// InsertClientAttestation and UpdateClientAttestation send a whole ClientAttestation.
        /// ConfirmClientAttestation takes only a clientID.
        /// </summary>
        [System.ServiceModel.OperationContract]
        WCFValidationResult InsertClientAttestation(ClientAttestation attestation, Authentication authentication);

        [System.ServiceModel.OperationContract]
        WCFValidationResult UpdateClientAttestation(ClientAttestation attestation, Authentication authentication);
        [System.ServiceModel.OperationContract]
        WCFValidationResult ConfirmClientAttestation(int clientID, Authentication authentication);


        /// <summary>
        /// With IsOneWay the caller receives no reply and no fault, so failures inside these
        /// operations are not reported back. WCF also requires one-way operations to return void,
        /// so none of them can return a result without dropping IsOneWay. The clientId default of
        /// null helps only callers compiling against this interface.
        /// </summary>
        [System.ServiceModel.OperationContract(IsOneWay = true)]
        void CheckClientState(UnAuthenticatedAppToken key, int? clientId=null);

        /// <summary>
        /// The UpdateAll operations take an UnAuthenticatedAppToken. The matching single-client
        /// operations just below take a user Authentication and a ClientID instead.
        /// </summary>
        [System.ServiceModel.OperationContract(IsOneWay = true)]
        void UpdateAllClientHousingHistorical(UnAuthenticatedAppToken key);
        /// <summary>
        /// ClientID comes first and authentication second here. UpdateClientChronicityStatus
        /// reverses that order so its ClientID can be optional.
        /// </summary>
        [System.ServiceModel.OperationContract(IsOneWay = true)]
        void UpdateClientHousingHistorical(int ClientID, Authentication authentication);

        [System.ServiceModel.OperationContract(IsOneWay = true)]
        void UpdateAllClientHousingActive(UnAuthenticatedAppToken key);
        [System.ServiceModel.OperationContract(IsOneWay = true)]
        void UpdateClientHousingActive(int ClientID, Authentication authentication);
        [System.ServiceModel.OperationContract(IsOneWay = true)]
        void UpdateAllClientChronicityStatus(UnAuthenticatedAppToken key, int? ClientID=null);
        /// <summary>
        /// authentication comes first because C# allows the optional ClientID only after all
        /// required parameters.
        /// </summary>
        [System.ServiceModel.OperationContract(IsOneWay = true)]
        void UpdateClientChronicityStatus(Authentication authentication, int? ClientID=null);
    }
}
