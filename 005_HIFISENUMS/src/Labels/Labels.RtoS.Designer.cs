namespace HIFIS.ENUMS.Labels {
    
    public partial class Labels {
        
        public static string ResetOrdering {
            get {
                return ResourceManager.GetString("ResetOrdering", resourceCulture);
            }
        }
        public static string ResetPassword {
            get {
                return ResourceManager.GetString("ResetPassword", resourceCulture);
            }
        }
        public static string ResetPasswordSubject {
            get {
                return ResourceManager.GetString("ResetPasswordSubject", resourceCulture);
            }
        }
        public static string ResetUserCredentials {
            get {
                return ResourceManager.GetString("ResetUserCredentials", resourceCulture);
            }
        }
        public static string ResetUserCredentials_Summary {
            get {
                return ResourceManager.GetString("ResetUserCredentials_Summary", resourceCulture);
            }
        }
        public static string Response {
            get {
                return ResourceManager.GetString("Response", resourceCulture);
            }
        }
        public static string Responsibility {
            get {
                return ResourceManager.GetString("Responsibility", resourceCulture);
            }
        }
        public static string RestrictClientSearch {
            get {
                return ResourceManager.GetString("RestrictClientSearch", resourceCulture);
            }
        }
        public static string Restrictions {
            get {
                return ResourceManager.GetString("Restrictions", resourceCulture);
            }
        }
        public static string Result {
            get {
                return ResourceManager.GetString("Result", resourceCulture);
            }
        }
        public static string ResultsPerPage {
            get {
                return ResourceManager.GetString("ResultsPerPage", resourceCulture);
            }
        }
        public static string RetakeQuestionnaire {
            get {
                return ResourceManager.GetString("RetakeQuestionnaire", resourceCulture);
            }
        }
        public static string ReturnedFromHousingYN {
            get {
                return ResourceManager.GetString("ReturnedFromHousingYN", resourceCulture);
            }
        }
        public static string ReturnedFromInactiveYN {
            get {
                return ResourceManager.GetString("ReturnedFromInactiveYN", resourceCulture);
            }
        }
        public static string ReturnToEventSettings {
            get {
                return ResourceManager.GetString("ReturnToEventSettings", resourceCulture);
            }
        }
        public static string ReturnToPiTSurvey {
            get {
                return ResourceManager.GetString("ReturnToPiTSurvey", resourceCulture);
            }
        }
        public static string Review {
            get {
                return ResourceManager.GetString("Review", resourceCulture);
            }
        }
        public static string Rights {
            get {
                return ResourceManager.GetString("Rights", resourceCulture);
            }
        }
        public static string RightsCommentsWarning {
            get {
                return ResourceManager.GetString("RightsCommentsWarning", resourceCulture);
            }
        }
        public static string RightsForServiceProvider {
            get {
                return ResourceManager.GetString("RightsForServiceProvider", resourceCulture);
            }
        }
        public static string RightsFSPDATWarning {
            get {
                return ResourceManager.GetString("RightsFSPDATWarning", resourceCulture);
            }
        }
        public static string RightsSPDATWarning {
            get {
                return ResourceManager.GetString("RightsSPDATWarning", resourceCulture);
            }
        }
        public static string RightsTAYVISPDATWarning {
            get {
                return ResourceManager.GetString("RightsTAYVISPDATWarning", resourceCulture);
            }
        }
        public static string RightsTemplate {
            get {
                return ResourceManager.GetString("RightsTemplate", resourceCulture);
            }
        }
        public static string RightsVATWarning {
            get {
                return ResourceManager.GetString("RightsVATWarning", resourceCulture);
            }
        }
        public static string RightsVIFSPDATWarning {
            get {
                return ResourceManager.GetString("RightsVIFSPDATWarning", resourceCulture);
            }
        }
        public static string RightsVISPDATWarning {
            get {
                return ResourceManager.GetString("RightsVISPDATWarning", resourceCulture);
            }
        }
        public static string RightsYSPDATWarning {
            get {
                return ResourceManager.GetString("RightsYSPDATWarning", resourceCulture);
            }
        }
        public static string Risk {
            get {
                return ResourceManager.GetString("Risk", resourceCulture);
            }
        }
        public static string RiskLevel {
            get {
                return ResourceManager.GetString("RiskLevel", resourceCulture);
            }
        }
        public static string RiskStatus {
            get {
                return ResourceManager.GetString("RiskStatus", resourceCulture);
            }
        }
        public static string RiskTypes {
            get {
                return ResourceManager.GetString("RiskTypes", resourceCulture);
            }
        }
        public static string Role {
            get {
                return ResourceManager.GetString("Role", resourceCulture);
            }
        }
        public static string RollUp {
            get {
                return ResourceManager.GetString("RollUp", resourceCulture);
            }
        }
        public static string RollUpValues {
            get {
                return ResourceManager.GetString("RollUpValues", resourceCulture);
            }
        }
        public static string Room {
            get {
                return ResourceManager.GetString("Room", resourceCulture);
            }
        }
        public static string RoomBed {
            get {
                return ResourceManager.GetString("RoomBed", resourceCulture);
            }
        }
        public static string RoomBedInactive {
            get {
                return ResourceManager.GetString("RoomBedInactive", resourceCulture);
            }
        }
        public static string RoomIsTaken {
            get {
                return ResourceManager.GetString("RoomIsTaken", resourceCulture);
            }
        }
        public static string RoomName {
            get {
                return ResourceManager.GetString("RoomName", resourceCulture);
            }
        }
        public static string Rooms {
            get {
                return ResourceManager.GetString("Rooms", resourceCulture);
            }
        }
        public static string RoomsAndBeds {
            get {
                return ResourceManager.GetString("RoomsAndBeds", resourceCulture);
            }
        }
        public static string Rows {
            get {
                return ResourceManager.GetString("Rows", resourceCulture);
            }
        }
        public static string RPDateEnd {
            get {
                return ResourceManager.GetString("RPDateEnd", resourceCulture);
            }
        }
        public static string RPDateStart {
            get {
                return ResourceManager.GetString("RPDateStart", resourceCulture);
            }
        }
        public static string RServiceProvider {
            get {
                return ResourceManager.GetString("RServiceProvider", resourceCulture);
            }
        }
        public static string RServiceProviders {
            get {
                return ResourceManager.GetString("RServiceProviders", resourceCulture);
            }
        }
        public static string RunReport {
            get {
                return ResourceManager.GetString("RunReport", resourceCulture);
            }
        }
        public static string SameClientConflictErrorMsg {
            get {
                return ResourceManager.GetString("SameClientConflictErrorMsg", resourceCulture);
            }
        }
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        public static string SaveAddAddress {
            get {
                return ResourceManager.GetString("SaveAddAddress", resourceCulture);
            }
        }
        public static string SaveAndGoToBookIn {
            get {
                return ResourceManager.GetString("SaveAndGoToBookIn", resourceCulture);
            }
        }
        public static string SaveAndGoToDetails {
            get {
                return ResourceManager.GetString("SaveAndGoToDetails", resourceCulture);
            }
        }
        public static string SaveAndGoToLayout {
            get {
                return ResourceManager.GetString("SaveAndGoToLayout", resourceCulture);
            }
        }
        public static string SaveAndGoToNewTurnaway {
            get {
                return ResourceManager.GetString("SaveAndGoToNewTurnaway", resourceCulture);
            }
        }
        public static string SaveAndGoToUnitSearch {
            get {
                return ResourceManager.GetString("SaveAndGoToUnitSearch", resourceCulture);
            }
        }
        public static string SaveAndReturnToList {
            get {
                return ResourceManager.GetString("SaveAndReturnToList", resourceCulture);
            }
        }
        public static string SaveAndSecure {
            get {
                return ResourceManager.GetString("SaveAndSecure", resourceCulture);
            }
        }
        public static string SaveAndStartFamily {
            get {
                return ResourceManager.GetString("SaveAndStartFamily", resourceCulture);
            }
        }
        public static string SaveChanges {
            get {
                return ResourceManager.GetString("SaveChanges", resourceCulture);
            }
        }
        public static string SaveError {
            get {
                return ResourceManager.GetString("SaveError", resourceCulture);
            }
        }
        public static string SaveOrLoseChanges {
            get {
                return ResourceManager.GetString("SaveOrLoseChanges", resourceCulture);
            }
        }
        public static string SaveQuestionAndFinishQuestionaire {
            get {
                return ResourceManager.GetString("SaveQuestionAndFinishQuestionaire", resourceCulture);
            }
        }
        public static string SaveValueAndFinishQuestion {
            get {
                return ResourceManager.GetString("SaveValueAndFinishQuestion", resourceCulture);
            }
        }
        public static string ScannerID {
            get {
                return ResourceManager.GetString("ScannerID", resourceCulture);
            }
        }
        public static string Scheduled {
            get {
                return ResourceManager.GetString("Scheduled", resourceCulture);
            }
        }
        public static string ScheduledDate {
            get {
                return ResourceManager.GetString("ScheduledDate", resourceCulture);
            }
        }
        public static string ScheduledFollowUp {
            get {
                return ResourceManager.GetString("ScheduledFollowUp", resourceCulture);
            }
        }
        public static string ScheduledFrom {
            get {
                return ResourceManager.GetString("ScheduledFrom", resourceCulture);
            }
        }
        public static string ScheduledTo {
            get {
                return ResourceManager.GetString("ScheduledTo", resourceCulture);
            }
        }
        public static string School {
            get {
                return ResourceManager.GetString("School", resourceCulture);
            }
        }
        public static string Score {
            get {
                return ResourceManager.GetString("Score", resourceCulture);
            }
        }
        public static string ScoreCard {
            get {
                return ResourceManager.GetString("ScoreCard", resourceCulture);
            }
        }
        public static string ScreenedOutNotice {
            get {
                return ResourceManager.GetString("ScreenedOutNotice", resourceCulture);
            }
        }
        public static string ScreeningQuestions {
            get {
                return ResourceManager.GetString("ScreeningQuestions", resourceCulture);
            }
        }
        public static string ScrollTop {
            get {
                return ResourceManager.GetString("ScrollTop", resourceCulture);
            }
        }
        public static string ScrollToTop {
            get {
                return ResourceManager.GetString("ScrollToTop", resourceCulture);
            }
        }
        public static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        public static string SearchAndMenus {
            get {
                return ResourceManager.GetString("SearchAndMenus", resourceCulture);
            }
        }
        public static string SearchClient {
            get {
                return ResourceManager.GetString("SearchClient", resourceCulture);
            }
        }
        public static string SearchClientPlaceholder {
            get {
                return ResourceManager.GetString("SearchClientPlaceholder", resourceCulture);
            }
        }
        public static string SearchContact {
            get {
                return ResourceManager.GetString("SearchContact", resourceCulture);
            }
        }
        public static string SearchFor {
            get {
                return ResourceManager.GetString("SearchFor", resourceCulture);
            }
        }
        public static string SearchForAClient {
            get {
                return ResourceManager.GetString("SearchForAClient", resourceCulture);
            }
        }
        public static string SearchForAMedication {
            get {
                return ResourceManager.GetString("SearchForAMedication", resourceCulture);
            }
        }
        public static string SearchForAPerson {
            get {
                return ResourceManager.GetString("SearchForAPerson", resourceCulture);
            }
        }
        public static string SearchForAPlace {
            get {
                return ResourceManager.GetString("SearchForAPlace", resourceCulture);
            }
        }
        public static string SearchForARoom {
            get {
                return ResourceManager.GetString("SearchForARoom", resourceCulture);
            }
        }
        public static string SearchForAssessments {
            get {
                return ResourceManager.GetString("SearchForAssessments", resourceCulture);
            }
        }
        public static string SearchForCaseworker {
            get {
                return ResourceManager.GetString("SearchForCaseworker", resourceCulture);
            }
        }
        public static string SearchforFamilyHead {
            get {
                return ResourceManager.GetString("SearchforFamilyHead", resourceCulture);
            }
        }
        public static string SearchForHousing {
            get {
                return ResourceManager.GetString("SearchForHousing", resourceCulture);
            }
        }
        public static string SearchForLandlord {
            get {
                return ResourceManager.GetString("SearchForLandlord", resourceCulture);
            }
        }
        public static string SearchMin {
            get {
                return ResourceManager.GetString("SearchMin", resourceCulture);
            }
        }
        public static string SearchTooShort {
            get {
                return ResourceManager.GetString("SearchTooShort", resourceCulture);
            }
        }
        public static string SearchTree {
            get {
                return ResourceManager.GetString("SearchTree", resourceCulture);
            }
        }
        public static string SecretPhrase {
            get {
                return ResourceManager.GetString("SecretPhrase", resourceCulture);
            }
        }
        public static string SecretPhrasePhrasesecrete {
            get {
                return ResourceManager.GetString("SecretPhrasePhrasesecrete", resourceCulture);
            }
        }
        public static string SecretQuestion {
            get {
                return ResourceManager.GetString("SecretQuestion", resourceCulture);
            }
        }
        public static string Secured {
            get {
                return ResourceManager.GetString("Secured", resourceCulture);
            }
        }
        public static string SecuredHousingUnit {
            get {
                return ResourceManager.GetString("SecuredHousingUnit", resourceCulture);
            }
        }
        public static string SecureNewUnitMsg {
            get {
                return ResourceManager.GetString("SecureNewUnitMsg", resourceCulture);
            }
        }
        public static string SecureUnit {
            get {
                return ResourceManager.GetString("SecureUnit", resourceCulture);
            }
        }
        public static string SecurityKey {
            get {
                return ResourceManager.GetString("SecurityKey", resourceCulture);
            }
        }
        public static string SecurityToken {
            get {
                return ResourceManager.GetString("SecurityToken", resourceCulture);
            }
        }
        public static string SecurityTokenErrorMsg {
            get {
                return ResourceManager.GetString("SecurityTokenErrorMsg", resourceCulture);
            }
        }
        public static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }
        public static string SelectAFile {
            get {
                return ResourceManager.GetString("SelectAFile", resourceCulture);
            }
        }
        public static string SelectAll {
            get {
                return ResourceManager.GetString("SelectAll", resourceCulture);
            }
        }
        public static string SelectAllFamily {
            get {
                return ResourceManager.GetString("SelectAllFamily", resourceCulture);
            }
        }
        public static string SelectAllThatApply {
            get {
                return ResourceManager.GetString("SelectAllThatApply", resourceCulture);
            }
        }
        public static string SelectAnOption {
            get {
                return ResourceManager.GetString("SelectAnOption", resourceCulture);
            }
        }
        public static string SelectaRightsTemplate {
            get {
                return ResourceManager.GetString("SelectaRightsTemplate", resourceCulture);
            }
        }
        public static string SelectClient {
            get {
                return ResourceManager.GetString("SelectClient", resourceCulture);
            }
        }
        public static string SelectClientPrompt {
            get {
                return ResourceManager.GetString("SelectClientPrompt", resourceCulture);
            }
        }
        public static string SelectCluster {
            get {
                return ResourceManager.GetString("SelectCluster", resourceCulture);
            }
        }
        public static string SelectCOHQuestions {
            get {
                return ResourceManager.GetString("SelectCOHQuestions", resourceCulture);
            }
        }
        public static string Selected {
            get {
                return ResourceManager.GetString("Selected", resourceCulture);
            }
        }
        public static string SelectedBedInUse {
            get {
                return ResourceManager.GetString("SelectedBedInUse", resourceCulture);
            }
        }
        public static string SelectedClientName {
            get {
                return ResourceManager.GetString("SelectedClientName", resourceCulture);
            }
        }
        public static string Selectedclients {
            get {
                return ResourceManager.GetString("Selectedclients", resourceCulture);
            }
        }
        public static string SelectedLanguages {
            get {
                return ResourceManager.GetString("SelectedLanguages", resourceCulture);
            }
        }
        public static string SelectedRacialIdentity {
            get {
                return ResourceManager.GetString("SelectedRacialIdentity", resourceCulture);
            }
        }
        public static string SelectFollowingSPDAT {
            get {
                return ResourceManager.GetString("SelectFollowingSPDAT", resourceCulture);
            }
        }
        public static string SelectFollowingVISPDAT {
            get {
                return ResourceManager.GetString("SelectFollowingVISPDAT", resourceCulture);
            }
        }
        public static string SelectNewHeadOfHouseHold {
            get {
                return ResourceManager.GetString("SelectNewHeadOfHouseHold", resourceCulture);
            }
        }
        public static string SelectOnBehalfOf {
            get {
                return ResourceManager.GetString("SelectOnBehalfOf", resourceCulture);
            }
        }
        public static string SelectReport {
            get {
                return ResourceManager.GetString("SelectReport", resourceCulture);
            }
        }
        public static string SelectRole {
            get {
                return ResourceManager.GetString("SelectRole", resourceCulture);
            }
        }
        public static string SelectUnit {
            get {
                return ResourceManager.GetString("SelectUnit", resourceCulture);
            }
        }
        public static string SelfHelp {
            get {
                return ResourceManager.GetString("SelfHelp", resourceCulture);
            }
        }
        public static string SelfHelpMessage {
            get {
                return ResourceManager.GetString("SelfHelpMessage", resourceCulture);
            }
        }
        public static string SelfIdentified {
            get {
                return ResourceManager.GetString("SelfIdentified", resourceCulture);
            }
        }
        public static string Send {
            get {
                return ResourceManager.GetString("Send", resourceCulture);
            }
        }
        public static string Sender {
            get {
                return ResourceManager.GetString("Sender", resourceCulture);
            }
        }
        public static string SendExporttoRH {
            get {
                return ResourceManager.GetString("SendExporttoRH", resourceCulture);
            }
        }
        public static string SendMessage {
            get {
                return ResourceManager.GetString("SendMessage", resourceCulture);
            }
        }
        public static string SendPasswordResetEmail {
            get {
                return ResourceManager.GetString("SendPasswordResetEmail", resourceCulture);
            }
        }
        public static string SendTo {
            get {
                return ResourceManager.GetString("SendTo", resourceCulture);
            }
        }
        public static string SendToAllProviders {
            get {
                return ResourceManager.GetString("SendToAllProviders", resourceCulture);
            }
        }
        public static string SendToFilter {
            get {
                return ResourceManager.GetString("SendToFilter", resourceCulture);
            }
        }
        public static string SendToFilterAdded {
            get {
                return ResourceManager.GetString("SendToFilterAdded", resourceCulture);
            }
        }
        public static string SeniorAge {
            get {
                return ResourceManager.GetString("SeniorAge", resourceCulture);
            }
        }
        public static string SeniorBenefitsError {
            get {
                return ResourceManager.GetString("SeniorBenefitsError", resourceCulture);
            }
        }
        public static string Seniors_txt {
            get {
                return ResourceManager.GetString("Seniors_txt", resourceCulture);
            }
        }
        public static string Sent {
            get {
                return ResourceManager.GetString("Sent", resourceCulture);
            }
        }
        public static string Sequence {
            get {
                return ResourceManager.GetString("Sequence", resourceCulture);
            }
        }
        public static string Service {
            get {
                return ResourceManager.GetString("Service", resourceCulture);
            }
        }
        public static string ServiceCost {
            get {
                return ResourceManager.GetString("ServiceCost", resourceCulture);
            }
        }
        public static string ServiceDateConflict {
            get {
                return ResourceManager.GetString("ServiceDateConflict", resourceCulture);
            }
        }
        public static string ServicePlanning {
            get {
                return ResourceManager.GetString("ServicePlanning", resourceCulture);
            }
        }
        public static string ServicePrice {
            get {
                return ResourceManager.GetString("ServicePrice", resourceCulture);
            }
        }
        public static string ServiceProvider {
            get {
                return ResourceManager.GetString("ServiceProvider", resourceCulture);
            }
        }
        public static string ServiceProvider_en_fr {
            get {
                return ResourceManager.GetString("ServiceProvider_en_fr", resourceCulture);
            }
        }
        public static string ServiceProviderAddress1 {
            get {
                return ResourceManager.GetString("ServiceProviderAddress1", resourceCulture);
            }
        }
        public static string ServiceProviderAddress2 {
            get {
                return ResourceManager.GetString("ServiceProviderAddress2", resourceCulture);
            }
        }
        public static string ServiceProviderCity {
            get {
                return ResourceManager.GetString("ServiceProviderCity", resourceCulture);
            }
        }
        public static string ServiceProviderCountry {
            get {
                return ResourceManager.GetString("ServiceProviderCountry", resourceCulture);
            }
        }
        public static string ServiceProviderCreateTitle {
            get {
                return ResourceManager.GetString("ServiceProviderCreateTitle", resourceCulture);
            }
        }
        public static string ServiceProviderDetailsTitle {
            get {
                return ResourceManager.GetString("ServiceProviderDetailsTitle", resourceCulture);
            }
        }
        public static string ServiceProviderEmail {
            get {
                return ResourceManager.GetString("ServiceProviderEmail", resourceCulture);
            }
        }
        public static string ServiceProviderFax {
            get {
                return ResourceManager.GetString("ServiceProviderFax", resourceCulture);
            }
        }
        public static string ServiceProviderID {
            get {
                return ResourceManager.GetString("ServiceProviderID", resourceCulture);
            }
        }
        public static string ServiceProviderMandatories {
            get {
                return ResourceManager.GetString("ServiceProviderMandatories", resourceCulture);
            }
        }
        public static string ServiceProviderNameE {
            get {
                return ResourceManager.GetString("ServiceProviderNameE", resourceCulture);
            }
        }
        public static string ServiceProviderNameF {
            get {
                return ResourceManager.GetString("ServiceProviderNameF", resourceCulture);
            }
        }
        public static string ServiceProviderPhone1 {
            get {
                return ResourceManager.GetString("ServiceProviderPhone1", resourceCulture);
            }
        }
        public static string ServiceProviderPostalCode {
            get {
                return ResourceManager.GetString("ServiceProviderPostalCode", resourceCulture);
            }
        }
        public static string ServiceProviderPrograms {
            get {
                return ResourceManager.GetString("ServiceProviderPrograms", resourceCulture);
            }
        }
        public static string ServiceProviderProvince {
            get {
                return ResourceManager.GetString("ServiceProviderProvince", resourceCulture);
            }
        }
        public static string ServiceProviders {
            get {
                return ResourceManager.GetString("ServiceProviders", resourceCulture);
            }
        }
        public static string ServiceProviderServiceProviderType {
            get {
                return ResourceManager.GetString("ServiceProviderServiceProviderType", resourceCulture);
            }
        }
        public static string ServiceProviderSettings {
            get {
                return ResourceManager.GetString("ServiceProviderSettings", resourceCulture);
            }
        }
        public static string ServiceProviderType {
            get {
                return ResourceManager.GetString("ServiceProviderType", resourceCulture);
            }
        }
        public static string ServiceProviderUserAccounts {
            get {
                return ResourceManager.GetString("ServiceProviderUserAccounts", resourceCulture);
            }
        }
        public static string ServiceRestricted {
            get {
                return ResourceManager.GetString("ServiceRestricted", resourceCulture);
            }
        }
        public static string ServiceRestrictions {
            get {
                return ResourceManager.GetString("ServiceRestrictions", resourceCulture);
            }
        }
        public static string Services {
            get {
                return ResourceManager.GetString("Services", resourceCulture);
            }
        }
        public static string ServiceSelected {
            get {
                return ResourceManager.GetString("ServiceSelected", resourceCulture);
            }
        }
        public static string ServicesItemInfo {
            get {
                return ResourceManager.GetString("ServicesItemInfo", resourceCulture);
            }
        }
        public static string ServicesOffered {
            get {
                return ResourceManager.GetString("ServicesOffered", resourceCulture);
            }
        }
        public static string ServicesProvided {
            get {
                return ResourceManager.GetString("ServicesProvided", resourceCulture);
            }
        }
        public static string ServicesRestriction {
            get {
                return ResourceManager.GetString("ServicesRestriction", resourceCulture);
            }
        }
        public static string ServicesRestrictionHeader {
            get {
                return ResourceManager.GetString("ServicesRestrictionHeader", resourceCulture);
            }
        }
        public static string ServiceType {
            get {
                return ResourceManager.GetString("ServiceType", resourceCulture);
            }
        }
        public static string SessionAppointment {
            get {
                return ResourceManager.GetString("SessionAppointment", resourceCulture);
            }
        }
        public static string SessionExpiredError {
            get {
                return ResourceManager.GetString("SessionExpiredError", resourceCulture);
            }
        }
        public static string SessionID {
            get {
                return ResourceManager.GetString("SessionID", resourceCulture);
            }
        }
        public static string Sessions {
            get {
                return ResourceManager.GetString("Sessions", resourceCulture);
            }
        }
        public static string SetInstanceAsProd {
            get {
                return ResourceManager.GetString("SetInstanceAsProd", resourceCulture);
            }
        }
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        public static string Severity {
            get {
                return ResourceManager.GetString("Severity", resourceCulture);
            }
        }
        public static string Shareable {
            get {
                return ResourceManager.GetString("Shareable", resourceCulture);
            }
        }
        public static string Shelter {
            get {
                return ResourceManager.GetString("Shelter", resourceCulture);
            }
        }
        public static string Shelters {
            get {
                return ResourceManager.GetString("Shelters", resourceCulture);
            }
        }
        public static string ShelterStay {
            get {
                return ResourceManager.GetString("ShelterStay", resourceCulture);
            }
        }
        public static string ShelterStaysInHousing {
            get {
                return ResourceManager.GetString("ShelterStaysInHousing", resourceCulture);
            }
        }
        public static string ShelterTitle {
            get {
                return ResourceManager.GetString("ShelterTitle", resourceCulture);
            }
        }
        public static string ShiftDetails {
            get {
                return ResourceManager.GetString("ShiftDetails", resourceCulture);
            }
        }
        public static string ShiftIDRequired {
            get {
                return ResourceManager.GetString("ShiftIDRequired", resourceCulture);
            }
        }
        public static string Show {
            get {
                return ResourceManager.GetString("Show", resourceCulture);
            }
        }
        public static string ShowBanner {
            get {
                return ResourceManager.GetString("ShowBanner", resourceCulture);
            }
        }
        public static string ShowedUpYN {
            get {
                return ResourceManager.GetString("ShowedUpYN", resourceCulture);
            }
        }
        public static string ShowGrid {
            get {
                return ResourceManager.GetString("ShowGrid", resourceCulture);
            }
        }
        public static string ShowOccupied {
            get {
                return ResourceManager.GetString("ShowOccupied", resourceCulture);
            }
        }
        public static string ShowOnReport {
            get {
                return ResourceManager.GetString("ShowOnReport", resourceCulture);
            }
        }
        public static string ShowReadable {
            get {
                return ResourceManager.GetString("ShowReadable", resourceCulture);
            }
        }
        public static string ShowReadMessages {
            get {
                return ResourceManager.GetString("ShowReadMessages", resourceCulture);
            }
        }
        public static string ShowShareable {
            get {
                return ResourceManager.GetString("ShowShareable", resourceCulture);
            }
        }
        public static string ShowStays {
            get {
                return ResourceManager.GetString("ShowStays", resourceCulture);
            }
        }
        public static string SimilarClientRef {
            get {
                return ResourceManager.GetString("SimilarClientRef", resourceCulture);
            }
        }
        public static string Simulations {
            get {
                return ResourceManager.GetString("Simulations", resourceCulture);
            }
        }
        public static string Since {
            get {
                return ResourceManager.GetString("Since", resourceCulture);
            }
        }
        public static string SingleOption {
            get {
                return ResourceManager.GetString("SingleOption", resourceCulture);
            }
        }
        public static string SiteActivated {
            get {
                return ResourceManager.GetString("SiteActivated", resourceCulture);
            }
        }
        public static string SiteActivatedText {
            get {
                return ResourceManager.GetString("SiteActivatedText", resourceCulture);
            }
        }
        public static string SiteID {
            get {
                return ResourceManager.GetString("SiteID", resourceCulture);
            }
        }
        public static string SiteLangSelect {
            get {
                return ResourceManager.GetString("SiteLangSelect", resourceCulture);
            }
        }
        public static string SkipFooter {
            get {
                return ResourceManager.GetString("SkipFooter", resourceCulture);
            }
        }
        public static string SkipMain {
            get {
                return ResourceManager.GetString("SkipMain", resourceCulture);
            }
        }
        public static string SkipMenu {
            get {
                return ResourceManager.GetString("SkipMenu", resourceCulture);
            }
        }
        public static string SkipSearch {
            get {
                return ResourceManager.GetString("SkipSearch", resourceCulture);
            }
        }
        public static string SmallIcons {
            get {
                return ResourceManager.GetString("SmallIcons", resourceCulture);
            }
        }
        public static string SocialBehaviors {
            get {
                return ResourceManager.GetString("SocialBehaviors", resourceCulture);
            }
        }
        public static string SocializationAndDailyFunctions {
            get {
                return ResourceManager.GetString("SocializationAndDailyFunctions", resourceCulture);
            }
        }
        public static string SomeOneInDock {
            get {
                return ResourceManager.GetString("SomeOneInDock", resourceCulture);
            }
        }
        public static string SortLookupTableValues {
            get {
                return ResourceManager.GetString("SortLookupTableValues", resourceCulture);
            }
        }
        public static string spanLayoutEconomy {
            get {
                return ResourceManager.GetString("spanLayoutEconomy", resourceCulture);
            }
        }
        public static string spanLayoutFooterCanada {
            get {
                return ResourceManager.GetString("spanLayoutFooterCanada", resourceCulture);
            }
        }
        public static string spanLayoutHealth {
            get {
                return ResourceManager.GetString("spanLayoutHealth", resourceCulture);
            }
        }
        public static string spanLayoutJobs {
            get {
                return ResourceManager.GetString("spanLayoutJobs", resourceCulture);
            }
        }
        public static string spanLayoutServiceCanada {
            get {
                return ResourceManager.GetString("spanLayoutServiceCanada", resourceCulture);
            }
        }
        public static string spanLayoutTravel {
            get {
                return ResourceManager.GetString("spanLayoutTravel", resourceCulture);
            }
        }
        public static string SpanX {
            get {
                return ResourceManager.GetString("SpanX", resourceCulture);
            }
        }
        public static string SpanY {
            get {
                return ResourceManager.GetString("SpanY", resourceCulture);
            }
        }
        public static string SPCount {
            get {
                return ResourceManager.GetString("SPCount", resourceCulture);
            }
        }
        public static string SPDAT {
            get {
                return ResourceManager.GetString("SPDAT", resourceCulture);
            }
        }
        public static string SPDATRisk {
            get {
                return ResourceManager.GetString("SPDATRisk", resourceCulture);
            }
        }
        public static string SPDATType {
            get {
                return ResourceManager.GetString("SPDATType", resourceCulture);
            }
        }
        public static string SPDATV3 {
            get {
                return ResourceManager.GetString("SPDATV3", resourceCulture);
            }
        }
        public static string SPDATV4 {
            get {
                return ResourceManager.GetString("SPDATV4", resourceCulture);
            }
        }
        public static string SpeaksEnglish {
            get {
                return ResourceManager.GetString("SpeaksEnglish", resourceCulture);
            }
        }
        public static string SpeaksFrench {
            get {
                return ResourceManager.GetString("SpeaksFrench", resourceCulture);
            }
        }
        public static string Specify {
            get {
                return ResourceManager.GetString("Specify", resourceCulture);
            }
        }
        public static string SpecifyOther {
            get {
                return ResourceManager.GetString("SpecifyOther", resourceCulture);
            }
        }
        public static string SPgrpAge {
            get {
                return ResourceManager.GetString("SPgrpAge", resourceCulture);
            }
        }
        public static string SPType {
            get {
                return ResourceManager.GetString("SPType", resourceCulture);
            }
        }
    }
}
