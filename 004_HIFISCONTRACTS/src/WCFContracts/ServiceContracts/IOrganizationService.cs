using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// This contract for providing service for managing Organizations.
    /// </summary>
    [ServiceContract]
    public interface IOrganizationService
    {
        #region Organization

        /// <summary>
        /// Gets the list of all Organization names.
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        List<OrganizationBasic> GetAllOrganizations(Authentication authentication);

        /// <summary>
        /// Gets the All Organizations under the mentioned OrgID.
        /// </summary>
        /// <param name="OrgID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        List<ListItem> GetAllOrganizationsUnderOrgID(int OrgID, Authentication authentication);


        /// <summary>
        /// Gets the Organization for the mentioned Organization ID.
        /// </summary>
        /// <param name="OrganizationID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        OrganizationTombstone GetOrganization(int OrganizationID, Authentication authentication);

        /// <summary>
        /// Gets the org list without orgid.
        /// </summary>
        /// <param name="excludeOrgID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        List<ListItem> GetOrganizationList(int? excludeOrgID, Authentication authentication);

        /// <summary>
        /// Gets the org list without orgid for client table.
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        List<ListItem> GetAllOrganizationAgeGroupList(Authentication authentication);

        /// <summary>
        /// Gets the org list without orgid.
        /// </summary>
        /// <param name="excludeOrgID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        List<ListItem> GetOrganizationListByClusterID(int? excludeOrgID, Authentication authentication);

        /// <summary>
        /// Gets the org list.
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        List<ListItem> GetAllOrganizationList(Authentication authentication);

        /// <summary>
        /// Update the Organization for the mentioned Organization details.
        /// </summary>
        /// <param name="OrgTombstone"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult UpdateOrganization(OrganizationTombstone OrgTombstone,Authentication authentication);

        /// <summary>
        /// Deletes the specified Organization.
        /// </summary>
        /// <param name="OrgTombstone">The org tombstone.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult DeleteOrganization(OrganizationTombstone OrgTombstone, Authentication authentication);


        /// <summary>
        /// Gets the Gender Served List.
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        List<ListItem> GetGenderServedList(Authentication authentication);


        /// <summary>
        /// Gets the List of Services Offered.
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        List<ListItem> GetServicesOfferedList(Authentication authentication);


        /// <summary>
        /// Gets the List of Other Attributes.
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        List<ListItem> GetOtherAttributesList(Authentication authentication);


        /// <summary>
        /// Gets the Organization Settings Tombstone.
        /// </summary>
        /// <param name="OrganizationID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        OrganizationTombstone GetOrganizationSettings(int OrganizationID, Authentication authentication);


        /// <summary>
        /// Updates the Organization for the mentioned Organization Settings.
        /// </summary>
        /// <param name="OrgTombstone"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult UpdateOrganizationSettings(OrganizationTombstone OrgTombstone, Authentication authentication);
        #endregion Organization

        #region Shelter

        /// <summary>
        /// Gets the shelter.
        /// </summary>
        /// <param name="ShelterID">The shelter identifier.</param>
        /// <param name="IncludeRoomsBeds">if set to <c>true</c> [include rooms beds].</param>
        /// <param name="filterCurrentlyInEffect">if set to <c>true</c> [filter currently in effect].</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        Shelters GetShelter(int ShelterID, bool IncludeRoomsBeds, bool filterCurrentlyInEffect, Authentication authentication);

        /// <summary>
        /// Gets the shelters.
        /// </summary>
        /// <param name="FilterShelterIDs">The filter shelter i ds.</param>
        /// <param name="IncludeRoomsBeds">if set to <c>true</c> [include rooms beds].</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        Shelters GetShelters(List<int> FilterShelterIDs, bool IncludeRoomsBeds, Authentication authentication, int? orgID=null);

        /// <summary>
        /// Gets the beds list.
        /// </summary>
        /// <param name="RoomID">The room identifier.</param>
        /// <param name="index">The index.</param>
        /// <param name="length">The length.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        Shelters GetBedsList(int RoomID, int index, int length, Authentication authentication);

        /// <summary>
        /// Gets the bed.
        /// </summary>
        /// <param name="BedID">The bed identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        BedTombstone GetBed(int BedID, Authentication authentication);


        #region BedStatusHistory
        /// <summary>
        /// Lists the status history for one bed. WCF writes each parameter name into the request
        /// message, so renaming or reordering BedID, shelterName or authentication changes the wire
        /// contract and breaks clients built against the current one.
        /// </summary>
        [OperationContract]
        List<BedStatusHistory> GetBedStatusHistoryList(int BedID, string shelterName, Authentication authentication);

        /// <summary>
        /// Returns a single BedStatusHistory looked up by bed identifier, not by a history record
        /// identifier, so callers pass the same BedID they use with GetBedStatusHistoryList. WCF
        /// does not allow two operations with the same name in one contract, so the single and list
        /// forms need distinct names rather than overloads.
        /// </summary>
        [OperationContract]
        BedStatusHistory GetBedStatusHistory(int BedID, Authentication authentication);

        /// <summary>
        /// Like the other add, update and remove operations in this contract, it returns a
        /// WCFValidationResult instead of the edited BedStatusHistory, so callers read the outcome
        /// from that result.
        /// </summary>
        [OperationContract]
        WCFValidationResult UpdateBedStatusHistory(BedStatusHistory Bedsh, Authentication authentication);
        #endregion

        /// <summary>
        /// Adds the bed.
        /// </summary>
        /// <param name="Bed">The bed.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult AddBed(BedTombstone Bed, Authentication authentication);

        /// <summary>
        /// Updates the bed.
        /// </summary>
        /// <param name="bed">The bed.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult UpdateBed(BedTombstone bed, Authentication authentication);

        /// <summary>
        /// Removes the bed.
        /// </summary>
        /// <param name="BedID">The bed identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult RemoveBed(int BedID, Authentication authentication);

        /// <summary>
        /// Gets the room.
        /// </summary>
        /// <param name="RoomID">The room identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        RoomTombstone GetRoom(int RoomID, Authentication authentication);

        /// <summary>
        /// Gets the rooms list.
        /// </summary>
        /// <param name="ShelterID">The shelter identifier.</param>
        /// <param name="filterCurrentlyInEffect">if set to <c>true</c> [filter currently in effect].</param>
        /// <param name="index">The index.</param>
        /// <param name="length">The length.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        Shelters GetRoomsList(int ShelterID, bool filterCurrentlyInEffect, int index, int length, Authentication authentication);

        /// <summary>
        /// Adds the room.
        /// </summary>
        /// <param name="room">The room.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult AddRoom(RoomTombstone room, Authentication authentication);

        /// <summary>
        /// Updates the room.
        /// </summary>
        /// <param name="room">The room.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult UpdateRoom(RoomTombstone room, Authentication authentication);

        /// <summary>
        /// Removes the room.
        /// </summary>
        /// <param name="RoomID">The room identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult RemoveRoom(int RoomID, Authentication authentication);

        /// <summary>
        /// Gets the readonly list.
        /// </summary>
        /// <param name="OrgID">The org identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        MandatoryModules GetMandatoryList(int OrgID, Authentication authentication);


        /// <summary>
        /// Updates the readonly.
        /// </summary>
        /// <param name="OrganizationMandatoryID"></param>
        /// <param name="OrgID">The org identifier.</param>
        /// <param name="RequiredState">State of the required.</param>
        /// <param name="authentication"></param>
        [OperationContract]
        WCFValidationResult UpdateMandatory(int OrganizationMandatoryID, int OrgID, int RequiredState, Authentication authentication);

        /// <summary>
        /// Copies the readonlies from service provider.
        /// </summary>
        /// <param name="copyFromOrgID">The org identifier.</param>
        /// <param name="CopyToOrgID">The copy service provider org identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult CopyMandatoriesFromServiceProvider(int copyFromOrgID, int CopyToOrgID, Authentication authentication);

        
        #endregion

        #region Mandatories
        /// <summary>
        /// Gets the mandatories.
        /// </summary>
        /// <param name="OrgID">The org identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        List<Mandatories> GetMandatories(int OrgID, Authentication authentication);

        /// <summary>
        /// Gets the readonlies.
        /// </summary>
        /// <param name="OrgID">The org identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        List<Mandatories> GetReadonlyList(int OrgID, Authentication authentication);

        /// <summary>
        /// Gets the rooms for org.
        /// </summary>
        /// <param name="orgID">The org identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        List<RoomTombstone> GetRoomsForOrg(int orgID, Authentication authentication);

        /// <summary>
        /// Gets the organization meta.
        /// </summary>
        /// <param name="orgID">The org identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        OrganizationTombstone GetOrganizationMeta(int orgID, Authentication authentication);

        /// <summary>
        /// Gets the module sections.
        /// </summary>
        /// <param name="moduleTypeID">The module type identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        List<Sections> GetModuleSections(short moduleTypeID, Authentication authentication);

        /// <summary>
        /// Gets the sub sections.
        /// </summary>
        /// <param name="sectionTypeID">The section type identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        List<Sections> GetSubSections(short sectionTypeID, Authentication authentication);

        /// <summary>
        /// Gets the module types.
        /// </summary>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        List<MandatoryModuleType> GetModuleTypes(Authentication authentication);

        /// <summary>
        /// Gets the section fields.
        /// </summary>
        /// <param name="sectionTypeID">The section type identifier.</param>
        /// <param name="orgID">The org identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        List<Field> GetSectionFields(short sectionTypeID, int orgID, Authentication authentication);

        /// <summary>
        /// Updates all beds active status.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult UpdateAllBedsActiveStatus(UnAuthenticatedAppToken token);

        /// <summary>
        /// Gets all privacy enabled organization identifiers.
        /// </summary>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        List<int> GetAllPrivacyEnabledOrganizationIDs(Authentication authentication);
        #endregion
    }
}
