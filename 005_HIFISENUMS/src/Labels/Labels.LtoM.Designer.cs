namespace HIFIS.ENUMS.Labels {
    public partial class Labels {

        /// <summary>
        ///   Looks up a localized string similar to Charge Type.
        /// </summary>
        public static string LegalChargeType {
            get {
                return ResourceManager.GetString("LegalChargeType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Convicted.
        /// </summary>
        public static string LegalConvicted {
            get {
                return ResourceManager.GetString("LegalConvicted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Charge/Sentence Date.
        /// </summary>
        public static string LegalDateCharge {
            get {
                return ResourceManager.GetString("LegalDateCharge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Offence Date.
        /// </summary>
        public static string LegalDateOffence {
            get {
                return ResourceManager.GetString("LegalDateOffence", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pardoned.
        /// </summary>
        public static string LegalPardoned {
            get {
                return ResourceManager.GetString("LegalPardoned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Legend.
        /// </summary>
        public static string Legend {
            get {
                return ResourceManager.GetString("Legend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Legend.
        /// </summary>
        public static string legentUserRoles {
            get {
                return ResourceManager.GetString("legentUserRoles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Length of Incarceration.
        /// </summary>
        public static string LengthOfIncarceration {
            get {
                return ResourceManager.GetString("LengthOfIncarceration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Liabilities.
        /// </summary>
        public static string Liabilities {
            get {
                return ResourceManager.GetString("Liabilities", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Liability Type.
        /// </summary>
        public static string LiabilityType {
            get {
                return ResourceManager.GetString("LiabilityType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to License Plate.
        /// </summary>
        public static string LicensePlate {
            get {
                return ResourceManager.GetString("LicensePlate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Life Events.
        /// </summary>
        public static string LifeEvents {
            get {
                return ResourceManager.GetString("LifeEvents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lifetime Days Homeless.
        /// </summary>
        public static string LifetimeDaysHomeless {
            get {
                return ResourceManager.GetString("LifetimeDaysHomeless", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lifetime Days Homeless - Unsheltered.
        /// </summary>
        public static string LifetimeDaysHomelessUnsheltered {
            get {
                return ResourceManager.GetString("LifetimeDaysHomelessUnsheltered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lifetime Homeless Days.
        /// </summary>
        public static string LifeTimeHomelessDays {
            get {
                return ResourceManager.GetString("LifeTimeHomelessDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link Assessment to Survey.
        /// </summary>
        public static string LinkAssessmentToSurvey {
            get {
                return ResourceManager.GetString("LinkAssessmentToSurvey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to About us.
        /// </summary>
        public static string linkLayoutAboutus {
            get {
                return ResourceManager.GetString("linkLayoutAboutus", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Looks up a localized string similar to Government of Canada.
        /// </summary>
        public static string linkLayoutCanadaGcCaLink {
            get {
                return ResourceManager.GetString("linkLayoutCanadaGcCaLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact us.
        /// </summary>
        public static string linkLayoutContactUs {
            get {
                return ResourceManager.GetString("linkLayoutContactUs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Government of Canada.
        /// </summary>
        public static string linkLayoutDepartmentsLink {
            get {
                return ResourceManager.GetString("linkLayoutDepartmentsLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Economy.
        /// </summary>
        public static string linkLayoutEconomy {
            get {
                return ResourceManager.GetString("linkLayoutEconomy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Canada.ca.
        /// </summary>
        public static string linkLayoutFooterCanada {
            get {
                return ResourceManager.GetString("linkLayoutFooterCanada", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Health.
        /// </summary>
        public static string linkLayoutHealth {
            get {
                return ResourceManager.GetString("linkLayoutHealth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Jobs.
        /// </summary>
        public static string linkLayoutJobs {
            get {
                return ResourceManager.GetString("linkLayoutJobs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to News.
        /// </summary>
        public static string linkLayoutNews {
            get {
                return ResourceManager.GetString("linkLayoutNews", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Services and information.
        /// </summary>
        public static string linkLayoutServiceCanada {
            get {
                return ResourceManager.GetString("linkLayoutServiceCanada", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Services.
        /// </summary>
        public static string linkLayoutServicesLink {
            get {
                return ResourceManager.GetString("linkLayoutServicesLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Transparency.
        /// </summary>
        public static string linkLayoutSiteTitleLink {
            get {
                return ResourceManager.GetString("linkLayoutSiteTitleLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stay connected:.
        /// </summary>
        public static string linkLayoutStayConnected {
            get {
                return ResourceManager.GetString("linkLayoutStayConnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terms and conditions.
        /// </summary>
        public static string linkLayoutTermsandConditionsLink {
            get {
                return ResourceManager.GetString("linkLayoutTermsandConditionsLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Travel.
        /// </summary>
        public static string linkLayoutTransparency {
            get {
                return ResourceManager.GetString("linkLayoutTransparency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Travel.
        /// </summary>
        public static string linkLayoutTravel {
            get {
                return ResourceManager.GetString("linkLayoutTravel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Link Template to Organization.
        /// </summary>
        public static string LinkTemplateToOrg {
            get {
                return ResourceManager.GetString("LinkTemplateToOrg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add New.
        /// </summary>
        public static string lnkAddNew {
            get {
                return ResourceManager.GetString("lnkAddNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove.
        /// </summary>
        public static string lnkRemove {
            get {
                return ResourceManager.GetString("lnkRemove", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Looks up a localized string similar to Loaded.
        /// </summary>
        public static string Loaded {
            get {
                return ResourceManager.GetString("Loaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There seems to be a problem with the file you attempted to load. Please re-try and if the issue persists please contact support..
        /// </summary>
        public static string LoadFileError {
            get {
                return ResourceManager.GetString("LoadFileError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading.
        /// </summary>
        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load Next.
        /// </summary>
        public static string LoadNext {
            get {
                return ResourceManager.GetString("LoadNext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load Previous.
        /// </summary>
        public static string LoadPrevious {
            get {
                return ResourceManager.GetString("LoadPrevious", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} {1} Questions are Optional.
        /// </summary>
        public static string LocalOptional {
            get {
                return ResourceManager.GetString("LocalOptional", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local Questions.
        /// </summary>
        public static string LocalQuestions {
            get {
                return ResourceManager.GetString("LocalQuestions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location.
        /// </summary>
        public static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location data is required. Please provide location information..
        /// </summary>
        public static string LocationDataRequired {
            get {
                return ResourceManager.GetString("LocationDataRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location Filter.
        /// </summary>
        public static string LocationFilter {
            get {
                return ResourceManager.GetString("LocationFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location Recorded.
        /// </summary>
        public static string LocationRecorded {
            get {
                return ResourceManager.GetString("LocationRecorded", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Location Required.
        /// </summary>
        public static string LocationRequired {
            get {
                return ResourceManager.GetString("LocationRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locations.
        /// </summary>
        public static string Locations {
            get {
                return ResourceManager.GetString("Locations", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location selected.
        /// </summary>
        public static string LocationSelected {
            get {
                return ResourceManager.GetString("LocationSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location Type.
        /// </summary>
        public static string LocationType {
            get {
                return ResourceManager.GetString("LocationType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lock Account.
        /// </summary>
        public static string LockAccount {
            get {
                return ResourceManager.GetString("LockAccount", resourceCulture);
            }
        }

        public static string LockAccount_Summary {
            get {
                return ResourceManager.GetString("LockAccount_Summary", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Locked Y/N.
        /// </summary>
        public static string LockedYN {
            get {
                return ResourceManager.GetString("LockedYN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log In.
        /// </summary>
        public static string logIn {
            get {
                return ResourceManager.GetString("logIn", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Looks up a localized string similar to Login.
        /// </summary>
        public static string LoginEnglishBtn {
            get {
                return ResourceManager.GetString("LoginEnglishBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login Failed.
        /// </summary>
        public static string LoginFailed {
            get {
                return ResourceManager.GetString("LoginFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your account is not active..
        /// </summary>
        public static string LoginFailedInactive {
            get {
                return ResourceManager.GetString("LoginFailedInactive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your account is locked..
        /// </summary>
        public static string LoginFailedLockedOut {
            get {
                return ResourceManager.GetString("LoginFailedLockedOut", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Looks up a localized string similar to You do not have the rights to use this HIFIS instance..
        /// </summary>
        public static string LoginFailedNoRights {
            get {
                return ResourceManager.GetString("LoginFailedNoRights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The username and/or password are invalid..
        /// </summary>
        public static string LoginFailedUsernamePassword {
            get {
                return ResourceManager.GetString("LoginFailedUsernamePassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login Denied..
        /// </summary>
        public static string LoginFailModal {
            get {
                return ResourceManager.GetString("LoginFailModal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login.
        /// </summary>
        public static string LoginFrenchBtn {
            get {
                return ResourceManager.GetString("LoginFrenchBtn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login Successful..
        /// </summary>
        public static string LoginSuccessModal {
            get {
                return ResourceManager.GetString("LoginSuccessModal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have not been granted access to the Referral&apos;s web based portal. If you need access, please inform your local HIFIS administrator..
        /// </summary>
        public static string LoginUnsucessful {
            get {
                return ResourceManager.GetString("LoginUnsucessful", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log Off.
        /// </summary>
        public static string LogOff {
            get {
                return ResourceManager.GetString("LogOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Log Off User.
        /// </summary>
        public static string LogOffUser {
            get {
                return ResourceManager.GetString("LogOffUser", resourceCulture);
            }
        }

        public static string LogOffUser_Summary {
            get {
                return ResourceManager.GetString("LogOffUser_Summary", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Log Out.
        /// </summary>
        public static string Logout {
            get {
                return ResourceManager.GetString("Logout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Longitude.
        /// </summary>
        public static string Longitude {
            get {
                return ResourceManager.GetString("Longitude", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Looks up a localized string similar to Look-Up Table.
        /// </summary>
        public static string LookUpTable {
            get {
                return ResourceManager.GetString("LookUpTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a user from the list.
        /// </summary>
        public static string lstSelectFromList {
            get {
                return ResourceManager.GetString("lstSelectFromList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to За.
        /// </summary>
        public static string M2 {
            get {
                return ResourceManager.GetString("M2", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Looks up a localized string similar to Mailing List Members.
        /// </summary>
        public static string MailingListMembers {
            get {
                return ResourceManager.GetString("MailingListMembers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mailing List Name.
        /// </summary>
        public static string MailingListName {
            get {
                return ResourceManager.GetString("MailingListName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mailing Lists.
        /// </summary>
        public static string MailingLists {
            get {
                return ResourceManager.GetString("MailingLists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mailing List Members.
        /// </summary>
        public static string MailListMembers {
            get {
                return ResourceManager.GetString("MailListMembers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mailing List Members Filter.
        /// </summary>
        public static string MailListMembersFilter {
            get {
                return ResourceManager.GetString("MailListMembersFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main menu.
        /// </summary>
        public static string MainContent {
            get {
                return ResourceManager.GetString("MainContent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Main Menu.
        /// </summary>
        public static string MainMenu {
            get {
                return ResourceManager.GetString("MainMenu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maintain Cluster.
        /// </summary>
        public static string MaintainCluster {
            get {
                return ResourceManager.GetString("MaintainCluster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maintenance.
        /// </summary>
        public static string Maintenance {
            get {
                return ResourceManager.GetString("Maintenance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maintenance Work.
        /// </summary>
        public static string MaintenanceWork {
            get {
                return ResourceManager.GetString("MaintenanceWork", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Make.
        /// </summary>
        public static string Make {
            get {
                return ResourceManager.GetString("Make", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Males.
        /// </summary>
        public static string Males {
            get {
                return ResourceManager.GetString("Males", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage.
        /// </summary>
        public static string Manage {
            get {
                return ResourceManager.GetString("Manage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Beds.
        /// </summary>
        public static string ManageBeds {
            get {
                return ResourceManager.GetString("ManageBeds", resourceCulture);
            }
        }

        public static string ManageBedsCurrent {
            get {
                return ResourceManager.GetString("ManageBedsCurrent", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Manage Booked-in Clients.
        /// </summary>
        public static string ManageBookedInClients {
            get {
                return ResourceManager.GetString("ManageBookedInClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Case.
        /// </summary>
        public static string ManageCase {
            get {
                return ResourceManager.GetString("ManageCase", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Manage Clients.
        /// </summary>
        public static string ManageClients {
            get {
                return ResourceManager.GetString("ManageClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Contact&apos;s Information.
        /// </summary>
        public static string ManageContactInfo {
            get {
                return ResourceManager.GetString("ManageContactInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Defaults.
        /// </summary>
        public static string ManageDefaults {
            get {
                return ResourceManager.GetString("ManageDefaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Encampment.
        /// </summary>
        public static string ManageEncampment {
            get {
                return ResourceManager.GetString("ManageEncampment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Geographic Region Specific Translations.
        /// </summary>
        public static string ManageGeoRegion {
            get {
                return ResourceManager.GetString("ManageGeoRegion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Goods And Services.
        /// </summary>
        public static string ManageGoodsAndServices {
            get {
                return ResourceManager.GetString("ManageGoodsAndServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Housing Units.
        /// </summary>
        public static string ManageHousingUnits {
            get {
                return ResourceManager.GetString("ManageHousingUnits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage RBCSP.
        /// </summary>
        public static string ManageRBCSP {
            get {
                return ResourceManager.GetString("ManageRBCSP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Registration.
        /// </summary>
        public static string ManageRegistration {
            get {
                return ResourceManager.GetString("ManageRegistration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Room.
        /// </summary>
        public static string ManageRoom {
            get {
                return ResourceManager.GetString("ManageRoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Rooms/Beds.
        /// </summary>
        public static string ManageRoomsBeds {
            get {
                return ResourceManager.GetString("ManageRoomsBeds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manage Subscriptions.
        /// </summary>
        public static string ManageSubscriptions {
            get {
                return ResourceManager.GetString("ManageSubscriptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mandatories.
        /// </summary>
        public static string Mandatories {
            get {
                return ResourceManager.GetString("Mandatories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mandatory.
        /// </summary>
        public static string Mandatory {
            get {
                return ResourceManager.GetString("Mandatory", resourceCulture);
            }
        }

        public static string MandatoryByOrganization {
            get {
                return ResourceManager.GetString("MandatoryByOrganization", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Map View.
        /// </summary>
        public static string MapView {
            get {
                return ResourceManager.GetString("MapView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No maps data found for this unit.
        /// </summary>
        public static string MapViewNotAvailable {
            get {
                return ResourceManager.GetString("MapViewNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Marital Status.
        /// </summary>
        public static string MaritalStatus {
            get {
                return ResourceManager.GetString("MaritalStatus", resourceCulture);
            }
        }

        public static string Mask {
            get {
                return ResourceManager.GetString("Mask", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Maximum Beds Per Period.
        /// </summary>
        public static string MaxBedsPerPeriod {
            get {
                return ResourceManager.GetString("MaxBedsPerPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Amount of Funding per Period.
        /// </summary>
        public static string MaxFundingPerPeriod {
            get {
                return ResourceManager.GetString("MaxFundingPerPeriod", resourceCulture);
            }
        }

        public static string Maximum {
            get {
                return ResourceManager.GetString("Maximum", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Maximum Characters.
        /// </summary>
        public static string MaximumCharacters {
            get {
                return ResourceManager.GetString("MaximumCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Choices.
        /// </summary>
        public static string MaximumChoices {
            get {
                return ResourceManager.GetString("MaximumChoices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum Value.
        /// </summary>
        public static string MaximumValue {
            get {
                return ResourceManager.GetString("MaximumValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum number Of Pills Per Day Limit.
        /// </summary>
        public static string MaxNoOfPillsPerDayLimit {
            get {
                return ResourceManager.GetString("MaxNoOfPillsPerDayLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Pills Per Day.
        /// </summary>
        public static string MaxPillsPerDay {
            get {
                return ResourceManager.GetString("MaxPillsPerDay", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Looks up a localized string similar to Max Rent.
        /// </summary>
        public static string MaxRent {
            get {
                return ResourceManager.GetString("MaxRent", resourceCulture);
            }
        }

        public static string MB {
            get {
                return ResourceManager.GetString("MB", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Medic Alert.
        /// </summary>
        public static string MedicAlert {
            get {
                return ResourceManager.GetString("MedicAlert", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medical Risks.
        /// </summary>
        public static string MedicalRisks {
            get {
                return ResourceManager.GetString("MedicalRisks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medication.
        /// </summary>
        public static string Medication {
            get {
                return ResourceManager.GetString("Medication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medication Dispensed.
        /// </summary>
        public static string MedicationDispensed {
            get {
                return ResourceManager.GetString("MedicationDispensed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medication Dispensing History.
        /// </summary>
        public static string MedicationDispensingHistory {
            get {
                return ResourceManager.GetString("MedicationDispensingHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medication Name.
        /// </summary>
        public static string MedicationName {
            get {
                return ResourceManager.GetString("MedicationName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Medications.
        /// </summary>
        public static string Medications {
            get {
                return ResourceManager.GetString("Medications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mental Health.
        /// </summary>
        public static string MentalHealth {
            get {
                return ResourceManager.GetString("MentalHealth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge.
        /// </summary>
        public static string Merge {
            get {
                return ResourceManager.GetString("Merge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge Client From.
        /// </summary>
        public static string MergeClientFrom {
            get {
                return ResourceManager.GetString("MergeClientFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge Client To.
        /// </summary>
        public static string MergeClientTo {
            get {
                return ResourceManager.GetString("MergeClientTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge Cluster From.
        /// </summary>
        public static string MergeClusterFrom {
            get {
                return ResourceManager.GetString("MergeClusterFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge Cluster To.
        /// </summary>
        public static string MergeClusterTo {
            get {
                return ResourceManager.GetString("MergeClusterTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge Conflicts.
        /// </summary>
        public static string MergeConflicts {
            get {
                return ResourceManager.GetString("MergeConflicts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge From.
        /// </summary>
        public static string MergeFrom {
            get {
                return ResourceManager.GetString("MergeFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to After merging these clients, you can not be undo this operation. In particular: The contact information will be merged. The contact address information will be merged together in so far as entries do not conflict. The selected &quot;Merge to&quot; client menu information will be used where there is a conflict. The secondary &quot;Merge from&quot; client menu fields will only be used to fill in blanks in the primary client menu. Family information: The &quot;Merge to&quot; client family will be retained and the &quot;Merge from&quot; client will be added to the &quot;Merge to&quot; client&apos;s family until you change the family.  .
        /// </summary>
        public static string MergeResultsComment {
            get {
                return ResourceManager.GetString("MergeResultsComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot merge a client to the same client..
        /// </summary>
        public static string MergeSameClientsError {
            get {
                return ResourceManager.GetString("MergeSameClientsError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Merge To.
        /// </summary>
        public static string MergeTo {
            get {
                return ResourceManager.GetString("MergeTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Note: Any nonblank data from List 3 will be discarded.
        /// </summary>
        public static string MergeValuesLost {
            get {
                return ResourceManager.GetString("MergeValuesLost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string message {
            get {
                return ResourceManager.GetString("message", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string MessageBody {
            get {
                return ResourceManager.GetString("MessageBody", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Past 30 Days Messages.
        /// </summary>
        public static string messages30d {
            get {
                return ResourceManager.GetString("messages30d", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Past 6 Months Messages.
        /// </summary>
        public static string messages6m {
            get {
                return ResourceManager.GetString("messages6m", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Metric.
        /// </summary>
        public static string Metric {
            get {
                return ResourceManager.GetString("Metric", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Middle Name.
        /// </summary>
        public static string MiddleName {
            get {
                return ResourceManager.GetString("MiddleName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min/Max.
        /// </summary>
        public static string Min_Max {
            get {
                return ResourceManager.GetString("Min_Max", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Area.
        /// </summary>
        public static string MinArea {
            get {
                return ResourceManager.GetString("MinArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimized.
        /// </summary>
        public static string Minimized {
            get {
                return ResourceManager.GetString("Minimized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum.
        /// </summary>
        public static string Minimum {
            get {
                return ResourceManager.GetString("Minimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Characters.
        /// </summary>
        public static string MinimumCharacters {
            get {
                return ResourceManager.GetString("MinimumCharacters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Choices.
        /// </summary>
        public static string MinimumChoices {
            get {
                return ResourceManager.GetString("MinimumChoices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Value.
        /// </summary>
        public static string MinimumValue {
            get {
                return ResourceManager.GetString("MinimumValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Number Of Bedrooms.
        /// </summary>
        public static string MinNumBedrooms {
            get {
                return ResourceManager.GetString("MinNumBedrooms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Number Of Floors.
        /// </summary>
        public static string MinNumFloors {
            get {
                return ResourceManager.GetString("MinNumFloors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mins.
        /// </summary>
        public static string Mins {
            get {
                return ResourceManager.GetString("Mins", resourceCulture);
            }
        }

        public static string MinSurveyAge {
            get {
                return ResourceManager.GetString("MinSurveyAge", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Minute.
        /// </summary>
        public static string Minute {
            get {
                return ResourceManager.GetString("Minute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minutes.
        /// </summary>
        public static string Minutes {
            get {
                return ResourceManager.GetString("Minutes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minutes To Date.
        /// </summary>
        public static string MinutesToDate {
            get {
                return ResourceManager.GetString("MinutesToDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile.
        /// </summary>
        public static string Mobile {
            get {
                return ResourceManager.GetString("Mobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile.
        /// </summary>
        public static string MobilePhone {
            get {
                return ResourceManager.GetString("MobilePhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mobile Y/N.
        /// </summary>
        public static string MobileYN {
            get {
                return ResourceManager.GetString("MobileYN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Model.
        /// </summary>
        public static string Model {
            get {
                return ResourceManager.GetString("Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module Name.
        /// </summary>
        public static string ModuleName {
            get {
                return ResourceManager.GetString("ModuleName", resourceCulture);
            }
        }

        public static string Modules {
            get {
                return ResourceManager.GetString("Modules", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Module Type.
        /// </summary>
        public static string ModuleType {
            get {
                return ResourceManager.GetString("ModuleType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Module Used In.
        /// </summary>
        public static string ModuleUsedIn {
            get {
                return ResourceManager.GetString("ModuleUsedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Month.
        /// </summary>
        public static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monthly.
        /// </summary>
        public static string Monthly {
            get {
                return ResourceManager.GetString("Monthly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monthly Amount.
        /// </summary>
        public static string MonthlyAmount {
            get {
                return ResourceManager.GetString("MonthlyAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monthly Expense.
        /// </summary>
        public static string MonthlyExpense {
            get {
                return ResourceManager.GetString("MonthlyExpense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monthly Total.
        /// </summary>
        public static string MonthlyTotal {
            get {
                return ResourceManager.GetString("MonthlyTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Monthly Wage.
        /// </summary>
        public static string Monthlywage {
            get {
                return ResourceManager.GetString("Monthlywage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Months.
        /// </summary>
        public static string MonthMonths {
            get {
                return ResourceManager.GetString("MonthMonths", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Months Elapsed.
        /// </summary>
        public static string MonthsElapsed {
            get {
                return ResourceManager.GetString("MonthsElapsed", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Looks up a localized string similar to Months Till Follow Up.
        /// </summary>
        public static string MonthsTillFollowUp {
            get {
                return ResourceManager.GetString("MonthsTillFollowUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Months Till Next Follow Up.
        /// </summary>
        public static string MonthsTillNextFollowUp {
            get {
                return ResourceManager.GetString("MonthsTillNextFollowUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Morning.
        /// </summary>
        public static string Morning {
            get {
                return ResourceManager.GetString("Morning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Morning Letter.
        /// </summary>
        public static string MorningLetter {
            get {
                return ResourceManager.GetString("MorningLetter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Client.
        /// </summary>
        public static string MoveClient {
            get {
                return ResourceManager.GetString("MoveClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Moved into Housing.
        /// </summary>
        public static string MovedIntoHousing {
            get {
                return ResourceManager.GetString("MovedIntoHousing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Moved into housing on {0}.
        /// </summary>
        public static string MovedIntoHousingOn {
            get {
                return ResourceManager.GetString("MovedIntoHousingOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move In.
        /// </summary>
        public static string MoveIn {
            get {
                return ResourceManager.GetString("MoveIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move-In date is during an existing History record which shares the same Housing Unit..
        /// </summary>
        public static string MoveInDuringHistoryMsg {
            get {
                return ResourceManager.GetString("MoveInDuringHistoryMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move In date has no more valid periods to be used.
        /// </summary>
        public static string MoveInHousingHistoryConflict {
            get {
                return ResourceManager.GetString("MoveInHousingHistoryConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The MoveInDate must be greater than {0}.
        /// </summary>
        public static string MoveInNotGreater {
            get {
                return ResourceManager.GetString("MoveInNotGreater", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move Out.
        /// </summary>
        public static string MoveOut {
            get {
                return ResourceManager.GetString("MoveOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move To Another Family.
        /// </summary>
        public static string MoveToOtherFamily {
            get {
                return ResourceManager.GetString("MoveToOtherFamily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aboriginal Status is required.
        /// </summary>
        public static string msgAboriginalStatus {
            get {
                return ResourceManager.GetString("msgAboriginalStatus", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Looks up a localized string similar to Account Request Accepted.
        /// </summary>
        public static string msgAccountRequestAccepted {
            get {
                return ResourceManager.GetString("msgAccountRequestAccepted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There has been an error submitting the account request..
        /// </summary>
        public static string msgAccountRequestFailed {
            get {
                return ResourceManager.GetString("msgAccountRequestFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account Request Rejected.
        /// </summary>
        public static string msgAccountRequestRejected {
            get {
                return ResourceManager.GetString("msgAccountRequestRejected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account Request Submitted.
        /// </summary>
        public static string msgAccountRequestSubitted {
            get {
                return ResourceManager.GetString("msgAccountRequestSubitted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The active family head has been identified..
        /// </summary>
        public static string msgActiveFamilyHead {
            get {
                return ResourceManager.GetString("msgActiveFamilyHead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An email was not sent with this export because an email address was not configured in the System Settings for the Auto Email recipient..
        /// </summary>
        public static string msgAdminEmailAutoExport {
            get {
                return ResourceManager.GetString("msgAdminEmailAutoExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please do not leave any gaps in the Ages Division. Gap between:  And .
        /// </summary>
        public static string msgAgeGroup {
            get {
                return ResourceManager.GetString("msgAgeGroup", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to {0} must be between {1} and {2}.
        /// </summary>
        public static string msgAgeNotValid {
            get {
                return ResourceManager.GetString("msgAgeNotValid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If particular alias is present in the system alias 1 is mandatory..
        /// </summary>
        public static string msgAka1Mandatory {
            get {
                return ResourceManager.GetString("msgAka1Mandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If particular alias is present in the system alias 2 is mandatory..
        /// </summary>
        public static string msgAka2Mandatory {
            get {
                return ResourceManager.GetString("msgAka2Mandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amount is required..
        /// </summary>
        public static string msgAmountRequired {
            get {
                return ResourceManager.GetString("msgAmountRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asset type needs to be selected..
        /// </summary>
        public static string msgAssetTypeIDRequired {
            get {
                return ResourceManager.GetString("msgAssetTypeIDRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least 1 adult or child is required..
        /// </summary>
        public static string msgAtLeast1AdultChild {
            get {
                return ResourceManager.GetString("msgAtLeast1AdultChild", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Both amount and frequency are required..
        /// </summary>
        public static string msgBothValuesRequired {
            get {
                return ResourceManager.GetString("msgBothValuesRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Closed on.
        /// </summary>
        public static string msgBulletinClosed {
            get {
                return ResourceManager.GetString("msgBulletinClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected announcement will be deleted..
        /// </summary>
        public static string msgBulletinDeleted {
            get {
                return ResourceManager.GetString("msgBulletinDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot add contact..
        /// </summary>
        public static string msgCannotAddContact {
            get {
                return ResourceManager.GetString("msgCannotAddContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A Head of Family cannot accompany another Head of Family..
        /// </summary>
        public static string msgCannotChangeClientIsFamilyHead {
            get {
                return ResourceManager.GetString("msgCannotChangeClientIsFamilyHead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot complete transaction since there is no current Housing History record..
        /// </summary>
        public static string msgCannotCompleteTransaction {
            get {
                return ResourceManager.GetString("msgCannotCompleteTransaction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cannot delete new record..
        /// </summary>
        public static string msgCannotDeleteNewRecord {
            get {
                return ResourceManager.GetString("msgCannotDeleteNewRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This client cannot be removed since he/she is marked as the current family head..
        /// </summary>
        public static string msgCannotRemoveCurrentFamilyHead {
            get {
                return ResourceManager.GetString("msgCannotRemoveCurrentFamilyHead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The additional contact information for this client is empty..
        /// </summary>
        public static string msgClientAdditionalContactInfo {
            get {
                return ResourceManager.GetString("msgClientAdditionalContactInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This client does not have any additional contact information..
        /// </summary>
        public static string msgClientDefaultPictureDescription {
            get {
                return ResourceManager.GetString("msgClientDefaultPictureDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no housing history for this client.
        /// </summary>
        public static string msgClientHousingNoHistory {
            get {
                return ResourceManager.GetString("msgClientHousingNoHistory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The client is identified as a Head of Family of another family..
        /// </summary>
        public static string msgClientIsHeadOfOtherFamily {
            get {
                return ResourceManager.GetString("msgClientIsHeadOfOtherFamily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The client is identified as the Head of Family of another family. If the member key is left empty, he/she will be excluded from the current family..
        /// </summary>
        public static string msgClientIsHeadOfOtherFamilyLeaving {
            get {
                return ResourceManager.GetString("msgClientIsHeadOfOtherFamilyLeaving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The client is identified as a part of another family..
        /// </summary>
        public static string msgClientIsMemberOfOtherFamily {
            get {
                return ResourceManager.GetString("msgClientIsMemberOfOtherFamily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You understand this language.
        /// </summary>
        public static string msgClientLanguageUnderstand {
            get {
                return ResourceManager.GetString("msgClientLanguageUnderstand", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The maximum number clients has been reached. Adding this client to family is not permitted..
        /// </summary>
        public static string msgClientMaxReached {
            get {
                return ResourceManager.GetString("msgClientMaxReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client selection required..
        /// </summary>
        public static string msgClientSelection {
            get {
                return ResourceManager.GetString("msgClientSelection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one client is required..
        /// </summary>
        public static string msgClientSelectionRequired {
            get {
                return ResourceManager.GetString("msgClientSelectionRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client state required..
        /// </summary>
        public static string msgClientStateType {
            get {
                return ResourceManager.GetString("msgClientStateType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to The client vehicle has been deleted..
        /// </summary>
        public static string msgClientVehicleDeleted {
            get {
                return ResourceManager.GetString("msgClientVehicleDeleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment is required..
        /// </summary>
        public static string msgCommentRequired {
            get {
                return ResourceManager.GetString("msgCommentRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Another user has modified this record since it was loaded. Please click Save again to save your changes..
        /// </summary>
        public static string msgConcurencyConflict {
            get {
                return ResourceManager.GetString("msgConcurencyConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Country is required..
        /// </summary>
        public static string msgCountryRequired {
            get {
                return ResourceManager.GetString("msgCountryRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crystal Reports is not found on the HIFIS server. Please contact support..
        /// </summary>
        public static string msgCrystalReportsInstallError {
            get {
                return ResourceManager.GetString("msgCrystalReportsInstallError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This client is currently identified as the family head of this housing history. Please set a new family head or remove this participant prior to removing him/her..
        /// </summary>
        public static string msgCurrentClientIsFamilyHead {
            get {
                return ResourceManager.GetString("msgCurrentClientIsFamilyHead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Another user has modified this record since it was loaded. Please click Save or Refresh to update this page..
        /// </summary>
        public static string msgDataIntegrityIsViolated {
            get {
                return ResourceManager.GetString("msgDataIntegrityIsViolated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The {0} cannot be in the future..
        /// </summary>
        public static string msgDateNotInFuture {
            get {
                return ResourceManager.GetString("msgDateNotInFuture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The {0} cannot be in the past..
        /// </summary>
        public static string msgDateNotInPast {
            get {
                return ResourceManager.GetString("msgDateNotInPast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The {0} is required..
        /// </summary>
        public static string msgDesiredOutcomeRequired {
            get {
                return ResourceManager.GetString("msgDesiredOutcomeRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date of Birth cannot be prior to 1920..
        /// </summary>
        public static string msgDOBLimitingYear {
            get {
                return ResourceManager.GetString("msgDOBLimitingYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selected document will be deleted..
        /// </summary>
        public static string msgDocumentDeleted {
            get {
                return ResourceManager.GetString("msgDocumentDeleted", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Looks up a localized string similar to This is a duplicate contact..
        /// </summary>
        public static string msgDuplicateContact {
            get {
                return ResourceManager.GetString("msgDuplicateContact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is required..
        /// </summary>
        public static string msgEndDate {
            get {
                return ResourceManager.GetString("msgEndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The End Date must be after {0}.
        /// </summary>
        public static string msgEndDateBigger {
            get {
                return ResourceManager.GetString("msgEndDateBigger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You cannot specify an Anonymous Attendee Count if there are named attendees in the meeting..
        /// </summary>
        public static string msgErrorAnonAttendeeCount {
            get {
                return ResourceManager.GetString("msgErrorAnonAttendeeCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The password and confirm password values are not the same. Please ensure both the password and confirm password fields match..
        /// </summary>
        public static string msgErrorComparePassword {
            get {
                return ResourceManager.GetString("msgErrorComparePassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The entered postal code is not valid..
        /// </summary>
        public static string msgErrorInvalidPostalCode {
            get {
                return ResourceManager.GetString("msgErrorInvalidPostalCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The new password must be between 8 and 40 characters long..
        /// </summary>
        public static string msgErrorPasswordLength {
            get {
                return ResourceManager.GetString("msgErrorPasswordLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while create subscriptions..
        /// </summary>
        public static string msgErrorWhenCreatingLookupSubscriptions {
            get {
                return ResourceManager.GetString("msgErrorWhenCreatingLookupSubscriptions", resourceCulture);
            }
        }
        

        /// <summary>
        ///   Looks up a localized string similar to Expense type needs to be selected..
        /// </summary>
        public static string msgExpenseTypeRequired {
            get {
                return ResourceManager.GetString("msgExpenseTypeRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export is not yet complete..
        /// </summary>
        public static string msgExportNotReady {
            get {
                return ResourceManager.GetString("msgExportNotReady", resourceCulture);
            }
        }
    }
}
