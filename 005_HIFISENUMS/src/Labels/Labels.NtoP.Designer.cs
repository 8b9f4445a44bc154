namespace HIFIS.ENUMS.Labels {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Labels {
        
        /// <summary>
        ///   Looks up a localized string similar to No longer active.
        /// </summary>
        public static string NoLongerActive {
            get {
                return ResourceManager.GetString("NoLongerActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No map pins!.
        /// </summary>
        public static string NoMapPins {
            get {
                return ResourceManager.GetString("NoMapPins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are currently No Messages In Your Inbox.
        /// </summary>
        public static string NoMessages {
            get {
                return ResourceManager.GetString("NoMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non Aboriginal (MTTA).
        /// </summary>
        public static string NonAboriginal_txt {
            get {
                return ResourceManager.GetString("NonAboriginal_txt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-Disabled (MTTA).
        /// </summary>
        public static string NonDisabled_txt {
            get {
                return ResourceManager.GetString("NonDisabled_txt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None attended.
        /// </summary>
        public static string NoneAttended {
            get {
                return ResourceManager.GetString("NoneAttended", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No events are scheduled this month.
        /// </summary>
        public static string NoneThisMonth {
            get {
                return ResourceManager.GetString("NoneThisMonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None to display.
        /// </summary>
        public static string NoneToDisplay {
            get {
                return ResourceManager.GetString("NoneToDisplay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Failed Added People None Found.
        /// </summary>
        public static string NoOfFailedAddedPiTVolunteers {
            get {
                return ResourceManager.GetString("NoOfFailedAddedPiTVolunteers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Successfully Added People.
        /// </summary>
        public static string NoOfSuccessfullyAddedPiTVolunteers {
            get {
                return ResourceManager.GetString("NoOfSuccessfullyAddedPiTVolunteers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Noon.
        /// </summary>
        public static string Noon {
            get {
                return ResourceManager.GetString("Noon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No noon letter.
        /// </summary>
        public static string NoonLetter {
            get {
                return ResourceManager.GetString("NoonLetter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No photos uploaded!.
        /// </summary>
        public static string NoPhotos {
            get {
                return ResourceManager.GetString("NoPhotos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No clients have Placements for this Organization for the selected given period.
        /// </summary>
        public static string NoPlacements {
            get {
                return ResourceManager.GetString("NoPlacements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No predefined date range selected.
        /// </summary>
        public static string NoPredefinedSelected {
            get {
                return ResourceManager.GetString("NoPredefinedSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No questionnaires completed.
        /// </summary>
        public static string NoQuestionnairesTaken {
            get {
                return ResourceManager.GetString("NoQuestionnairesTaken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Records.
        /// </summary>
        public static string NoRecords {
            get {
                return ResourceManager.GetString("NoRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-Replacement (Head of Household only).
        /// </summary>
        public static string NoReplacementHead {
            get {
                return ResourceManager.GetString("NoReplacementHead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RR_NoResult-TEXT.
        /// </summary>
        public static string NoResults {
            get {
                return ResourceManager.GetString("NoResults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NoRightsRedirectErrorMessage.
        /// </summary>
        public static string NoRightsRedirectErrorMessage {
            get {
                return ResourceManager.GetString("NoRightsRedirectErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No roles created.
        /// </summary>
        public static string NoRolesCreated {
            get {
                return ResourceManager.GetString("NoRolesCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No services are currently being offered for the selected date range.
        /// </summary>
        public static string NoServicesOffered {
            get {
                return ResourceManager.GetString("NoServicesOffered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Show.
        /// </summary>
        public static string NoShow {
            get {
                return ResourceManager.GetString("NoShow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New People Information has been saved, but there are no Service Participant selected for this person. They need to be able to see forms or answer questions.. You can select a Service Participant in People Wizard.
        /// </summary>
        public static string NoSPsForMandatories {
            get {
                return ResourceManager.GetString("NoSPsForMandatories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to I choose not to disclose.
        /// </summary>
        public static string NotAboriginalMessage {
            get {
                return ResourceManager.GetString("NotAboriginalMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to I choose not to disclose.
        /// </summary>
        public static string NotAborigionalMessage {
            get {
                return ResourceManager.GetString("NotAborigionalMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The request is not booked.
        /// </summary>
        public static string NotBookedStatus {
            get {
                return ResourceManager.GetString("NotBookedStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Chronically Homeless.
        /// </summary>
        public static string NotChronicallyHomeless {
            get {
                return ResourceManager.GetString("NotChronicallyHomeless", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notes.
        /// </summary>
        public static string Notes {
            get {
                return ResourceManager.GetString("Notes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Notice.
        /// </summary>
        public static string Notice {
            get {
                return ResourceManager.GetString("Notice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Looking For.
        /// </summary>
        public static string NotLookingFor {
            get {
                return ResourceManager.GetString("NotLookingFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not on list.
        /// </summary>
        public static string NotOnList {
            get {
                return ResourceManager.GetString("NotOnList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not On The List.
        /// </summary>
        public static string NotOnTheList {
            get {
                return ResourceManager.GetString("NotOnTheList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not valid image format for this file.
        /// </summary>
        public static string NotValidImage {
            get {
                return ResourceManager.GetString("NotValidImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to I choose not to disclose.
        /// </summary>
        public static string NotVeteranMessage {
            get {
                return ResourceManager.GetString("NotVeteranMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Working Reason.
        /// </summary>
        public static string NotWorkingReason {
            get {
                return ResourceManager.GetString("NotWorkingReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No units matched your search.
        /// </summary>
        public static string NoUnitsMatchedYourSearch {
            get {
                return ResourceManager.GetString("NoUnitsMatchedYourSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No user has been registered yet!.
        /// </summary>
        public static string NoUserRegistered {
            get {
                return ResourceManager.GetString("NoUserRegistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number.
        /// </summary>
        public static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string NumberAbbr {
            get {
                return ResourceManager.GetString("NumberAbbr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No. of Adults.
        /// </summary>
        public static string NumberOfAdults {
            get {
                return ResourceManager.GetString("NumberOfAdults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Children.
        /// </summary>
        public static string NumberOfChildren {
            get {
                return ResourceManager.GetString("NumberOfChildren", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to # Of Clients.
        /// </summary>
        public static string NumberOfClients {
            get {
                return ResourceManager.GetString("NumberOfClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Clones.
        /// </summary>
        public static string NumberOfClones {
            get {
                return ResourceManager.GetString("NumberOfClones", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Persons.
        /// </summary>
        public static string NumberOfPeople {
            get {
                return ResourceManager.GetString("NumberOfPeople", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No. of Pills.
        /// </summary>
        public static string NumberOfPills {
            get {
                return ResourceManager.GetString("NumberOfPills", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of Questions.
        /// </summary>
        public static string NumberOfQuestions {
            get {
                return ResourceManager.GetString("NumberOfQuestions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No. of.
        /// </summary>
        public static string NumberSign {
            get {
                return ResourceManager.GetString("NumberSign", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Numeric.
        /// </summary>
        public static string Numeric {
            get {
                return ResourceManager.GetString("Numeric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Observed Disability.
        /// </summary>
        public static string ObservedDisability {
            get {
                return ResourceManager.GetString("ObservedDisability", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Occupancy Comment.
        /// </summary>
        public static string OccupancyComment {
            get {
                return ResourceManager.GetString("OccupancyComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Occupancy Rate.
        /// </summary>
        public static string OccupancyRate {
            get {
                return ResourceManager.GetString("OccupancyRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Occupancy Status.
        /// </summary>
        public static string OccupancyStatus {
            get {
                return ResourceManager.GetString("OccupancyStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Occupancy Status Date.
        /// </summary>
        public static string OccupancyStatusDate {
            get {
                return ResourceManager.GetString("OccupancyStatusDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Occupants.
        /// </summary>
        public static string Occupants {
            get {
                return ResourceManager.GetString("Occupants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Occupied.
        /// </summary>
        public static string Occupied {
            get {
                return ResourceManager.GetString("Occupied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Occupied Beds.
        /// </summary>
        public static string OccupiedBeds {
            get {
                return ResourceManager.GetString("OccupiedBeds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Occupied Rooms.
        /// </summary>
        public static string OccupiedRooms {
            get {
                return ResourceManager.GetString("OccupiedRooms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to of(Followed By Question).
        /// </summary>
        public static string Of {
            get {
                return ResourceManager.GetString("Of", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok.
        /// </summary>
        public static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The old bed or bedulation has already been taken.
        /// </summary>
        public static string OldBedTaken {
            get {
                return ResourceManager.GetString("OldBedTaken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Old Password.
        /// </summary>
        public static string OldPassword {
            get {
                return ResourceManager.GetString("OldPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On Behalf Of.
        /// </summary>
        public static string OnBehalfOf {
            get {
                return ResourceManager.GetString("OnBehalfOf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On behalf of.
        /// </summary>
        public static string OnBehalfOf_LowerCase {
            get {
                return ResourceManager.GetString("OnBehalfOf_LowerCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On Behalf Of Full Name.
        /// </summary>
        public static string OnBehalfOfFullName {
            get {
                return ResourceManager.GetString("OnBehalfOfFullName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One to Many.
        /// </summary>
        public static string OneToMany {
            get {
                return ResourceManager.GetString("OneToMany", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ongoing.
        /// </summary>
        public static string Ongoing {
            get {
                return ResourceManager.GetString("Ongoing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only Active People
        ///(This will display only People who are currently able to log in..
        /// </summary>
        public static string OnlyActive {
            get {
                return ResourceManager.GetString("OnlyActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only Current SP.
        /// </summary>
        public static string OnlyCurrentSP {
            get {
                return ResourceManager.GetString("OnlyCurrentSP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ontario Export.
        /// </summary>
        public static string OntarioExport {
            get {
                return ResourceManager.GetString("OntarioExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open.
        /// </summary>
        public static string Open {
            get {
                return ResourceManager.GetString("Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Case.
        /// </summary>
        public static string OpenCase {
            get {
                return ResourceManager.GetString("OpenCase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Option.
        /// </summary>
        public static string Option {
            get {
                return ResourceManager.GetString("Option", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to or.
        /// </summary>
        public static string OR {
            get {
                return ResourceManager.GetString("OR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order Dropdown List.
        /// </summary>
        public static string OrderDropdown {
            get {
                return ResourceManager.GetString("OrderDropdown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Order Only.
        /// </summary>
        public static string OrderOnly {
            get {
                return ResourceManager.GetString("OrderOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organizations Active.
        /// </summary>
        public static string OrgActive {
            get {
                return ResourceManager.GetString("OrgActive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organization.
        /// </summary>
        public static string Organization {
            get {
                return ResourceManager.GetString("Organization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organization Address.
        /// </summary>
        public static string OrganizationAddressAddress1 {
            get {
                return ResourceManager.GetString("OrganizationAddressAddress1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Address 2.
        /// </summary>
        public static string OrganizationAddressAddress2 {
            get {
                return ResourceManager.GetString("OrganizationAddressAddress2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organization City.
        /// </summary>
        public static string OrganizationAddressCity {
            get {
                return ResourceManager.GetString("OrganizationAddressCity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Country.
        /// </summary>
        public static string OrganizationAddressCountry {
            get {
                return ResourceManager.GetString("OrganizationAddressCountry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organization Email.
        /// </summary>
        public static string OrganizationAddressEmail {
            get {
                return ResourceManager.GetString("OrganizationAddressEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fax.
        /// </summary>
        public static string OrganizationAddressFax {
            get {
                return ResourceManager.GetString("OrganizationAddressFax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phone 1.
        /// </summary>
        public static string OrganizationAddressPhone1 {
            get {
                return ResourceManager.GetString("OrganizationAddressPhone1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organization Postal Code.
        /// </summary>
        public static string OrganizationAddressPostalCode {
            get {
                return ResourceManager.GetString("OrganizationAddressPostalCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Province/State.
        /// </summary>
        public static string OrganizationAddressProvince {
            get {
                return ResourceManager.GetString("OrganizationAddressProvince", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OrganizationAgeRequired.
        /// </summary>
        public static string OrganizationAgeRequired {
            get {
                return ResourceManager.GetString("OrganizationAgeRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Beds.
        /// </summary>
        public static string OrganizationBeds {
            get {
                return ResourceManager.GetString("OrganizationBeds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Billing Address.
        /// </summary>
        public static string OrganizationBillingAddressTitle {
            get {
                return ResourceManager.GetString("OrganizationBillingAddressTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create New Child Organization.
        /// </summary>
        public static string OrganizationCreateNewChildOrganization {
            get {
                return ResourceManager.GetString("OrganizationCreateNewChildOrganization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create New Child Service Provider.
        /// </summary>
        public static string OrganizationCreateNewChildServiceProvider {
            get {
                return ResourceManager.GetString("OrganizationCreateNewChildServiceProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create New Organization.
        /// </summary>
        public static string OrganizationCreateNewOrganization {
            get {
                return ResourceManager.GetString("OrganizationCreateNewOrganization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Organization.
        /// </summary>
        public static string OrganizationCreateTitle {
            get {
                return ResourceManager.GetString("OrganizationCreateTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organization Details.
        /// </summary>
        public static string OrganizationDetailsTitle {
            get {
                return ResourceManager.GetString("OrganizationDetailsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organizations.
        /// </summary>
        public static string OrganizationIndexTitle {
            get {
                return ResourceManager.GetString("OrganizationIndexTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mailing Address.
        /// </summary>
        public static string OrganizationMailingAddressTitle {
            get {
                return ResourceManager.GetString("OrganizationMailingAddressTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Address.
        /// </summary>
        public static string OrganizationMainAddressTitle {
            get {
                return ResourceManager.GetString("OrganizationMainAddressTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organization Name.
        /// </summary>
        public static string OrganizationName {
            get {
                return ResourceManager.GetString("OrganizationName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name (in English) (Required for organizations in Ontario).
        /// </summary>
        public static string OrganizationNameE {
            get {
                return ResourceManager.GetString("OrganizationNameE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name (in French) (Required for organizations in Ontario).
        /// </summary>
        public static string OrganizationNameF {
            get {
                return ResourceManager.GetString("OrganizationNameF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organization Type.
        /// </summary>
        public static string OrganizationOrganizationType {
            get {
                return ResourceManager.GetString("OrganizationOrganizationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orientation.
        /// </summary>
        public static string OrganizationOrientation {
            get {
                return ResourceManager.GetString("OrganizationOrientation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rooms.
        /// </summary>
        public static string OrganizationRooms {
            get {
                return ResourceManager.GetString("OrganizationRooms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organizations.
        /// </summary>
        public static string Organizations {
            get {
                return ResourceManager.GetString("Organizations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Same as main address.
        /// </summary>
        public static string OrganizationSameAsMainAddress {
            get {
                return ResourceManager.GetString("OrganizationSameAsMainAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No unit type is attached to this organization. You must attach at lease on unit type to the organization before you can manage beds.
        /// </summary>
        public static string OrganizationsBluePrint {
            get {
                return ResourceManager.GetString("OrganizationsBluePrint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List of Organizations.
        /// </summary>
        public static string OrganizationsTitle {
            get {
                return ResourceManager.GetString("OrganizationsTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Homepage.
        /// </summary>
        public static string OrganizationWebSite {
            get {
                return ResourceManager.GetString("OrganizationWebSite", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Price Organizers.
        /// </summary>
        public static string Organizers {
            get {
                return ResourceManager.GetString("Organizers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Origin.
        /// </summary>
        public static string Origin {
            get {
                return ResourceManager.GetString("Origin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Original Message.
        /// </summary>
        public static string OriginalMessage {
            get {
                return ResourceManager.GetString("OriginalMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to or more characters.
        /// </summary>
        public static string ormorecharacters {
            get {
                return ResourceManager.GetString("ormorecharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Other.
        /// </summary>
        public static string Other {
            get {
                return ResourceManager.GetString("Other", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Other Attributes.
        /// </summary>
        public static string OtherAttributes {
            get {
                return ResourceManager.GetString("OtherAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Other Party Name.
        /// </summary>
        public static string OtherPartyName {
            get {
                return ResourceManager.GetString("OtherPartyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Other Reason.
        /// </summary>
        public static string OtherReason {
            get {
                return ResourceManager.GetString("OtherReason", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Our Mandate.
        /// </summary>
        public static string OurMandate {
            get {
                return ResourceManager.GetString("OurMandate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Out.
        /// </summary>
        public static string Out {
            get {
                return ResourceManager.GetString("Out", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outgoing.
        /// </summary>
        public static string Outgoing {
            get {
                return ResourceManager.GetString("Outgoing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Out of Date.
        /// </summary>
        public static string OutOfDate {
            get {
                return ResourceManager.GetString("OutOfDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Outreach.
        /// </summary>
        public static string Outreach {
            get {
                return ResourceManager.GetString("Outreach", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overflow.
        /// </summary>
        public static string Overflow {
            get {
                return ResourceManager.GetString("Overflow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overflow.
        /// </summary>
        public static string OverflowYN {
            get {
                return ResourceManager.GetString("OverflowYN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Overlapping hospital stay.
        /// </summary>
        public static string OverlappingStayWarning {
            get {
                return ResourceManager.GetString("OverlappingStayWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organization.
        /// </summary>
        public static string OwnerOrg {
            get {
                return ResourceManager.GetString("OwnerOrg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pager.
        /// </summary>
        public static string Pager {
            get {
                return ResourceManager.GetString("Pager", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Paid By.
        /// </summary>
        public static string PaidBy {
            get {
                return ResourceManager.GetString("PaidBy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parent Organization.
        /// </summary>
        public static string ParentOrganization {
            get {
                return ResourceManager.GetString("ParentOrganization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parent Situation.
        /// </summary>
        public static string ParentSituation {
            get {
                return ResourceManager.GetString("ParentSituation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of Participants.
        /// </summary>
        public static string Participants {
            get {
                return ResourceManager.GetString("Participants", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Part of Cluster.
        /// </summary>
        public static string PartofCluster {
            get {
                return ResourceManager.GetString("PartofCluster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Part of Household ID.
        /// </summary>
        public static string PartOfHouseHold {
            get {
                return ResourceManager.GetString("PartOfHouseHold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        public static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The provided user ID and Password combination is incorrect.
        /// </summary>
        public static string PasswordError {
            get {
                return ResourceManager.GetString("PasswordError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password Expired.
        /// </summary>
        public static string PasswordExpired {
            get {
                return ResourceManager.GetString("PasswordExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To Continue with Password Recovery, User ID or Email field is required. Kindly enter and submit again..
        /// </summary>
        public static string PasswordRecoveryEmptyFieldsError {
            get {
                return ResourceManager.GetString("PasswordRecoveryEmptyFieldsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your password reset email has been sent..
        /// </summary>
        public static string PasswordResetEmailSent {
            get {
                return ResourceManager.GetString("PasswordResetEmailSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password Reset Expired / Not Found.
        /// </summary>
        public static string PasswordResetExpiredENFR {
            get {
                return ResourceManager.GetString("PasswordResetExpiredENFR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hi,
        ///&lt;br /&gt;
        ///A request to reset the password for your account has been made at HIFIS5 SMTP.
        ///&lt;br /&gt;
        ///&lt;br /&gt;
        ///You may now login by clicking this link or copying and pasting it in to your browser:&lt;br /&gt;.
        /// </summary>
        public static string PasswordResetMsg {
            get {
                return ResourceManager.GetString("PasswordResetMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password Change Request.
        /// </summary>
        public static string PasswordResetSubject {
            get {
                return ResourceManager.GetString("PasswordResetSubject", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expected Move In Date is in the past. You may want to change it..
        /// </summary>
        public static string PastExpMoveInDate {
            get {
                return ResourceManager.GetString("PastExpMoveInDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Follow Up Date is in the past. You may want to change it..
        /// </summary>
        public static string PastFollowUpDate {
            get {
                return ResourceManager.GetString("PastFollowUpDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move In Date is in the past. You may want to change it..
        /// </summary>
        public static string PastMoveInDate {
            get {
                return ResourceManager.GetString("PastMoveInDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target Date is in the past. You may want to change it..
        /// </summary>
        public static string PastTargetDate {
            get {
                return ResourceManager.GetString("PastTargetDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amount.
        /// </summary>
        public static string PayAmount {
            get {
                return ResourceManager.GetString("PayAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pay Frequency.
        /// </summary>
        public static string PayFrequency {
            get {
                return ResourceManager.GetString("PayFrequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Payment Date.
        /// </summary>
        public static string PaymentDate {
            get {
                return ResourceManager.GetString("PaymentDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Payment Method.
        /// </summary>
        public static string PaymentMethod {
            get {
                return ResourceManager.GetString("PaymentMethod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Payment Period.
        /// </summary>
        public static string PaymentPeriod {
            get {
                return ResourceManager.GetString("PaymentPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Payments List.
        /// </summary>
        public static string Payments {
            get {
                return ResourceManager.GetString("Payments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Payments For.
        /// </summary>
        public static string PaymentsFor {
            get {
                return ResourceManager.GetString("PaymentsFor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pending.
        /// </summary>
        public static string Pending {
            get {
                return ResourceManager.GetString("Pending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pending Admin Approval.
        /// </summary>
        public static string PendingApproval {
            get {
                return ResourceManager.GetString("PendingApproval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Request is currently in pending approval state. You can still review the information, but you will not be able to make changes.
        /// </summary>
        public static string PendingApprovalText {
            get {
                return ResourceManager.GetString("PendingApprovalText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pending Join Registration Approval.
        /// </summary>
        public static string PendingJoinRegApproval {
            get {
                return ResourceManager.GetString("PendingJoinRegApproval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Join Registration was requested or is currently in pending approval state. You can still review the request, but you will not be able to make changes.
        /// </summary>
        public static string PendingJoinRegApprovalText {
            get {
                return ResourceManager.GetString("PendingJoinRegApprovalText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This person does not have a HIFIS legacy ID. This may prevent merging with Historic data once HIFIS4 is phased out..
        /// </summary>
        public static string PeopleInfoText {
            get {
                return ResourceManager.GetString("PeopleInfoText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name of People.
        /// </summary>
        public static string PeopleInvolved {
            get {
                return ResourceManager.GetString("PeopleInvolved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to People Role Type.
        /// </summary>
        public static string PeopleRoleType {
            get {
                return ResourceManager.GetString("PeopleRoleType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to People Witness.
        /// </summary>
        public static string PeopleWitness {
            get {
                return ResourceManager.GetString("PeopleWitness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % Housing History In Last 30 Days.
        /// </summary>
        public static string PercentageHousingHistoryIn30Days {
            get {
                return ResourceManager.GetString("PercentageHousingHistoryIn30Days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Period.
        /// </summary>
        public static string Period {
            get {
                return ResourceManager.GetString("Period", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Period Prevalence Count.
        /// </summary>
        public static string PeriodPrevalenceCountYN {
            get {
                return ResourceManager.GetString("PeriodPrevalenceCountYN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Person.
        /// </summary>
        public static string Person {
            get {
                return ResourceManager.GetString("Person", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Personal Email.
        /// </summary>
        public static string PersonalEmail {
            get {
                return ResourceManager.GetString("PersonalEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Person ID.
        /// </summary>
        public static string PersonID {
            get {
                return ResourceManager.GetString("PersonID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OOP for same validation error when People Name is already in the dropdown list.
        /// </summary>
        public static string PersonName {
            get {
                return ResourceManager.GetString("PersonName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Character length not valid.
        /// </summary>
        public static string PersonRoles {
            get {
                return ResourceManager.GetString("PersonRoles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pets.
        /// </summary>
        public static string Pets {
            get {
                return ResourceManager.GetString("Pets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pharmacy.
        /// </summary>
        public static string Pharmacy {
            get {
                return ResourceManager.GetString("Pharmacy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pharmacy ID.
        /// </summary>
        public static string PharmacyID {
            get {
                return ResourceManager.GetString("PharmacyID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phone.
        /// </summary>
        public static string Phone {
            get {
                return ResourceManager.GetString("Phone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phone Number.
        /// </summary>
        public static string PhoneNumber {
            get {
                return ResourceManager.GetString("PhoneNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phones.
        /// </summary>
        public static string Phones {
            get {
                return ResourceManager.GetString("Phones", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Photo.
        /// </summary>
        public static string Photo {
            get {
                return ResourceManager.GetString("Photo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Photos.
        /// </summary>
        public static string Photos {
            get {
                return ResourceManager.GetString("Photos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Physical Details.
        /// </summary>
        public static string PhysicalDetails {
            get {
                return ResourceManager.GetString("PhysicalDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to pick Rights.
        /// </summary>
        public static string PickRightsTree {
            get {
                return ResourceManager.GetString("PickRightsTree", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Picture.
        /// </summary>
        public static string Picture {
            get {
                return ResourceManager.GetString("Picture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You are in Person Registration Mode. Editing this question will discard the form entry..
        /// </summary>
        public static string PiDiscardQuestionAndFinishTemplate {
            get {
                return ResourceManager.GetString("PiDiscardQuestionAndFinishTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pill Count Adjustment.
        /// </summary>
        public static string PillCountAdjustment {
            get {
                return ResourceManager.GetString("PillCountAdjustment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pills.
        /// </summary>
        public static string Pills {
            get {
                return ResourceManager.GetString("Pills", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PiTAddSurveyPaging.
        /// </summary>
        public static string PiTAddSurveyPaging {
            get {
                return ResourceManager.GetString("PiTAddSurveyPaging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PiTAddSurveyScrolling.
        /// </summary>
        public static string PiTAddSurveyScrolling {
            get {
                return ResourceManager.GetString("PiTAddSurveyScrolling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Affected Question.
        /// </summary>
        public static string PitAffectedQuestion {
            get {
                return ResourceManager.GetString("PitAffectedQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Affected Questions.
        /// </summary>
        public static string PitAffectedQuestions {
            get {
                return ResourceManager.GetString("PitAffectedQuestions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Answered Behaviour.
        /// </summary>
        public static string PitAnsweredBehaviour {
            get {
                return ResourceManager.GetString("PitAnsweredBehaviour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Answered Behaviour.
        /// </summary>
        public static string PitAnsweredBehaviourYN {
            get {
                return ResourceManager.GetString("PitAnsweredBehaviourYN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to City.
        /// </summary>
        public static string PitCity {
            get {
                return ResourceManager.GetString("PitCity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to COH Questions.
        /// </summary>
        public static string PitCOHQuestions {
            get {
                return ResourceManager.GetString("PitCOHQuestions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        public static string PitComment {
            get {
                return ResourceManager.GetString("PitComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Core COH Questions.
        /// </summary>
        public static string PitCoreCOHQuestions {
            get {
                return ResourceManager.GetString("PitCoreCOHQuestions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Core Questions.
        /// </summary>
        public static string PitCoreQuestions {
            get {
                return ResourceManager.GetString("PitCoreQuestions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Count Settings.
        /// </summary>
        public static string PiTCountEventSettings {
            get {
                return ResourceManager.GetString("PiTCountEventSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please choose whether the new local question will be related to the Core questions (planner will have the ability to decide where to ask the question) or related to a specific Core question (planner will not have the decision power).
        /// </summary>
        public static string PitCreateEventLocalQuestion {
            get {
                return ResourceManager.GetString("PitCreateEventLocalQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Sequence.
        /// </summary>
        public static string PitDDSequence {
            get {
                return ResourceManager.GetString("PitDDSequence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You are in PiT Main Registration Mode. Editing this question will discard the survey entry..
        /// </summary>
        public static string PitDiscardQuestionAndFinishEvent {
            get {
                return ResourceManager.GetString("PitDiscardQuestionAndFinishEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action Type.
        /// </summary>
        public static string PitDropDownActionType {
            get {
                return ResourceManager.GetString("PitDropDownActionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empty Behaviour.
        /// </summary>
        public static string PitEmptyBehaviour {
            get {
                return ResourceManager.GetString("PitEmptyBehaviour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Empty Behaviour.
        /// </summary>
        public static string PitEmptyBehaviourYN {
            get {
                return ResourceManager.GetString("PitEmptyBehaviourYN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Tool Details.
        /// </summary>
        public static string PitEventDetails {
            get {
                return ResourceManager.GetString("PitEventDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Shift.
        /// </summary>
        public static string PitEventShift {
            get {
                return ResourceManager.GetString("PitEventShift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event Shift.
        /// </summary>
        public static string PitEventShiftSelect {
            get {
                return ResourceManager.GetString("PitEventShiftSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Taken.
        /// </summary>
        public static string PitEventTimeTaken {
            get {
                return ResourceManager.GetString("PitEventTimeTaken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel Sheet Template.
        /// </summary>
        public static string PitExcelSheetTemplate {
            get {
                return ResourceManager.GetString("PitExcelSheetTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export PiT.
        /// </summary>
        public static string PiTExport {
            get {
                return ResourceManager.GetString("PiTExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PiT Export to CSV Failed, problem with {0}.
        /// </summary>
        public static string PiTExport_ErrorBuildingCSV_Specific {
            get {
                return ResourceManager.GetString("PiTExport_ErrorBuildingCSV_Specific", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PiT Export to CSV function failed. Caller was: {0}.
        /// </summary>
        public static string PiTExport_ErrorInFunction_Specific {
            get {
                return ResourceManager.GetString("PiTExport_ErrorInFunction_Specific", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export to HPS.
        /// </summary>
        public static string PiTExporttoHPS {
            get {
                return ResourceManager.GetString("PiTExporttoHPS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export to RH.
        /// </summary>
        public static string PiTExporttoRH {
            get {
                return ResourceManager.GetString("PiTExporttoRH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Homelessness Definition.
        /// </summary>
        public static string PITHomelessDefinition {
            get {
                return ResourceManager.GetString("PITHomelessDefinition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Homelessness.
        /// </summary>
        public static string PITHomelessness {
            get {
                return ResourceManager.GetString("PITHomelessness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You are in PiT Main Registration Mode. You are ending this session. This will discard your current session where you have been tracking your route. Do you want to continue..
        /// </summary>
        public static string PiTincompleteSurveyEndMsg {
            get {
                return ResourceManager.GetString("PiTincompleteSurveyEndMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rollup To.
        /// </summary>
        public static string PitIsRollupTo {
            get {
                return ResourceManager.GetString("PitIsRollupTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to When this question was deemed core across all DBs.
        /// </summary>
        public static string PitLegacyID {
            get {
                return ResourceManager.GetString("PitLegacyID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fill out the survey offline.
        /// </summary>
        public static string PiTLiveSurveyOffsetNo {
            get {
                return ResourceManager.GetString("PiTLiveSurveyOffsetNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local Questions.
        /// </summary>
        public static string PitLocalQuestions {
            get {
                return ResourceManager.GetString("PitLocalQuestions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location.
        /// </summary>
        public static string PitLocation {
            get {
                return ResourceManager.GetString("PitLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PiT Marketplaces.
        /// </summary>
        public static string PiTMarketplace {
            get {
                return ResourceManager.GetString("PiTMarketplace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have multiple active Count Events (PiT Events). Please deactivate the other events by going to Count Event Settings..
        /// </summary>
        public static string PitMultiActiveEventAlert {
            get {
                return ResourceManager.GetString("PitMultiActiveEventAlert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string PitName {
            get {
                return ResourceManager.GetString("PitName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name E.
        /// </summary>
        public static string PitNameE {
            get {
                return ResourceManager.GetString("PitNameE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name F.
        /// </summary>
        public static string PitNameF {
            get {
                return ResourceManager.GetString("PitNameF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Live Volunteers.
        /// </summary>
        public static string PiTNewLiveVolunteers {
            get {
                return ResourceManager.GetString("PiTNewLiveVolunteers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no active Count Events (PiT Events). Please go to Settings and Activate your PiT Events..
        /// </summary>
        public static string PitNoActiveEventAlert {
            get {
                return ResourceManager.GetString("PitNoActiveEventAlert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is only one active Count Event (PiT Events). You're ready to track routes on the mobile version..
        /// </summary>
        public static string PitOneActiveEventAlert {
            get {
                return ResourceManager.GetString("PitOneActiveEventAlert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Parent Core Question.
        /// </summary>
        public static string PitParentQuestion {
            get {
                return ResourceManager.GetString("PitParentQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Place.
        /// </summary>
        public static string PitPlace {
            get {
                return ResourceManager.GetString("PitPlace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Province.
        /// </summary>
        public static string PitProvince {
            get {
                return ResourceManager.GetString("PitProvince", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Question.
        /// </summary>
        public static string PitQuestion {
            get {
                return ResourceManager.GetString("PitQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Question Action.
        /// </summary>
        public static string PitQuestionAction {
            get {
                return ResourceManager.GetString("PitQuestionAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Question Action Type.
        /// </summary>
        public static string PitQuestionActionType {
            get {
                return ResourceManager.GetString("PitQuestionActionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Question Category Type.
        /// </summary>
        public static string PitQuestionCategoryType {
            get {
                return ResourceManager.GetString("PitQuestionCategoryType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Question English.
        /// </summary>
        public static string PitQuestionE {
            get {
                return ResourceManager.GetString("PitQuestionE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Question French.
        /// </summary>
        public static string PitQuestionF {
            get {
                return ResourceManager.GetString("PitQuestionF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Questionnaire.
        /// </summary>
        public static string PitQuestionnaire {
            get {
                return ResourceManager.GetString("PitQuestionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Questionnaire Name.
        /// </summary>
        public static string PitQuestionnaireName {
            get {
                return ResourceManager.GetString("PitQuestionnaireName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Questionnaires.
        /// </summary>
        public static string PitQuestionnaires {
            get {
                return ResourceManager.GetString("PitQuestionnaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Question No.
        /// </summary>
        public static string PitQuestionNo {
            get {
                return ResourceManager.GetString("PitQuestionNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Core Sequence.
        /// </summary>
        public static string PitQuestionSequenceLabel {
            get {
                return ResourceManager.GetString("PitQuestionSequenceLabel", resourceCulture);
            }
        }
    }
}
