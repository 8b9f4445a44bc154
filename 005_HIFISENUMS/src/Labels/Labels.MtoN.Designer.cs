namespace HIFIS.ENUMS.Labels {
    
    
    public partial class Labels {
        
        public static string msgExportReady {
            get {
                return ResourceManager.GetString("msgExportReady", resourceCulture);
            }
        }
        
        public static string msgExportSetAdminEmail {
            get {
                return ResourceManager.GetString("msgExportSetAdminEmail", resourceCulture);
            }
        }
        
        public static string msgFactorDeleted {
            get {
                return ResourceManager.GetString("msgFactorDeleted", resourceCulture);
            }
        }
        
        public static string msgFailedAuthentication {
            get {
                return ResourceManager.GetString("msgFailedAuthentication", resourceCulture);
            }
        }
        
        public static string msgFailedtoUpdateRecord {
            get {
                return ResourceManager.GetString("msgFailedtoUpdateRecord", resourceCulture);
            }
        }
        
        public static string msgFamilyHeadNotFound {
            get {
                return ResourceManager.GetString("msgFamilyHeadNotFound", resourceCulture);
            }
        }
        
        public static string msgFamilyRelationshipRequired {
            get {
                return ResourceManager.GetString("msgFamilyRelationshipRequired", resourceCulture);
            }
        }
        
        public static string msgFamilyRoleRequired {
            get {
                return ResourceManager.GetString("msgFamilyRoleRequired", resourceCulture);
            }
        }
        
        public static string msgFaultException {
            get {
                return ResourceManager.GetString("msgFaultException", resourceCulture);
            }
        }
        
        public static string msgFixedCostDeleted {
            get {
                return ResourceManager.GetString("msgFixedCostDeleted", resourceCulture);
            }
        }
        
        public static string msgFrequency {
            get {
                return ResourceManager.GetString("msgFrequency", resourceCulture);
            }
        }
        
        public static string msgFunctionNotImplemented {
            get {
                return ResourceManager.GetString("msgFunctionNotImplemented", resourceCulture);
            }
        }
        
        public static string msgGenderType {
            get {
                return ResourceManager.GetString("msgGenderType", resourceCulture);
            }
        }
        
        public static string msgGenericError {
            get {
                return ResourceManager.GetString("msgGenericError", resourceCulture);
            }
        }
        
        public static string msgGroupTypeRequired {
            get {
                return ResourceManager.GetString("msgGroupTypeRequired", resourceCulture);
            }
        }
        
        public static string msgInvalidEntry {
            get {
                return ResourceManager.GetString("msgInvalidEntry", resourceCulture);
            }
        }
        
        public static string msgInvalidGroupRoleType {
            get {
                return ResourceManager.GetString("msgInvalidGroupRoleType", resourceCulture);
            }
        }
        
        public static string msgInvalidRange {
            get {
                return ResourceManager.GetString("msgInvalidRange", resourceCulture);
            }
        }
        
        public static string msgLiabilityTypeRequired {
            get {
                return ResourceManager.GetString("msgLiabilityTypeRequired", resourceCulture);
            }
        }
        
        public static string msgMailMessageAccountCreated {
            get {
                return ResourceManager.GetString("msgMailMessageAccountCreated", resourceCulture);
            }
        }
        
        public static string msgMailMessageAccountDisabled {
            get {
                return ResourceManager.GetString("msgMailMessageAccountDisabled", resourceCulture);
            }
        }
        
        public static string msgMailMessageAccountEnabled {
            get {
                return ResourceManager.GetString("msgMailMessageAccountEnabled", resourceCulture);
            }
        }
        
        public static string msgMailMessageAccountLocked {
            get {
                return ResourceManager.GetString("msgMailMessageAccountLocked", resourceCulture);
            }
        }
        
        public static string msgMailMessageAccountUnlocked {
            get {
                return ResourceManager.GetString("msgMailMessageAccountUnlocked", resourceCulture);
            }
        }
        
        public static string msgMailMessageResetPassword {
            get {
                return ResourceManager.GetString("msgMailMessageResetPassword", resourceCulture);
            }
        }
        
        public static string msgMailSubjectAccountCreated {
            get {
                return ResourceManager.GetString("msgMailSubjectAccountCreated", resourceCulture);
            }
        }
        
        public static string msgMailSubjectAccountDisabled {
            get {
                return ResourceManager.GetString("msgMailSubjectAccountDisabled", resourceCulture);
            }
        }
        
        public static string msgMailSubjectAccountEnabled {
            get {
                return ResourceManager.GetString("msgMailSubjectAccountEnabled", resourceCulture);
            }
        }
        
        public static string msgMailSubjectAccountLocked {
            get {
                return ResourceManager.GetString("msgMailSubjectAccountLocked", resourceCulture);
            }
        }
        
        public static string msgMailSubjectAccountUnlocked {
            get {
                return ResourceManager.GetString("msgMailSubjectAccountUnlocked", resourceCulture);
            }
        }
        
        public static string msgMailSubjectResetPassword {
            get {
                return ResourceManager.GetString("msgMailSubjectResetPassword", resourceCulture);
            }
        }
        
        public static string msgMissingAddressLn1 {
            get {
                return ResourceManager.GetString("msgMissingAddressLn1", resourceCulture);
            }
        }
        
        public static string msgMissingAttachmentName {
            get {
                return ResourceManager.GetString("msgMissingAttachmentName", resourceCulture);
            }
        }
        
        public static string msgMissingCitizenshipType {
            get {
                return ResourceManager.GetString("msgMissingCitizenshipType", resourceCulture);
            }
        }
        
        public static string msgMissingClientVehicleMake {
            get {
                return ResourceManager.GetString("msgMissingClientVehicleMake", resourceCulture);
            }
        }
        
        public static string msgMissingCountry {
            get {
                return ResourceManager.GetString("msgMissingCountry", resourceCulture);
            }
        }
        
        public static string msgMissingCountryOfBirth {
            get {
                return ResourceManager.GetString("msgMissingCountryOfBirth", resourceCulture);
            }
        }
        
        public static string msgMissingDateFrom {
            get {
                return ResourceManager.GetString("msgMissingDateFrom", resourceCulture);
            }
        }
        
        public static string msgMissingDateFromFC {
            get {
                return ResourceManager.GetString("msgMissingDateFromFC", resourceCulture);
            }
        }
        
        public static string msgMissingDescription {
            get {
                return ResourceManager.GetString("msgMissingDescription", resourceCulture);
            }
        }
        
        public static string msgMissingDOB {
            get {
                return ResourceManager.GetString("msgMissingDOB", resourceCulture);
            }
        }
        
        public static string msgMissingEffectiveDate {
            get {
                return ResourceManager.GetString("msgMissingEffectiveDate", resourceCulture);
            }
        }
        
        public static string msgMissingEffectiveTime {
            get {
                return ResourceManager.GetString("msgMissingEffectiveTime", resourceCulture);
            }
        }
        
        public static string msgMissingEmail {
            get {
                return ResourceManager.GetString("msgMissingEmail", resourceCulture);
            }
        }
        
        public static string msgMissingEyeColorType {
            get {
                return ResourceManager.GetString("msgMissingEyeColorType", resourceCulture);
            }
        }
        
        public static string msgMissingFirstName {
            get {
                return ResourceManager.GetString("msgMissingFirstName", resourceCulture);
            }
        }
        
        public static string msgMissingFoodBankID {
            get {
                return ResourceManager.GetString("msgMissingFoodBankID", resourceCulture);
            }
        }
        
        public static string msgMissingFoodBankItemID {
            get {
                return ResourceManager.GetString("msgMissingFoodBankItemID", resourceCulture);
            }
        }
        
        public static string msgMissingGender {
            get {
                return ResourceManager.GetString("msgMissingGender", resourceCulture);
            }
        }
        
        public static string msgMissingHairColorType {
            get {
                return ResourceManager.GetString("msgMissingHairColorType", resourceCulture);
            }
        }
        
        public static string msgMissingHealthIssueID {
            get {
                return ResourceManager.GetString("msgMissingHealthIssueID", resourceCulture);
            }
        }
        
        public static string msgMissingHomeReserve {
            get {
                return ResourceManager.GetString("msgMissingHomeReserve", resourceCulture);
            }
        }
        
        public static string msgMissingLanguage {
            get {
                return ResourceManager.GetString("msgMissingLanguage", resourceCulture);
            }
        }
        
        public static string msgMissingLanguageUsageType {
            get {
                return ResourceManager.GetString("msgMissingLanguageUsageType", resourceCulture);
            }
        }
        
        public static string msgMissingLastName {
            get {
                return ResourceManager.GetString("msgMissingLastName", resourceCulture);
            }
        }
        
        public static string msgMissingNameE {
            get {
                return ResourceManager.GetString("msgMissingNameE", resourceCulture);
            }
        }
        
        public static string msgMissingNameF {
            get {
                return ResourceManager.GetString("msgMissingNameF", resourceCulture);
            }
        }
        
        public static string msgMissingNumOfAdults {
            get {
                return ResourceManager.GetString("msgMissingNumOfAdults", resourceCulture);
            }
        }
        
        public static string msgMissingNumOfChildren {
            get {
                return ResourceManager.GetString("msgMissingNumOfChildren", resourceCulture);
            }
        }
        
        public static string msgMissingOnbehalfOF {
            get {
                return ResourceManager.GetString("msgMissingOnbehalfOF", resourceCulture);
            }
        }
        
        public static string msgMissingOrganization {
            get {
                return ResourceManager.GetString("msgMissingOrganization", resourceCulture);
            }
        }
        
        public static string msgMissingOrganizationAddressAddress1 {
            get {
                return ResourceManager.GetString("msgMissingOrganizationAddressAddress1", resourceCulture);
            }
        }
        
        public static string msgMissingPhoneNumber {
            get {
                return ResourceManager.GetString("msgMissingPhoneNumber", resourceCulture);
            }
        }
        
        public static string msgMissingProvinceOfBirth {
            get {
                return ResourceManager.GetString("msgMissingProvinceOfBirth", resourceCulture);
            }
        }
        
        public static string msgMissingQuantity {
            get {
                return ResourceManager.GetString("msgMissingQuantity", resourceCulture);
            }
        }
        
        public static string msgMissingReasonForTA {
            get {
                return ResourceManager.GetString("msgMissingReasonForTA", resourceCulture);
            }
        }
        
        public static string msgMissingRequestedRole {
            get {
                return ResourceManager.GetString("msgMissingRequestedRole", resourceCulture);
            }
        }
        
        public static string msgMissingServiceID {
            get {
                return ResourceManager.GetString("msgMissingServiceID", resourceCulture);
            }
        }
        
        public static string msgMissingServiceProviderType {
            get {
                return ResourceManager.GetString("msgMissingServiceProviderType", resourceCulture);
            }
        }
        
        public static string msgMissingTreatyNumber {
            get {
                return ResourceManager.GetString("msgMissingTreatyNumber", resourceCulture);
            }
        }
        
        public static string msgMissingUnitCost {
            get {
                return ResourceManager.GetString("msgMissingUnitCost", resourceCulture);
            }
        }
        
        public static string msgNoAuthentication {
            get {
                return ResourceManager.GetString("msgNoAuthentication", resourceCulture);
            }
        }
        
        public static string msgNoDataAvailableInTable {
            get {
                return ResourceManager.GetString("msgNoDataAvailableInTable", resourceCulture);
            }
        }
        
        public static string msgNoMedication {
            get {
                return ResourceManager.GetString("msgNoMedication", resourceCulture);
            }
        }
        
        public static string msgNoProductCodeExists {
            get {
                return ResourceManager.GetString("msgNoProductCodeExists", resourceCulture);
            }
        }
        
        public static string msgNumOfAdultsRangeError {
            get {
                return ResourceManager.GetString("msgNumOfAdultsRangeError", resourceCulture);
            }
        }
        
        public static string msgPasswordIncorrect {
            get {
                return ResourceManager.GetString("msgPasswordIncorrect", resourceCulture);
            }
        }
        
        public static string msgProductExists {
            get {
                return ResourceManager.GetString("msgProductExists", resourceCulture);
            }
        }
        
        public static string msgProgramMandatory {
            get {
                return ResourceManager.GetString("msgProgramMandatory", resourceCulture);
            }
        }
        
        public static string msgProviderRequired {
            get {
                return ResourceManager.GetString("msgProviderRequired", resourceCulture);
            }
        }
        
        public static string msgRecordConcurrencyError {
            get {
                return ResourceManager.GetString("msgRecordConcurrencyError", resourceCulture);
            }
        }
        
        public static string msgRecordHasDependencies {
            get {
                return ResourceManager.GetString("msgRecordHasDependencies", resourceCulture);
            }
        }
        
        public static string msgRecordNotFound {
            get {
                return ResourceManager.GetString("msgRecordNotFound", resourceCulture);
            }
        }
        
        public static string msgRecordNotFoundDeleted {
            get {
                return ResourceManager.GetString("msgRecordNotFoundDeleted", resourceCulture);
            }
        }
        
        public static string msgRelationshipID {
            get {
                return ResourceManager.GetString("msgRelationshipID", resourceCulture);
            }
        }
        
        public static string msgReplacementIsHeadOfOtherFamily {
            get {
                return ResourceManager.GetString("msgReplacementIsHeadOfOtherFamily", resourceCulture);
            }
        }
        
        public static string msgReplacementIsMemberOfOtherFamily {
            get {
                return ResourceManager.GetString("msgReplacementIsMemberOfOtherFamily", resourceCulture);
            }
        }
        
        public static string msgReplacementNotFound {
            get {
                return ResourceManager.GetString("msgReplacementNotFound", resourceCulture);
            }
        }
        
        public static string msgReportFailedLoad {
            get {
                return ResourceManager.GetString("msgReportFailedLoad", resourceCulture);
            }
        }
        
        public static string msgrequestedby {
            get {
                return ResourceManager.GetString("msgrequestedby", resourceCulture);
            }
        }
        
        public static string msgRequestedByList {
            get {
                return ResourceManager.GetString("msgRequestedByList", resourceCulture);
            }
        }
        
        public static string msgRequired {
            get {
                return ResourceManager.GetString("msgRequired", resourceCulture);
            }
        }
        
        public static string msgRequiredField {
            get {
                return ResourceManager.GetString("msgRequiredField", resourceCulture);
            }
        }
        
        public static string msgRollUpRequired {
            get {
                return ResourceManager.GetString("msgRollUpRequired", resourceCulture);
            }
        }
        
        public static string msgSaveRecordFailed {
            get {
                return ResourceManager.GetString("msgSaveRecordFailed", resourceCulture);
            }
        }
        
        public static string msgSecretAnswer {
            get {
                return ResourceManager.GetString("msgSecretAnswer", resourceCulture);
            }
        }
        
        public static string msgSecretQuestion {
            get {
                return ResourceManager.GetString("msgSecretQuestion", resourceCulture);
            }
        }
        
        public static string msgSelectDeleted {
            get {
                return ResourceManager.GetString("msgSelectDeleted", resourceCulture);
            }
        }
        
        public static string msgServiceProviderDeleted {
            get {
                return ResourceManager.GetString("msgServiceProviderDeleted", resourceCulture);
            }
        }
        
        public static string msgSessionAppointmentExists {
            get {
                return ResourceManager.GetString("msgSessionAppointmentExists", resourceCulture);
            }
        }
        
        public static string msgSMTPerror {
            get {
                return ResourceManager.GetString("msgSMTPerror", resourceCulture);
            }
        }
        
        public static string msgSPDATMaxReached {
            get {
                return ResourceManager.GetString("msgSPDATMaxReached", resourceCulture);
            }
        }
        
        public static string msgStartDate {
            get {
                return ResourceManager.GetString("msgStartDate", resourceCulture);
            }
        }
        
        public static string msgStringLength {
            get {
                return ResourceManager.GetString("msgStringLength", resourceCulture);
            }
        }
        
        public static string msgUnregisteredPiT {
            get {
                return ResourceManager.GetString("msgUnregisteredPiT", resourceCulture);
            }
        }
        
        public static string msgUploadFile {
            get {
                return ResourceManager.GetString("msgUploadFile", resourceCulture);
            }
        }
        
        public static string msgValueMustBeNumeric {
            get {
                return ResourceManager.GetString("msgValueMustBeNumeric", resourceCulture);
            }
        }
        
        public static string msgValueMustBeNumericAndPositive {
            get {
                return ResourceManager.GetString("msgValueMustBeNumericAndPositive", resourceCulture);
            }
        }
        
        public static string msgVeteranState {
            get {
                return ResourceManager.GetString("msgVeteranState", resourceCulture);
            }
        }
        
        public static string msgWelcomeHIFIS {
            get {
                return ResourceManager.GetString("msgWelcomeHIFIS", resourceCulture);
            }
        }
        
        public static string MultiGoalSession {
            get {
                return ResourceManager.GetString("MultiGoalSession", resourceCulture);
            }
        }
        
        public static string Multiple {
            get {
                return ResourceManager.GetString("Multiple", resourceCulture);
            }
        }
        
        public static string MultipleOptions {
            get {
                return ResourceManager.GetString("MultipleOptions", resourceCulture);
            }
        }
        
        public static string MyRegion {
            get {
                return ResourceManager.GetString("MyRegion", resourceCulture);
            }
        }
        
        public static string NA {
            get {
                return ResourceManager.GetString("NA", resourceCulture);
            }
        }
        
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        public static string NameActivityClient {
            get {
                return ResourceManager.GetString("NameActivityClient", resourceCulture);
            }
        }
        
        public static string NameE {
            get {
                return ResourceManager.GetString("NameE", resourceCulture);
            }
        }
        
        public static string NameF {
            get {
                return ResourceManager.GetString("NameF", resourceCulture);
            }
        }
        
        public static string NatureofContact {
            get {
                return ResourceManager.GetString("NatureofContact", resourceCulture);
            }
        }
        
        public static string NetIncome {
            get {
                return ResourceManager.GetString("NetIncome", resourceCulture);
            }
        }
        
        public static string NetWorth {
            get {
                return ResourceManager.GetString("NetWorth", resourceCulture);
            }
        }
        
        public static string Never {
            get {
                return ResourceManager.GetString("Never", resourceCulture);
            }
        }
        
        public static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        public static string NewActivity {
            get {
                return ResourceManager.GetString("NewActivity", resourceCulture);
            }
        }
        
        public static string NewAdmission {
            get {
                return ResourceManager.GetString("NewAdmission", resourceCulture);
            }
        }
        
        public static string NewAppointment {
            get {
                return ResourceManager.GetString("NewAppointment", resourceCulture);
            }
        }
        
        public static string NewBail {
            get {
                return ResourceManager.GetString("NewBail", resourceCulture);
            }
        }
        
        public static string NewBar {
            get {
                return ResourceManager.GetString("NewBar", resourceCulture);
            }
        }
        
        public static string NewBed {
            get {
                return ResourceManager.GetString("NewBed", resourceCulture);
            }
        }
        
        public static string NewBehaviouralRisk {
            get {
                return ResourceManager.GetString("NewBehaviouralRisk", resourceCulture);
            }
        }
        
        public static string NewBookIn {
            get {
                return ResourceManager.GetString("NewBookIn", resourceCulture);
            }
        }
        
        public static string NewCase {
            get {
                return ResourceManager.GetString("NewCase", resourceCulture);
            }
        }
        
        public static string NewChore {
            get {
                return ResourceManager.GetString("NewChore", resourceCulture);
            }
        }
        
        public static string NewClient {
            get {
                return ResourceManager.GetString("NewClient", resourceCulture);
            }
        }
        
        public static string NewClient30Days {
            get {
                return ResourceManager.GetString("NewClient30Days", resourceCulture);
            }
        }
        
        public static string NewClient30DaysYN {
            get {
                return ResourceManager.GetString("NewClient30DaysYN", resourceCulture);
            }
        }
        
        public static string NewClientAddress {
            get {
                return ResourceManager.GetString("NewClientAddress", resourceCulture);
            }
        }
        
        public static string NewClientWithIn30Days {
            get {
                return ResourceManager.GetString("NewClientWithIn30Days", resourceCulture);
            }
        }
        
        public static string NewCluster {
            get {
                return ResourceManager.GetString("NewCluster", resourceCulture);
            }
        }
        
        public static string NewComment {
            get {
                return ResourceManager.GetString("NewComment", resourceCulture);
            }
        }
        
        public static string NewConflict {
            get {
                return ResourceManager.GetString("NewConflict", resourceCulture);
            }
        }
        
        public static string NewConsent {
            get {
                return ResourceManager.GetString("NewConsent", resourceCulture);
            }
        }
        
        public static string NewContactInfo {
            get {
                return ResourceManager.GetString("NewContactInfo", resourceCulture);
            }
        }
        
        public static string NewContributingFactor {
            get {
                return ResourceManager.GetString("NewContributingFactor", resourceCulture);
            }
        }
        
        public static string NewCustomTableField {
            get {
                return ResourceManager.GetString("NewCustomTableField", resourceCulture);
            }
        }
        
        public static string NewCustomTableRecord {
            get {
                return ResourceManager.GetString("NewCustomTableRecord", resourceCulture);
            }
        }
        
        public static string NewDistinguishingFeature {
            get {
                return ResourceManager.GetString("NewDistinguishingFeature", resourceCulture);
            }
        }
        
        public static string NewDiversion {
            get {
                return ResourceManager.GetString("NewDiversion", resourceCulture);
            }
        }
        
        public static string NewDocument {
            get {
                return ResourceManager.GetString("NewDocument", resourceCulture);
            }
        }
        
        public static string NewEducation {
            get {
                return ResourceManager.GetString("NewEducation", resourceCulture);
            }
        }
        
        public static string NewEncampment {
            get {
                return ResourceManager.GetString("NewEncampment", resourceCulture);
            }
        }
        
        public static string NewExpressGoodItem {
            get {
                return ResourceManager.GetString("NewExpressGoodItem", resourceCulture);
            }
        }
        
        public static string NewExpressGoods {
            get {
                return ResourceManager.GetString("NewExpressGoods", resourceCulture);
            }
        }
        
        public static string NewExpressServiceItem {
            get {
                return ResourceManager.GetString("NewExpressServiceItem", resourceCulture);
            }
        }
        
        public static string NewExpressServices {
            get {
                return ResourceManager.GetString("NewExpressServices", resourceCulture);
            }
        }
        
        public static string NewFamilyMember {
            get {
                return ResourceManager.GetString("NewFamilyMember", resourceCulture);
            }
        }
        
        public static string NewFeature {
            get {
                return ResourceManager.GetString("NewFeature", resourceCulture);
            }
        }
        
        public static string NewField {
            get {
                return ResourceManager.GetString("NewField", resourceCulture);
            }
        }
        
        public static string NewFollowUp {
            get {
                return ResourceManager.GetString("NewFollowUp", resourceCulture);
            }
        }
        
        public static string NewFoodBank {
            get {
                return ResourceManager.GetString("NewFoodBank", resourceCulture);
            }
        }
        
        public static string NewFoodBankItem {
            get {
                return ResourceManager.GetString("NewFoodBankItem", resourceCulture);
            }
        }
        
        public static string NewGang {
            get {
                return ResourceManager.GetString("NewGang", resourceCulture);
            }
        }
        
        public static string NewGoodsAndService {
            get {
                return ResourceManager.GetString("NewGoodsAndService", resourceCulture);
            }
        }
        
        public static string NewHomelessnessRisk {
            get {
                return ResourceManager.GetString("NewHomelessnessRisk", resourceCulture);
            }
        }
        
        public static string NewHouseAddress {
            get {
                return ResourceManager.GetString("NewHouseAddress", resourceCulture);
            }
        }
        
        public static string NewHousingSearch {
            get {
                return ResourceManager.GetString("NewHousingSearch", resourceCulture);
            }
        }
        
        public static string NewIdentification {
            get {
                return ResourceManager.GetString("NewIdentification", resourceCulture);
            }
        }
        
        public static string NewIncident {
            get {
                return ResourceManager.GetString("NewIncident", resourceCulture);
            }
        }
        
        public static string NewIncidentAsInvolved {
            get {
                return ResourceManager.GetString("NewIncidentAsInvolved", resourceCulture);
            }
        }
        
        public static string NewIncidentAsWitness {
            get {
                return ResourceManager.GetString("NewIncidentAsWitness", resourceCulture);
            }
        }
        
        public static string NewItem {
            get {
                return ResourceManager.GetString("NewItem", resourceCulture);
            }
        }
        
        public static string NewLanguage {
            get {
                return ResourceManager.GetString("NewLanguage", resourceCulture);
            }
        }
        
        public static string NewLegal {
            get {
                return ResourceManager.GetString("NewLegal", resourceCulture);
            }
        }
        
        public static string NewLifeEvent {
            get {
                return ResourceManager.GetString("NewLifeEvent", resourceCulture);
            }
        }
        
        public static string NewLog {
            get {
                return ResourceManager.GetString("NewLog", resourceCulture);
            }
        }
        
        public static string NewLookup {
            get {
                return ResourceManager.GetString("NewLookup", resourceCulture);
            }
        }
        
        public static string NewMailListButton {
            get {
                return ResourceManager.GetString("NewMailListButton", resourceCulture);
            }
        }
        
        public static string NewMedication {
            get {
                return ResourceManager.GetString("NewMedication", resourceCulture);
            }
        }
        
        public static string newMessage {
            get {
                return ResourceManager.GetString("newMessage", resourceCulture);
            }
        }
        
        public static string NewMessageButton {
            get {
                return ResourceManager.GetString("NewMessageButton", resourceCulture);
            }
        }
        
        public static string newMessages {
            get {
                return ResourceManager.GetString("newMessages", resourceCulture);
            }
        }
        
        public static string NewPassword {
            get {
                return ResourceManager.GetString("NewPassword", resourceCulture);
            }
        }
        
        public static string NewPerson {
            get {
                return ResourceManager.GetString("NewPerson", resourceCulture);
            }
        }
        
        public static string NewPharmacy {
            get {
                return ResourceManager.GetString("NewPharmacy", resourceCulture);
            }
        }
        
        public static string NewPlacement {
            get {
                return ResourceManager.GetString("NewPlacement", resourceCulture);
            }
        }
        
        public static string NewPlacementAttempt {
            get {
                return ResourceManager.GetString("NewPlacementAttempt", resourceCulture);
            }
        }
        
        public static string NewPrimaryClient {
            get {
                return ResourceManager.GetString("NewPrimaryClient", resourceCulture);
            }
        }
        
        public static string NewProbation {
            get {
                return ResourceManager.GetString("NewProbation", resourceCulture);
            }
        }
        
        public static string NewQuickGoods {
            get {
                return ResourceManager.GetString("NewQuickGoods", resourceCulture);
            }
        }
        
        public static string NewQuickServices {
            get {
                return ResourceManager.GetString("NewQuickServices", resourceCulture);
            }
        }
        
        public static string NewRecord {
            get {
                return ResourceManager.GetString("NewRecord", resourceCulture);
            }
        }
        
        public static string NewReservation {
            get {
                return ResourceManager.GetString("NewReservation", resourceCulture);
            }
        }
        
        public static string NewRoom {
            get {
                return ResourceManager.GetString("NewRoom", resourceCulture);
            }
        }
        
        public static string NewSchool {
            get {
                return ResourceManager.GetString("NewSchool", resourceCulture);
            }
        }
        
        public static string NewSearch {
            get {
                return ResourceManager.GetString("NewSearch", resourceCulture);
            }
        }
        
        public static string NewServiceProvider {
            get {
                return ResourceManager.GetString("NewServiceProvider", resourceCulture);
            }
        }
        
        public static string NewServiceProviderID {
            get {
                return ResourceManager.GetString("NewServiceProviderID", resourceCulture);
            }
        }
        
        public static string NewServiceRestrictions {
            get {
                return ResourceManager.GetString("NewServiceRestrictions", resourceCulture);
            }
        }
        
        public static string NewSession {
            get {
                return ResourceManager.GetString("NewSession", resourceCulture);
            }
        }
        
        public static string NewStorageItem {
            get {
                return ResourceManager.GetString("NewStorageItem", resourceCulture);
            }
        }
        
        public static string NewSubsidy {
            get {
                return ResourceManager.GetString("NewSubsidy", resourceCulture);
            }
        }
        
        public static string NewSubsidyFollowUp {
            get {
                return ResourceManager.GetString("NewSubsidyFollowUp", resourceCulture);
            }
        }
        
        public static string NewTemplate {
            get {
                return ResourceManager.GetString("NewTemplate", resourceCulture);
            }
        }
        
        public static string NewUnit {
            get {
                return ResourceManager.GetString("NewUnit", resourceCulture);
            }
        }
        
        public static string NewUnitOccupancyStatus {
            get {
                return ResourceManager.GetString("NewUnitOccupancyStatus", resourceCulture);
            }
        }
        
        public static string NewUser {
            get {
                return ResourceManager.GetString("NewUser", resourceCulture);
            }
        }
        
        public static string NewUserRights {
            get {
                return ResourceManager.GetString("NewUserRights", resourceCulture);
            }
        }
        
        public static string NewVeteranService {
            get {
                return ResourceManager.GetString("NewVeteranService", resourceCulture);
            }
        }
        
        public static string NewWaitingList {
            get {
                return ResourceManager.GetString("NewWaitingList", resourceCulture);
            }
        }
        
        public static string NewWatchConcern {
            get {
                return ResourceManager.GetString("NewWatchConcern", resourceCulture);
            }
        }
        
        public static string Next {
            get {
                return ResourceManager.GetString("Next", resourceCulture);
            }
        }
        
        public static string NextField {
            get {
                return ResourceManager.GetString("NextField", resourceCulture);
            }
        }
        
        public static string NextQuestion {
            get {
                return ResourceManager.GetString("NextQuestion", resourceCulture);
            }
        }
        
        public static string NextScheduledFollowUp {
            get {
                return ResourceManager.GetString("NextScheduledFollowUp", resourceCulture);
            }
        }
        
        public static string NhisConnectionMessage_Instances {
            get {
                return ResourceManager.GetString("NhisConnectionMessage_Instances", resourceCulture);
            }
        }
        
        public static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        public static string NoAddress {
            get {
                return ResourceManager.GetString("NoAddress", resourceCulture);
            }
        }
        
        public static string NoAttempts {
            get {
                return ResourceManager.GetString("NoAttempts", resourceCulture);
            }
        }
        
        public static string NoAvailableQuestionnaires {
            get {
                return ResourceManager.GetString("NoAvailableQuestionnaires", resourceCulture);
            }
        }
        
        public static string NoBedExistHistoricalStay {
            get {
                return ResourceManager.GetString("NoBedExistHistoricalStay", resourceCulture);
            }
        }
        
        public static string NoClientsCurrentlyBookedIntoOrg {
            get {
                return ResourceManager.GetString("NoClientsCurrentlyBookedIntoOrg", resourceCulture);
            }
        }
        
        public static string NoClientsMatchYourSearch {
            get {
                return ResourceManager.GetString("NoClientsMatchYourSearch", resourceCulture);
            }
        }
        
        public static string NoClientSpecified {
            get {
                return ResourceManager.GetString("NoClientSpecified", resourceCulture);
            }
        }
        
        public static string NoConsent {
            get {
                return ResourceManager.GetString("NoConsent", resourceCulture);
            }
        }
        
        public static string NoCurrentBulletins {
            get {
                return ResourceManager.GetString("NoCurrentBulletins", resourceCulture);
            }
        }
        
        public static string NoCustmTableRecords {
            get {
                return ResourceManager.GetString("NoCustmTableRecords", resourceCulture);
            }
        }
        
        public static string NoCustomFields {
            get {
                return ResourceManager.GetString("NoCustomFields", resourceCulture);
            }
        }
        
        public static string NoCustomTables {
            get {
                return ResourceManager.GetString("NoCustomTables", resourceCulture);
            }
        }
        
        public static string NoDatesSelected {
            get {
                return ResourceManager.GetString("NoDatesSelected", resourceCulture);
            }
        }
        
        public static string NoEncampmentLocation {
            get {
                return ResourceManager.GetString("NoEncampmentLocation", resourceCulture);
            }
        }
        
        public static string NoFileExistsArchive {
            get {
                return ResourceManager.GetString("NoFileExistsArchive", resourceCulture);
            }
        }
        
        public static string NoFileExistsDelete {
            get {
                return ResourceManager.GetString("NoFileExistsDelete", resourceCulture);
            }
        }
        
        public static string NoFileUploaded {
            get {
                return ResourceManager.GetString("NoFileUploaded", resourceCulture);
            }
        }
        
        public static string NoFollowUps {
            get {
                return ResourceManager.GetString("NoFollowUps", resourceCulture);
            }
        }
        
        public static string NoFoodBankItems {
            get {
                return ResourceManager.GetString("NoFoodBankItems", resourceCulture);
            }
        }
        
        public static string NoLandlord {
            get {
                return ResourceManager.GetString("NoLandlord", resourceCulture);
            }
        }
    }
}
