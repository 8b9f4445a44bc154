namespace HIFIS.ENUMS.Labels {
    public partial class Labels {
        
        public static string DispensedAdjustment {
            get {
                return ResourceManager.GetString("DispensedAdjustment", resourceCulture);
            }
        }
        
        public static string DispensedDoneBy {
            get {
                return ResourceManager.GetString("DispensedDoneBy", resourceCulture);
            }
        }
        
        public static string DispensedToday {
            get {
                return ResourceManager.GetString("DispensedToday", resourceCulture);
            }
        }
        
        public static string DispenseType {
            get {
                return ResourceManager.GetString("DispenseType", resourceCulture);
            }
        }
        
        public static string Dispensing {
            get {
                return ResourceManager.GetString("Dispensing", resourceCulture);
            }
        }
        
        public static string DispensingDate {
            get {
                return ResourceManager.GetString("DispensingDate", resourceCulture);
            }
        }
        
        public static string DispensingHistory {
            get {
                return ResourceManager.GetString("DispensingHistory", resourceCulture);
            }
        }
        
        public static string DispensingType {
            get {
                return ResourceManager.GetString("DispensingType", resourceCulture);
            }
        }
        
        public static string Display {
            get {
                return ResourceManager.GetString("Display", resourceCulture);
            }
        }
        
        public static string DisplayClientStateHistory {
            get {
                return ResourceManager.GetString("DisplayClientStateHistory", resourceCulture);
            }
        }
        
        public static string DisplayEncampment {
            get {
                return ResourceManager.GetString("DisplayEncampment", resourceCulture);
            }
        }
        
        public static string DisplayFamily {
            get {
                return ResourceManager.GetString("DisplayFamily", resourceCulture);
            }
        }
        
        public static string DisplayOrPrint {
            get {
                return ResourceManager.GetString("DisplayOrPrint", resourceCulture);
            }
        }
        
        public static string DisplayVitalsHistory {
            get {
                return ResourceManager.GetString("DisplayVitalsHistory", resourceCulture);
            }
        }
        
        public static string DisposalMethod {
            get {
                return ResourceManager.GetString("DisposalMethod", resourceCulture);
            }
        }
        
        public static string DispositionType {
            get {
                return ResourceManager.GetString("DispositionType", resourceCulture);
            }
        }
        
        public static string DistanceAway {
            get {
                return ResourceManager.GetString("DistanceAway", resourceCulture);
            }
        }
        
        public static string DistinguishingFeature {
            get {
                return ResourceManager.GetString("DistinguishingFeature", resourceCulture);
            }
        }
        
        public static string DistinguishingFeatures {
            get {
                return ResourceManager.GetString("DistinguishingFeatures", resourceCulture);
            }
        }
        
        public static string DistinguishingFeatureTypeID {
            get {
                return ResourceManager.GetString("DistinguishingFeatureTypeID", resourceCulture);
            }
        }
        
        public static string DiversionClxMsg {
            get {
                return ResourceManager.GetString("DiversionClxMsg", resourceCulture);
            }
        }
        
        public static string DiversionDateTime {
            get {
                return ResourceManager.GetString("DiversionDateTime", resourceCulture);
            }
        }
        
        public static string DiversionEnd {
            get {
                return ResourceManager.GetString("DiversionEnd", resourceCulture);
            }
        }
        
        public static string DiversionEndMsg {
            get {
                return ResourceManager.GetString("DiversionEndMsg", resourceCulture);
            }
        }
        
        public static string DiversionExpectedDestination {
            get {
                return ResourceManager.GetString("DiversionExpectedDestination", resourceCulture);
            }
        }
        
        public static string DiversionFollowUpDays {
            get {
                return ResourceManager.GetString("DiversionFollowUpDays", resourceCulture);
            }
        }
        
        public static string DiversionNewInfoPanel {
            get {
                return ResourceManager.GetString("DiversionNewInfoPanel", resourceCulture);
            }
        }
        
        public static string DiversionNextSteps {
            get {
                return ResourceManager.GetString("DiversionNextSteps", resourceCulture);
            }
        }
        
        public static string DiversionStatusType {
            get {
                return ResourceManager.GetString("DiversionStatusType", resourceCulture);
            }
        }
        
        public static string DiversionStory {
            get {
                return ResourceManager.GetString("DiversionStory", resourceCulture);
            }
        }
        
        public static string DiversionWorkFlow {
            get {
                return ResourceManager.GetString("DiversionWorkFlow", resourceCulture);
            }
        }
        
        public static string DiversionWorkflowSteps {
            get {
                return ResourceManager.GetString("DiversionWorkflowSteps", resourceCulture);
            }
        }
        
        public static string DOB {
            get {
                return ResourceManager.GetString("DOB", resourceCulture);
            }
        }
        
        public static string DOB_abb {
            get {
                return ResourceManager.GetString("DOB_abb", resourceCulture);
            }
        }
        
        public static string DOBDateFirmYN {
            get {
                return ResourceManager.GetString("DOBDateFirmYN", resourceCulture);
            }
        }
        
        public static string DocumentDescription {
            get {
                return ResourceManager.GetString("DocumentDescription", resourceCulture);
            }
        }
        
        public static string DocumentName {
            get {
                return ResourceManager.GetString("DocumentName", resourceCulture);
            }
        }
        
        public static string DocumentNumber {
            get {
                return ResourceManager.GetString("DocumentNumber", resourceCulture);
            }
        }
        
        public static string Documents {
            get {
                return ResourceManager.GetString("Documents", resourceCulture);
            }
        }
        
        public static string DocumentType {
            get {
                return ResourceManager.GetString("DocumentType", resourceCulture);
            }
        }
        
        public static string DOD {
            get {
                return ResourceManager.GetString("DOD", resourceCulture);
            }
        }
        
        public static string DODApproxYN {
            get {
                return ResourceManager.GetString("DODApproxYN", resourceCulture);
            }
        }
        
        public static string DoNotHaveTheRight {
            get {
                return ResourceManager.GetString("DoNotHaveTheRight", resourceCulture);
            }
        }
        
        public static string DontShowThisAgain {
            get {
                return ResourceManager.GetString("DontShowThisAgain", resourceCulture);
            }
        }
        
        public static string Dosage {
            get {
                return ResourceManager.GetString("Dosage", resourceCulture);
            }
        }
        
        public static string Down {
            get {
                return ResourceManager.GetString("Down", resourceCulture);
            }
        }
        
        public static string Download {
            get {
                return ResourceManager.GetString("Download", resourceCulture);
            }
        }
        
        public static string DownloadBlankDPA {
            get {
                return ResourceManager.GetString("DownloadBlankDPA", resourceCulture);
            }
        }
        
        public static string DownloadCounterSignedDPA {
            get {
                return ResourceManager.GetString("DownloadCounterSignedDPA", resourceCulture);
            }
        }
        
        public static string DPAContact {
            get {
                return ResourceManager.GetString("DPAContact", resourceCulture);
            }
        }
        
        public static string DPAContactEmail {
            get {
                return ResourceManager.GetString("DPAContactEmail", resourceCulture);
            }
        }
        
        public static string DPACounterSigned {
            get {
                return ResourceManager.GetString("DPACounterSigned", resourceCulture);
            }
        }
        
        public static string DPACounterSignedText {
            get {
                return ResourceManager.GetString("DPACounterSignedText", resourceCulture);
            }
        }
        
        public static string DPACounterSignedText2 {
            get {
                return ResourceManager.GetString("DPACounterSignedText2", resourceCulture);
            }
        }
        
        public static string DPAReceived {
            get {
                return ResourceManager.GetString("DPAReceived", resourceCulture);
            }
        }
        
        public static string DPAReceivedText {
            get {
                return ResourceManager.GetString("DPAReceivedText", resourceCulture);
            }
        }
        
        public static string DPARequired {
            get {
                return ResourceManager.GetString("DPARequired", resourceCulture);
            }
        }
        
        public static string DPARequiredText {
            get {
                return ResourceManager.GetString("DPARequiredText", resourceCulture);
            }
        }
        
        public static string DPARequiredText1 {
            get {
                return ResourceManager.GetString("DPARequiredText1", resourceCulture);
            }
        }
        
        public static string DPARequiredText2 {
            get {
                return ResourceManager.GetString("DPARequiredText2", resourceCulture);
            }
        }
        
        public static string DPARequiredText3 {
            get {
                return ResourceManager.GetString("DPARequiredText3", resourceCulture);
            }
        }
        
        public static string DPAVerified {
            get {
                return ResourceManager.GetString("DPAVerified", resourceCulture);
            }
        }
        
        public static string DPAVerifiedText {
            get {
                return ResourceManager.GetString("DPAVerifiedText", resourceCulture);
            }
        }
        
        public static string DropdownMultiple {
            get {
                return ResourceManager.GetString("DropdownMultiple", resourceCulture);
            }
        }
        
        public static string DropDowns {
            get {
                return ResourceManager.GetString("DropDowns", resourceCulture);
            }
        }
        
        public static string DropdownSingle {
            get {
                return ResourceManager.GetString("DropdownSingle", resourceCulture);
            }
        }
        
        public static string DropdownValue {
            get {
                return ResourceManager.GetString("DropdownValue", resourceCulture);
            }
        }
        
        public static string DropdownValueF {
            get {
                return ResourceManager.GetString("DropdownValueF", resourceCulture);
            }
        }
        
        public static string DropdownValues {
            get {
                return ResourceManager.GetString("DropdownValues", resourceCulture);
            }
        }
        
        public static string DuplicateEmail {
            get {
                return ResourceManager.GetString("DuplicateEmail", resourceCulture);
            }
        }
        
        public static string DuplicateEntry {
            get {
                return ResourceManager.GetString("DuplicateEntry", resourceCulture);
            }
        }
        
        public static string DuplicateSPName {
            get {
                return ResourceManager.GetString("DuplicateSPName", resourceCulture);
            }
        }
        
        public static string DuplicateUserName {
            get {
                return ResourceManager.GetString("DuplicateUserName", resourceCulture);
            }
        }
        
        public static string Duration {
            get {
                return ResourceManager.GetString("Duration", resourceCulture);
            }
        }
        
        public static string DurationHours {
            get {
                return ResourceManager.GetString("DurationHours", resourceCulture);
            }
        }
        
        public static string DurationMinutes {
            get {
                return ResourceManager.GetString("DurationMinutes", resourceCulture);
            }
        }
        
        public static string DynamicLoading {
            get {
                return ResourceManager.GetString("DynamicLoading", resourceCulture);
            }
        }
        
        public static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        public static string Editable {
            get {
                return ResourceManager.GetString("Editable", resourceCulture);
            }
        }
        
        public static string EditAddress {
            get {
                return ResourceManager.GetString("EditAddress", resourceCulture);
            }
        }
        
        public static string EditAnonymousDiversion {
            get {
                return ResourceManager.GetString("EditAnonymousDiversion", resourceCulture);
            }
        }
        
        public static string EditBed {
            get {
                return ResourceManager.GetString("EditBed", resourceCulture);
            }
        }
        
        public static string EditBulletin {
            get {
                return ResourceManager.GetString("EditBulletin", resourceCulture);
            }
        }
        
        public static string EditCaseManagement {
            get {
                return ResourceManager.GetString("EditCaseManagement", resourceCulture);
            }
        }
        
        public static string EditChore {
            get {
                return ResourceManager.GetString("EditChore", resourceCulture);
            }
        }
        
        public static string EditCluster {
            get {
                return ResourceManager.GetString("EditCluster", resourceCulture);
            }
        }
        
        public static string EditContact {
            get {
                return ResourceManager.GetString("EditContact", resourceCulture);
            }
        }
        
        public static string EditCustomTable {
            get {
                return ResourceManager.GetString("EditCustomTable", resourceCulture);
            }
        }
        
        public static string EditCustomTableField {
            get {
                return ResourceManager.GetString("EditCustomTableField", resourceCulture);
            }
        }
        
        public static string EditCustomTableFieldDropDown {
            get {
                return ResourceManager.GetString("EditCustomTableFieldDropDown", resourceCulture);
            }
        }
        
        public static string EditCustomTableFields {
            get {
                return ResourceManager.GetString("EditCustomTableFields", resourceCulture);
            }
        }
        
        public static string EditDefaults {
            get {
                return ResourceManager.GetString("EditDefaults", resourceCulture);
            }
        }
        
        public static string EditDiversion {
            get {
                return ResourceManager.GetString("EditDiversion", resourceCulture);
            }
        }
        
        public static string EditDropdown {
            get {
                return ResourceManager.GetString("EditDropdown", resourceCulture);
            }
        }
        
        public static string EditEducation {
            get {
                return ResourceManager.GetString("EditEducation", resourceCulture);
            }
        }
        
        public static string EditEncampment {
            get {
                return ResourceManager.GetString("EditEncampment", resourceCulture);
            }
        }
        
        public static string EditFixedCosts {
            get {
                return ResourceManager.GetString("EditFixedCosts", resourceCulture);
            }
        }
        
        public static string EditGood {
            get {
                return ResourceManager.GetString("EditGood", resourceCulture);
            }
        }
        
        public static string EditGoodsServicesDetails {
            get {
                return ResourceManager.GetString("EditGoodsServicesDetails", resourceCulture);
            }
        }
        
        public static string EditHousingRetention {
            get {
                return ResourceManager.GetString("EditHousingRetention", resourceCulture);
            }
        }
        
        public static string EditInstance {
            get {
                return ResourceManager.GetString("EditInstance", resourceCulture);
            }
        }
        
        public static string EditLayout {
            get {
                return ResourceManager.GetString("EditLayout", resourceCulture);
            }
        }
        
        public static string EditLookupTableOrder {
            get {
                return ResourceManager.GetString("EditLookupTableOrder", resourceCulture);
            }
        }
        
        public static string EditLookupTableValues {
            get {
                return ResourceManager.GetString("EditLookupTableValues", resourceCulture);
            }
        }
        
        public static string EditNewWindow {
            get {
                return ResourceManager.GetString("EditNewWindow", resourceCulture);
            }
        }
        
        public static string EditPayment {
            get {
                return ResourceManager.GetString("EditPayment", resourceCulture);
            }
        }
        
        public static string EditPitDropdown {
            get {
                return ResourceManager.GetString("EditPitDropdown", resourceCulture);
            }
        }
        
        public static string EditPitQuestion {
            get {
                return ResourceManager.GetString("EditPitQuestion", resourceCulture);
            }
        }
        
        public static string EditPitQuestionnaire {
            get {
                return ResourceManager.GetString("EditPitQuestionnaire", resourceCulture);
            }
        }
        
        public static string EditPitShift {
            get {
                return ResourceManager.GetString("EditPitShift", resourceCulture);
            }
        }
        
        public static string EditPitSurvey {
            get {
                return ResourceManager.GetString("EditPitSurvey", resourceCulture);
            }
        }
        
        public static string EditPitTemplate {
            get {
                return ResourceManager.GetString("EditPitTemplate", resourceCulture);
            }
        }
        
        public static string EditPlacementDetails {
            get {
                return ResourceManager.GetString("EditPlacementDetails", resourceCulture);
            }
        }
        
        public static string EditProfilePicture {
            get {
                return ResourceManager.GetString("EditProfilePicture", resourceCulture);
            }
        }
        
        public static string EditQuestion {
            get {
                return ResourceManager.GetString("EditQuestion", resourceCulture);
            }
        }
        
        public static string EditQuestionnaire {
            get {
                return ResourceManager.GetString("EditQuestionnaire", resourceCulture);
            }
        }
        
        public static string EditRecordsFor {
            get {
                return ResourceManager.GetString("EditRecordsFor", resourceCulture);
            }
        }
        
        public static string EditRetentionDetails {
            get {
                return ResourceManager.GetString("EditRetentionDetails", resourceCulture);
            }
        }
        
        public static string EditRoom {
            get {
                return ResourceManager.GetString("EditRoom", resourceCulture);
            }
        }
        
        public static string EditService {
            get {
                return ResourceManager.GetString("EditService", resourceCulture);
            }
        }
        
        public static string EditServiceProviders {
            get {
                return ResourceManager.GetString("EditServiceProviders", resourceCulture);
            }
        }
        
        public static string EditSubsidy {
            get {
                return ResourceManager.GetString("EditSubsidy", resourceCulture);
            }
        }
        
        public static string EditUnit {
            get {
                return ResourceManager.GetString("EditUnit", resourceCulture);
            }
        }
        
        public static string EducationalFacility {
            get {
                return ResourceManager.GetString("EducationalFacility", resourceCulture);
            }
        }
        
        public static string EducationLevel {
            get {
                return ResourceManager.GetString("EducationLevel", resourceCulture);
            }
        }
        
        public static string EffectiveDate {
            get {
                return ResourceManager.GetString("EffectiveDate", resourceCulture);
            }
        }
        
        public static string Either {
            get {
                return ResourceManager.GetString("Either", resourceCulture);
            }
        }
        
        public static string Element {
            get {
                return ResourceManager.GetString("Element", resourceCulture);
            }
        }
        
        public static string Email {
            get {
                return ResourceManager.GetString("Email", resourceCulture);
            }
        }
        
        public static string EmailAddressAdresseCourriel {
            get {
                return ResourceManager.GetString("EmailAddressAdresseCourriel", resourceCulture);
            }
        }
        
        public static string EmailHi {
            get {
                return ResourceManager.GetString("EmailHi", resourceCulture);
            }
        }
        
        public static string EmailHIFISSupportDesk {
            get {
                return ResourceManager.GetString("EmailHIFISSupportDesk", resourceCulture);
            }
        }
        
        public static string EmailNotProvidedMsg {
            get {
                return ResourceManager.GetString("EmailNotProvidedMsg", resourceCulture);
            }
        }
        
        public static string EmailResetLink {
            get {
                return ResourceManager.GetString("EmailResetLink", resourceCulture);
            }
        }
        
        public static string EmailResetPassword {
            get {
                return ResourceManager.GetString("EmailResetPassword", resourceCulture);
            }
        }
        
        public static string EmergencyBeds {
            get {
                return ResourceManager.GetString("EmergencyBeds", resourceCulture);
            }
        }
        
        public static string EmergencyContactName {
            get {
                return ResourceManager.GetString("EmergencyContactName", resourceCulture);
            }
        }
        
        public static string EmergencyServiceTypes {
            get {
                return ResourceManager.GetString("EmergencyServiceTypes", resourceCulture);
            }
        }
        
        public static string Employer {
            get {
                return ResourceManager.GetString("Employer", resourceCulture);
            }
        }
        
        public static string EmployerName {
            get {
                return ResourceManager.GetString("EmployerName", resourceCulture);
            }
        }
        
        public static string EmployerType {
            get {
                return ResourceManager.GetString("EmployerType", resourceCulture);
            }
        }
        
        public static string EmploymentType {
            get {
                return ResourceManager.GetString("EmploymentType", resourceCulture);
            }
        }
        
        public static string EmptyDateTime_DoubleDash {
            get {
                return ResourceManager.GetString("EmptyDateTime_DoubleDash", resourceCulture);
            }
        }
        
        public static string EmptyList {
            get {
                return ResourceManager.GetString("EmptyList", resourceCulture);
            }
        }
        
        public static string EnableAttestation {
            get {
                return ResourceManager.GetString("EnableAttestation", resourceCulture);
            }
        }
        
        public static string EnableAutoSave {
            get {
                return ResourceManager.GetString("EnableAutoSave", resourceCulture);
            }
        }
        
        public static string EnableOther {
            get {
                return ResourceManager.GetString("EnableOther", resourceCulture);
            }
        }
        
        public static string EnableSecurityTokenNotBool {
            get {
                return ResourceManager.GetString("EnableSecurityTokenNotBool", resourceCulture);
            }
        }
        
        public static string EnableSharing {
            get {
                return ResourceManager.GetString("EnableSharing", resourceCulture);
            }
        }
        
        public static string EncampmentLocation {
            get {
                return ResourceManager.GetString("EncampmentLocation", resourceCulture);
            }
        }
        
        public static string EncampmentLocationType {
            get {
                return ResourceManager.GetString("EncampmentLocationType", resourceCulture);
            }
        }
        
        public static string EncampmentLocationTypes {
            get {
                return ResourceManager.GetString("EncampmentLocationTypes", resourceCulture);
            }
        }
        
        public static string EncampmentName {
            get {
                return ResourceManager.GetString("EncampmentName", resourceCulture);
            }
        }
        
        public static string Encampments {
            get {
                return ResourceManager.GetString("Encampments", resourceCulture);
            }
        }
        
        public static string EndDate {
            get {
                return ResourceManager.GetString("EndDate", resourceCulture);
            }
        }
        
        public static string EndDateConflictErrorMsg {
            get {
                return ResourceManager.GetString("EndDateConflictErrorMsg", resourceCulture);
            }
        }
        
        public static string EndDateError {
            get {
                return ResourceManager.GetString("EndDateError", resourceCulture);
            }
        }
        
        public static string EndHousingPlacement {
            get {
                return ResourceManager.GetString("EndHousingPlacement", resourceCulture);
            }
        }
        
        public static string EndofSurvey {
            get {
                return ResourceManager.GetString("EndofSurvey", resourceCulture);
            }
        }
        
        public static string EndofSurveyMessage {
            get {
                return ResourceManager.GetString("EndofSurveyMessage", resourceCulture);
            }
        }
        
        public static string EndPlacementConfirmation {
            get {
                return ResourceManager.GetString("EndPlacementConfirmation", resourceCulture);
            }
        }
        
        public static string EndPlacementConfirmationTitle {
            get {
                return ResourceManager.GetString("EndPlacementConfirmationTitle", resourceCulture);
            }
        }
        
        public static string EndSurvey {
            get {
                return ResourceManager.GetString("EndSurvey", resourceCulture);
            }
        }
        
        public static string EndTime {
            get {
                return ResourceManager.GetString("EndTime", resourceCulture);
            }
        }
        
        public static string EnforceConsent {
            get {
                return ResourceManager.GetString("EnforceConsent", resourceCulture);
            }
        }
        
        public static string EnFr_LogIn {
            get {
                return ResourceManager.GetString("EnFr_LogIn", resourceCulture);
            }
        }
        
        public static string English {
            get {
                return ResourceManager.GetString("English", resourceCulture);
            }
        }
        
        public static string Enlarge {
            get {
                return ResourceManager.GetString("Enlarge", resourceCulture);
            }
        }
        
        public static string EpisodeWithIn30Days {
            get {
                return ResourceManager.GetString("EpisodeWithIn30Days", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string Error401Text {
            get {
                return ResourceManager.GetString("Error401Text", resourceCulture);
            }
        }
        
        public static string Error401Title {
            get {
                return ResourceManager.GetString("Error401Title", resourceCulture);
            }
        }
        
        public static string Error403Text {
            get {
                return ResourceManager.GetString("Error403Text", resourceCulture);
            }
        }
        
        public static string Error403Title {
            get {
                return ResourceManager.GetString("Error403Title", resourceCulture);
            }
        }
        
        public static string Error404Text {
            get {
                return ResourceManager.GetString("Error404Text", resourceCulture);
            }
        }
        
        public static string Error404Title {
            get {
                return ResourceManager.GetString("Error404Title", resourceCulture);
            }
        }
        
        public static string Error429Message {
            get {
                return ResourceManager.GetString("Error429Message", resourceCulture);
            }
        }
        
        public static string Error429Title {
            get {
                return ResourceManager.GetString("Error429Title", resourceCulture);
            }
        }
        
        public static string Error500Text {
            get {
                return ResourceManager.GetString("Error500Text", resourceCulture);
            }
        }
        
        public static string Error500Title {
            get {
                return ResourceManager.GetString("Error500Title", resourceCulture);
            }
        }
        
        public static string ErrorLoggedInELMAH {
            get {
                return ResourceManager.GetString("ErrorLoggedInELMAH", resourceCulture);
            }
        }
        
        public static string ErrorMailIntro {
            get {
                return ResourceManager.GetString("ErrorMailIntro", resourceCulture);
            }
        }
        
        public static string ErrorPasswordMatch {
            get {
                return ResourceManager.GetString("ErrorPasswordMatch", resourceCulture);
            }
        }
        
        public static string ErrorSecretPhrase {
            get {
                return ResourceManager.GetString("ErrorSecretPhrase", resourceCulture);
            }
        }
        
        public static string ErrorSource {
            get {
                return ResourceManager.GetString("ErrorSource", resourceCulture);
            }
        }
        
        public static string EstimatedCost {
            get {
                return ResourceManager.GetString("EstimatedCost", resourceCulture);
            }
        }
        
        public static string EULA {
            get {
                return ResourceManager.GetString("EULA", resourceCulture);
            }
        }
        
        public static string EULA_Accepted {
            get {
                return ResourceManager.GetString("EULA_Accepted", resourceCulture);
            }
        }
        
        public static string EULA_AcceptedModal_Body {
            get {
                return ResourceManager.GetString("EULA_AcceptedModal_Body", resourceCulture);
            }
        }
        
        public static string EULA_EndUserLicenseDenied_Body {
            get {
                return ResourceManager.GetString("EULA_EndUserLicenseDenied_Body", resourceCulture);
            }
        }
        
        public static string EULA_EndUserLicenseDenied_Title {
            get {
                return ResourceManager.GetString("EULA_EndUserLicenseDenied_Title", resourceCulture);
            }
        }
        
        public static string EULA_IAccept {
            get {
                return ResourceManager.GetString("EULA_IAccept", resourceCulture);
            }
        }
        
        public static string EULA_IDoNotAccept {
            get {
                return ResourceManager.GetString("EULA_IDoNotAccept", resourceCulture);
            }
        }
        
        public static string EULA_ViewEndUserLicense_Btn {
            get {
                return ResourceManager.GetString("EULA_ViewEndUserLicense_Btn", resourceCulture);
            }
        }
        
        public static string Evaluation {
            get {
                return ResourceManager.GetString("Evaluation", resourceCulture);
            }
        }
        
        public static string Evening {
            get {
                return ResourceManager.GetString("Evening", resourceCulture);
            }
        }
        
        public static string EveningLetter {
            get {
                return ResourceManager.GetString("EveningLetter", resourceCulture);
            }
        }
        
        public static string Event {
            get {
                return ResourceManager.GetString("Event", resourceCulture);
            }
        }
        
        public static string EventDate {
            get {
                return ResourceManager.GetString("EventDate", resourceCulture);
            }
        }
        
        public static string EventEndAt {
            get {
                return ResourceManager.GetString("EventEndAt", resourceCulture);
            }
        }
        
        public static string EventInformation {
            get {
                return ResourceManager.GetString("EventInformation", resourceCulture);
            }
        }
        
        public static string EventSelectable {
            get {
                return ResourceManager.GetString("EventSelectable", resourceCulture);
            }
        }
        
        public static string EventStartAt {
            get {
                return ResourceManager.GetString("EventStartAt", resourceCulture);
            }
        }
        
        public static string Excel_ExcelOptions {
            get {
                return ResourceManager.GetString("Excel_ExcelOptions", resourceCulture);
            }
        }
        
        public static string Excel_GetExcel {
            get {
                return ResourceManager.GetString("Excel_GetExcel", resourceCulture);
            }
        }
        
        public static string Excel_NoAdditionalParams {
            get {
                return ResourceManager.GetString("Excel_NoAdditionalParams", resourceCulture);
            }
        }
        
        public static string ExcelTemplate {
            get {
                return ResourceManager.GetString("ExcelTemplate", resourceCulture);
            }
        }
        
        public static string ExecutableFilesNotAllowed {
            get {
                return ResourceManager.GetString("ExecutableFilesNotAllowed", resourceCulture);
            }
        }
        
        public static string ExistingAssessments {
            get {
                return ResourceManager.GetString("ExistingAssessments", resourceCulture);
            }
        }
        
        public static string ExistingAttachments {
            get {
                return ResourceManager.GetString("ExistingAttachments", resourceCulture);
            }
        }
        
        public static string ExistingBeds {
            get {
                return ResourceManager.GetString("ExistingBeds", resourceCulture);
            }
        }
        
        public static string ExistingBedsIn {
            get {
                return ResourceManager.GetString("ExistingBedsIn", resourceCulture);
            }
        }
        
        public static string ExistingContactInfo {
            get {
                return ResourceManager.GetString("ExistingContactInfo", resourceCulture);
            }
        }
        
        public static string ExistingLanguages {
            get {
                return ResourceManager.GetString("ExistingLanguages", resourceCulture);
            }
        }
        
        public static string ExistingLookups {
            get {
                return ResourceManager.GetString("ExistingLookups", resourceCulture);
            }
        }
        
        public static string ExistingRecords {
            get {
                return ResourceManager.GetString("ExistingRecords", resourceCulture);
            }
        }
        
        public static string ExistingRooms {
            get {
                return ResourceManager.GetString("ExistingRooms", resourceCulture);
            }
        }
        
        public static string ExpandCollapseList {
            get {
                return ResourceManager.GetString("ExpandCollapseList", resourceCulture);
            }
        }
        
        public static string ExpandCollapseTree {
            get {
                return ResourceManager.GetString("ExpandCollapseTree", resourceCulture);
            }
        }
        
        public static string Expanded {
            get {
                return ResourceManager.GetString("Expanded", resourceCulture);
            }
        }
        
        public static string ExpandedView {
            get {
                return ResourceManager.GetString("ExpandedView", resourceCulture);
            }
        }
        
        public static string ExpectedBookOutDate {
            get {
                return ResourceManager.GetString("ExpectedBookOutDate", resourceCulture);
            }
        }
        
        public static string ExpectedDeparture {
            get {
                return ResourceManager.GetString("ExpectedDeparture", resourceCulture);
            }
        }
        
        public static string ExpectedDepartureDate {
            get {
                return ResourceManager.GetString("ExpectedDepartureDate", resourceCulture);
            }
        }
        
        public static string ExpendedTime {
            get {
                return ResourceManager.GetString("ExpendedTime", resourceCulture);
            }
        }
        
        public static string ExpendedTime_SplitTimeChkbox {
            get {
                return ResourceManager.GetString("ExpendedTime_SplitTimeChkbox", resourceCulture);
            }
        }
        
        public static string ExpendedTime_WarningModal_Msg {
            get {
                return ResourceManager.GetString("ExpendedTime_WarningModal_Msg", resourceCulture);
            }
        }
        
        public static string Expense {
            get {
                return ResourceManager.GetString("Expense", resourceCulture);
            }
        }
        
        public static string Expenses {
            get {
                return ResourceManager.GetString("Expenses", resourceCulture);
            }
        }
        
        public static string ExpenseType {
            get {
                return ResourceManager.GetString("ExpenseType", resourceCulture);
            }
        }
        
        public static string ExpiryDate {
            get {
                return ResourceManager.GetString("ExpiryDate", resourceCulture);
            }
        }
        
        public static string Export_ShortClientID_Message {
            get {
                return ResourceManager.GetString("Export_ShortClientID_Message", resourceCulture);
            }
        }
        
        public static string ExportHistory {
            get {
                return ResourceManager.GetString("ExportHistory", resourceCulture);
            }
        }
        
        public static string ExportingDisabled {
            get {
                return ResourceManager.GetString("ExportingDisabled", resourceCulture);
            }
        }
        
        public static string ExportPreparationPanelHeader {
            get {
                return ResourceManager.GetString("ExportPreparationPanelHeader", resourceCulture);
            }
        }
        
        public static string ExportProg_Building {
            get {
                return ResourceManager.GetString("ExportProg_Building", resourceCulture);
            }
        }
        
        public static string ExportProg_Complete {
            get {
                return ResourceManager.GetString("ExportProg_Complete", resourceCulture);
            }
        }
        
        public static string ExportProg_Compressing {
            get {
                return ResourceManager.GetString("ExportProg_Compressing", resourceCulture);
            }
        }
        
        public static string ExportProg_DeletingExistingData {
            get {
                return ResourceManager.GetString("ExportProg_DeletingExistingData", resourceCulture);
            }
        }
        
        public static string ExportProg_Encrypting {
            get {
                return ResourceManager.GetString("ExportProg_Encrypting", resourceCulture);
            }
        }
        
        public static string ExportProg_Error {
            get {
                return ResourceManager.GetString("ExportProg_Error", resourceCulture);
            }
        }
        
        public static string ExportProg_FinalizingExportData {
            get {
                return ResourceManager.GetString("ExportProg_FinalizingExportData", resourceCulture);
            }
        }
        
        public static string ExportProg_GeneratingBedCountHistoryData {
            get {
                return ResourceManager.GetString("ExportProg_GeneratingBedCountHistoryData", resourceCulture);
            }
        }
        
        public static string ExportProg_GeneratingClientData {
            get {
                return ResourceManager.GetString("ExportProg_GeneratingClientData", resourceCulture);
            }
        }
        
        public static string ExportProg_GeneratingIndicatorData {
            get {
                return ResourceManager.GetString("ExportProg_GeneratingIndicatorData", resourceCulture);
            }
        }
    }
}
