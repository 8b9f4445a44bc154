/*
 * Exposes the contract's organization, shelter, room, bed, mandatory-field and section operations
 * by forwarding each call to OrganizationBusinessRules over the UnitOfWork inherited from
 * BaseService. Some methods use the orgBR instance built once in the constructor; others create a
 * new rules object for each call. Apart from UpdateOrganization, which validates its input first
 * and catches exceptions from the update, the methods that call the rules return the rules' result
 * unchanged. UpdateAllBedsActiveStatus is the one method that takes an unauthenticated application
 * token instead of Authentication.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.DOMAIN.Classes;
using HIFIS.ENUMS.CommonClasses;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class OrganizationService : BaseService, IOrganizationService
    {
        #region [Definition]
        /// <summary>
        /// Built once per service instance and reused by every method that calls orgBR. It keeps
        /// the UnitOfWork value read at construction, whereas the per-call instances read
        /// UnitOfWork at the moment they are created.
        /// </summary>
        private OrganizationBusinessRules orgBR;

        /// <summary>
        /// The base constructor runs before this body, so UnitOfWork is read only after
        /// BaseService's constructor has run.
        /// </summary>
        public OrganizationService()
            : base()
        {
            orgBR = new OrganizationBusinessRules(UnitOfWork);
        }
        #endregion

        #region [GET]
        public List<OrganizationBasic> GetAllOrganizations(Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.GetAllOrganizations(authentication);
        }

        /// <summary>
        /// excludeOrgID is nullable and forwarded unchanged. The rules decide what a null value
        /// means for the returned list.
        /// </summary>
        public List<ListItem> GetOrganizationList(int? excludeOrgID, Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.GetOrganizationList(excludeOrgID, authentication);
        }

        public List<int> GetAllPrivacyEnabledOrganizationIDs(Authentication authentication)
        {
            return orgBR.GetAllPrivacyEnabledOrganizationIDs(authentication);
        }

        public List<ListItem> GetAllOrganizationAgeGroupList(Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.GetAllOrganizationAgeGroupList(authentication);
        }

        /// <summary>
        /// Takes the same nullable exclusion ID as GetOrganizationList but routes it to the
        /// cluster-based rule instead.
        /// </summary>
        public List<ListItem> GetOrganizationListByClusterID(int? excludeOrgID, Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.GetOrganizationListByClusterID(excludeOrgID, authentication);
        }

        public List<ListItem> GetAllOrganizationList(Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.GetAllOrganizationList(authentication);
        }

        /// <summary>
        /// Forwards to GetChildOrganizationsUnderOrgID, so the service's method name and the rule's
        /// name differ.
        /// </summary>
        public List<ListItem> GetAllOrganizationsUnderOrgID(int OrgID, Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.GetChildOrganizationsUnderOrgID(OrgID, authentication);
        }

        /// <summary>
        /// Method to gather an entire Organization's information
        /// </summary>
        /// <param name="pOrganizationID">id of the organization</param>
        /// <param name="authentication"></param>
        /// <returns>OrganizationTombstone</returns>
        public OrganizationTombstone GetOrganization(int pOrganizationID, Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.GetOrganization(pOrganizationID, authentication);
        }

        /// <summary>
        /// Uses the shared orgBR, unlike GetOrganization, which builds a fresh rules object for the
        /// same OrganizationTombstone type.
        /// </summary>
        public OrganizationTombstone GetOrganizationMeta(int orgID, Authentication authentication)
        {
            return orgBR.GetOrganizationMeta(orgID, authentication);
        }

        #endregion

        #region [Organization CUD operations]
        /// <summary>
        /// Method to Update an existing Organization
        /// </summary>
        /// <param name="pOrgTombstone">OrganizationTombstone</param>
        /// <param name="authentication"></param>
        /// <returns>WCFValidationResult</returns>
        
        public WCFValidationResult UpdateOrganization(OrganizationTombstone pOrgTombstone, Authentication authentication)
        {
            // Starts as a failed result, so the caller still receives an unsuccessful result
            // rather than null when validation fails or the update throws.
            WCFValidationResult realm = new WCFValidationResult(false);

            // TryValidate can replace or fill realm through ref. When it returns false the rules
            // are never called, and that validation result is what the caller gets.
            if (DataObjectValidator.TryValidate(pOrgTombstone, ref realm))
            {
                OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);

                try
                {
                    // On success, realm becomes the rules' result. If the call throws, the
                    // assignment never happens and realm keeps its value from validation.
                    realm = rules.UpdateOrganization(pOrgTombstone, authentication);
                }
                catch (System.Exception ex)
                {
                    // The exception goes to ErrorCollector and is not rethrown, so a failed update
                    // reaches the caller only through realm.
                    ErrorCollector(ex, authentication);
                }
            }
            return realm;
        }

        public WCFValidationResult DeleteOrganization(OrganizationTombstone pOrgTombstone, Authentication authentication)
        {
            WCFValidationResult realm = new WCFValidationResult(false)
            {
                ValidationResultCode = ValidationResultCode.NotImplemented
            };

            return realm;
        }

        #endregion

        #region [OrganizationSettings]

        #region [GET]

        /// <summary>
        /// Method to gather Organization's Settings
        /// </summary>
        /// <param name="OrganizationID">ID of the organization</param>
        /// <param name="authentication"></param>
        /// <returns>OrganizationTombstone</returns>
        public OrganizationTombstone GetOrganizationSettings(int OrganizationID, Authentication authentication)
        {
            // Settings come back in the same OrganizationTombstone type that GetOrganization uses,
            // filled by a separate rule.
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.GetOrganizationSettings(OrganizationID, authentication);
        }

        #endregion

        #region [POST]

        /// <summary>
        /// Method to update Organization's Settings
        /// </summary>
        /// <param name="OrgTombstone">OrganizationTombstone</param>
        /// <param name="authentication"></param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult UpdateOrganizationSettings(OrganizationTombstone OrgTombstone, Authentication authentication)
        {
            // Unlike UpdateOrganization, this method does no validation or exception handling, so
            // anything the rules throw reaches the caller.
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.UpdateOrganizationSettings(OrgTombstone, authentication);
        }

        /// <summary>
        /// This and the next two list getters each build their own rules object and return its list
        /// unchanged.
        /// </summary>
        public List<ListItem> GetGenderServedList(Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.GetGenderServedList(authentication);
        }

        public List<ListItem> GetServicesOfferedList(Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.GetServicesOfferedList(authentication);
        }

        public List<ListItem> GetOtherAttributesList(Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.GetOtherAttributesList(authentication);
        }

        #endregion

        #endregion

        #region [Shelter CUD Operations]
        /// <summary>
        /// Both flags pass through unchanged. Whether rooms, beds and in-effect filtering are
        /// applied is decided by the rules.
        /// </summary>
        public Shelters GetShelter(int ShelterID, bool IncludeRoomsBeds, bool filterCurrentlyInEffect, Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.GetShelter(ShelterID, IncludeRoomsBeds, filterCurrentlyInEffect, authentication);
        }

        /// <summary>
        /// orgID defaults to null when omitted. It is forwarded after authentication, matching the
        /// rules' parameter order.
        /// </summary>
        public Shelters GetShelters(List<int> FilterShelterIDs, bool IncludeRoomsBeds, Authentication authentication, int? orgID = null)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.GetShelters(FilterShelterIDs, IncludeRoomsBeds, authentication, orgID);
        }

        #endregion

        #region [Room CUD Operations]
        public RoomTombstone GetRoom(int RoomID, Authentication authentication)
        {
            return orgBR.GetRoom(RoomID, authentication);
        }

        /// <summary>
        /// index and length are passed through as given; this method performs no range checks on
        /// them.
        /// </summary>
        public Shelters GetRoomsList(int ShelterID, bool filterCurrentlyInEffect, int index, int length, Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.GetRoomsList(ShelterID, filterCurrentlyInEffect, index, length, authentication);
        }

        /// <summary>
        /// No validation happens here, unlike UpdateOrganization. Any checks on Room belong to the
        /// rules, and their result is returned as is.
        /// </summary>
        public WCFValidationResult AddRoom(RoomTombstone Room, Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            WCFValidationResult realm = rules.AddRoom(Room, authentication);
            return realm;
        }

        public WCFValidationResult UpdateRoom(RoomTombstone Room, Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.UpdateRoom(Room, authentication);
        }

        /// <summary>
        /// Removal is by ID only, so no room object is loaded or checked at this layer.
        /// </summary>
        public WCFValidationResult RemoveRoom(int RoomID, Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.RemoveRoom(RoomID, authentication);
        }

        #endregion

        #region [Bed CUD Operations]

        /// <summary>
        /// Uses the shared orgBR and forwards to the rules' GetBedList; index and length pass
        /// through unchanged.
        /// </summary>
        public Shelters GetBedsList(int RoomID, int index, int length, Authentication authentication)
        {
            return orgBR.GetBedList(RoomID, index, length, authentication);
        }

        public BedTombstone GetBed(int BedID, Authentication authentication)
        {
            return orgBR.GetBed(BedID, authentication);
        }

        /// <summary>
        /// shelterName is forwarded alongside BedID, and this method uses neither value itself.
        /// </summary>
        public List<BedStatusHistory> GetBedStatusHistoryList(int BedID, string shelterName, Authentication authentication)
        {
            return orgBR.GetBedStatusHistoryList(BedID, shelterName, authentication);
        }

        public BedStatusHistory GetBedStatusHistory(int BedID, Authentication authentication)
        {
            return orgBR.GetBedStatusHistory(BedID, authentication);
        }

        /// <summary>
        /// Uses the shared orgBR, so this write goes through the rules instance made at
        /// construction rather than a fresh one.
        /// </summary>
        public WCFValidationResult UpdateBedStatusHistory(BedStatusHistory Bedsh, Authentication authentication)
        {
            return orgBR.UpdateBedStatusHistory(Bedsh, authentication);
        }

        public WCFValidationResult AddBed(BedTombstone Bed, Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.AddBed(Bed, authentication);
        }

        public WCFValidationResult UpdateBed(BedTombstone Bed, Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.UpdateBed(Bed, authentication);
        }

        public WCFValidationResult RemoveBed(int BedID, Authentication authentication)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.RemoveBed(BedID, authentication);
        }

        /// <summary>
        /// The token is handed to the rules unchanged. No Authentication is involved in this bulk
        /// update.
        /// </summary>
        public WCFValidationResult UpdateAllBedsActiveStatus(UnAuthenticatedAppToken token)
        {
            OrganizationBusinessRules rules = new OrganizationBusinessRules(UnitOfWork);
            return rules.UpdateAllBedsActiveStatus(token);
        }
        #endregion

        #region [Service Profile]

        public MandatoryModules GetMandatoryList(int OrgID, Authentication authentication)
        {
            return orgBR.GetMandatoryList(OrgID, authentication);
        }

        /// <summary>
        /// All three integers pass through unchanged, and RequiredState is not range-checked here.
        /// </summary>
        public WCFValidationResult UpdateMandatory(int OrganizationMandatoryID, int OrgID, int RequiredState, Authentication authentication)
        {
            return orgBR.UpdateMandatory(OrganizationMandatoryID, OrgID, RequiredState, authentication);
        }

        /// <summary>
        /// The two organization IDs keep the copy-from-then-copy-to order of the rules' signature.
        /// </summary>
        public WCFValidationResult CopyMandatoriesFromServiceProvider(int copyFromOrgID, int copyToOrgID, Authentication authentication)
        {
            return orgBR.CopyMandatoriesFromServiceProvider(copyFromOrgID, copyToOrgID, authentication);
        }

        public List<Mandatories> GetMandatories(int OrgID, Authentication authentication)
        {
            return orgBR.GetMandatories(OrgID, authentication);
        }

        public List<Mandatories> GetReadonlyList(int OrgID, Authentication authentication)
        {
            return orgBR.GetReadonlyList(OrgID, authentication);
        }
        #endregion

        #region [Rooms]
        /// <summary>
        /// An expression-bodied forwarder on the shared orgBR, behaving like the block-bodied ones
        /// above.
        /// </summary>
        public List<RoomTombstone> GetRoomsForOrg(int orgID, Authentication authentication) => orgBR.GetRoomsForOrg(orgID, authentication);

        #endregion

        #region [Hifis Fields Tables]
        /// <summary>
        /// The module type is a short ID forwarded unchanged to the rules, which return that
        /// module's sections.
        /// </summary>
        public List<Sections> GetModuleSections(short moduleTypeID, Authentication authentication)
        {
            return orgBR.GetModuleSections(moduleTypeID, authentication);
        }
        public List<Sections> GetSubSections(short sectionTypeID, Authentication authentication)
        {
            return orgBR.GetSubSections(sectionTypeID, authentication);
        }

        public List<MandatoryModuleType> GetModuleTypes(Authentication authentication)
        {
            return orgBR.GetModuleTypes(authentication);
        }

        /// <summary>
        /// Unlike the other section lookups here, this one also forwards an organization ID along
        /// with the section ID.
        /// </summary>
        public List<Field> GetSectionFields(short sectionTypeID, int orgID,Authentication authentication)
        {
            return orgBR.GetSectionFields(sectionTypeID,orgID,authentication);
        }
        #endregion
    }
}
