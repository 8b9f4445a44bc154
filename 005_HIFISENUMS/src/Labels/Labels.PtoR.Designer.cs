namespace HIFIS.ENUMS.Labels {
    public partial class Labels {
        
        public static string PitQuestionSequenceNo {
            get {
                return ResourceManager.GetString("PitQuestionSequenceNo", resourceCulture);
            }
        }
        
        public static string PitQuestionType {
            get {
                return ResourceManager.GetString("PitQuestionType", resourceCulture);
            }
        }
        
        public static string PITRegistrationHeader {
            get {
                return ResourceManager.GetString("PITRegistrationHeader", resourceCulture);
            }
        }
        
        public static string PitReportingOrg {
            get {
                return ResourceManager.GetString("PitReportingOrg", resourceCulture);
            }
        }
        
        public static string PitRollupTo {
            get {
                return ResourceManager.GetString("PitRollupTo", resourceCulture);
            }
        }
        
        public static string PitSaveQuestionAndFinishEvent {
            get {
                return ResourceManager.GetString("PitSaveQuestionAndFinishEvent", resourceCulture);
            }
        }
        
        public static string PitSaveQuestionAndFinishTemplate {
            get {
                return ResourceManager.GetString("PitSaveQuestionAndFinishTemplate", resourceCulture);
            }
        }
        
        public static string PiTScreeningAbrv {
            get {
                return ResourceManager.GetString("PiTScreeningAbrv", resourceCulture);
            }
        }
        
        public static string PitScreeningQuestions {
            get {
                return ResourceManager.GetString("PitScreeningQuestions", resourceCulture);
            }
        }
        
        public static string PiTSurvey {
            get {
                return ResourceManager.GetString("PiTSurvey", resourceCulture);
            }
        }
        
        public static string PitSurveyList {
            get {
                return ResourceManager.GetString("PitSurveyList", resourceCulture);
            }
        }
        
        public static string PitSurveyNo {
            get {
                return ResourceManager.GetString("PitSurveyNo", resourceCulture);
            }
        }
        
        public static string PitSurveyor {
            get {
                return ResourceManager.GetString("PitSurveyor", resourceCulture);
            }
        }
        
        public static string PitTemplate {
            get {
                return ResourceManager.GetString("PitTemplate", resourceCulture);
            }
        }
        
        public static string PitTemplateID {
            get {
                return ResourceManager.GetString("PitTemplateID", resourceCulture);
            }
        }
        
        public static string PitTemplateName {
            get {
                return ResourceManager.GetString("PitTemplateName", resourceCulture);
            }
        }
        
        public static string PitTemplateNameE {
            get {
                return ResourceManager.GetString("PitTemplateNameE", resourceCulture);
            }
        }
        
        public static string PitTemplateNameF {
            get {
                return ResourceManager.GetString("PitTemplateNameF", resourceCulture);
            }
        }
        
        public static string PiTTemplates {
            get {
                return ResourceManager.GetString("PiTTemplates", resourceCulture);
            }
        }
        
        public static string Placeable {
            get {
                return ResourceManager.GetString("Placeable", resourceCulture);
            }
        }
        
        public static string PlacementDetails {
            get {
                return ResourceManager.GetString("PlacementDetails", resourceCulture);
            }
        }
        
        public static string PlacementEndedOn {
            get {
                return ResourceManager.GetString("PlacementEndedOn", resourceCulture);
            }
        }
        
        public static string PlacementFailed {
            get {
                return ResourceManager.GetString("PlacementFailed", resourceCulture);
            }
        }
        
        public static string PlacementHasEnded {
            get {
                return ResourceManager.GetString("PlacementHasEnded", resourceCulture);
            }
        }
        
        public static string PlacementInfo {
            get {
                return ResourceManager.GetString("PlacementInfo", resourceCulture);
            }
        }
        
        public static string PlacementInventory {
            get {
                return ResourceManager.GetString("PlacementInventory", resourceCulture);
            }
        }
        
        public static string PlacementsFor {
            get {
                return ResourceManager.GetString("PlacementsFor", resourceCulture);
            }
        }
        
        public static string PlacementStatus {
            get {
                return ResourceManager.GetString("PlacementStatus", resourceCulture);
            }
        }
        
        public static string PlacementSuccessful {
            get {
                return ResourceManager.GetString("PlacementSuccessful", resourceCulture);
            }
        }
        
        public static string PlaceName {
            get {
                return ResourceManager.GetString("PlaceName", resourceCulture);
            }
        }
        
        public static string PlaceType {
            get {
                return ResourceManager.GetString("PlaceType", resourceCulture);
            }
        }
        
        public static string PlaceTypesSought {
            get {
                return ResourceManager.GetString("PlaceTypesSought", resourceCulture);
            }
        }
        
        public static string Pleaseenter {
            get {
                return ResourceManager.GetString("Pleaseenter", resourceCulture);
            }
        }
        
        public static string PleaseWaitForRequest {
            get {
                return ResourceManager.GetString("PleaseWaitForRequest", resourceCulture);
            }
        }
        
        public static string PM_Time {
            get {
                return ResourceManager.GetString("PM_Time", resourceCulture);
            }
        }
        
        public static string PoliceBadge {
            get {
                return ResourceManager.GetString("PoliceBadge", resourceCulture);
            }
        }
        
        public static string PoliceReportNo {
            get {
                return ResourceManager.GetString("PoliceReportNo", resourceCulture);
            }
        }
        
        public static string PossibleResponses {
            get {
                return ResourceManager.GetString("PossibleResponses", resourceCulture);
            }
        }
        
        public static string PostalCode {
            get {
                return ResourceManager.GetString("PostalCode", resourceCulture);
            }
        }
        
        public static string PredefinedGoodsItems {
            get {
                return ResourceManager.GetString("PredefinedGoodsItems", resourceCulture);
            }
        }
        
        public static string PredefinedServicesItems {
            get {
                return ResourceManager.GetString("PredefinedServicesItems", resourceCulture);
            }
        }
        
        public static string Pregnancy {
            get {
                return ResourceManager.GetString("Pregnancy", resourceCulture);
            }
        }
        
        public static string PreScreenPeriodType {
            get {
                return ResourceManager.GetString("PreScreenPeriodType", resourceCulture);
            }
        }
        
        public static string Prescriber {
            get {
                return ResourceManager.GetString("Prescriber", resourceCulture);
            }
        }
        
        public static string PrescriberID {
            get {
                return ResourceManager.GetString("PrescriberID", resourceCulture);
            }
        }
        
        public static string Present {
            get {
                return ResourceManager.GetString("Present", resourceCulture);
            }
        }
        
        public static string PresentingNeeds {
            get {
                return ResourceManager.GetString("PresentingNeeds", resourceCulture);
            }
        }
        
        public static string PresumedAboriginalYN {
            get {
                return ResourceManager.GetString("PresumedAboriginalYN", resourceCulture);
            }
        }
        
        public static string PreSurvey {
            get {
                return ResourceManager.GetString("PreSurvey", resourceCulture);
            }
        }
        
        public static string Prevention {
            get {
                return ResourceManager.GetString("Prevention", resourceCulture);
            }
        }
        
        public static string PreviewAndSendExport {
            get {
                return ResourceManager.GetString("PreviewAndSendExport", resourceCulture);
            }
        }
        
        public static string PreviewExport {
            get {
                return ResourceManager.GetString("PreviewExport", resourceCulture);
            }
        }
        
        public static string Previous {
            get {
                return ResourceManager.GetString("Previous", resourceCulture);
            }
        }
        
        public static string PreviouslyCompletedQuestionnaires {
            get {
                return ResourceManager.GetString("PreviouslyCompletedQuestionnaires", resourceCulture);
            }
        }
        
        public static string PrimaryIncomeType {
            get {
                return ResourceManager.GetString("PrimaryIncomeType", resourceCulture);
            }
        }
        
        public static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }
        
        public static string Priority {
            get {
                return ResourceManager.GetString("Priority", resourceCulture);
            }
        }
        
        public static string Private {
            get {
                return ResourceManager.GetString("Private", resourceCulture);
            }
        }
        
        public static string PRN {
            get {
                return ResourceManager.GetString("PRN", resourceCulture);
            }
        }
        
        public static string PRNClient {
            get {
                return ResourceManager.GetString("PRNClient", resourceCulture);
            }
        }
        
        public static string PRNLetter {
            get {
                return ResourceManager.GetString("PRNLetter", resourceCulture);
            }
        }
        
        public static string Probability {
            get {
                return ResourceManager.GetString("Probability", resourceCulture);
            }
        }
        
        public static string ProbationOfficer {
            get {
                return ResourceManager.GetString("ProbationOfficer", resourceCulture);
            }
        }
        
        public static string Processing {
            get {
                return ResourceManager.GetString("Processing", resourceCulture);
            }
        }
        
        public static string ProductCode {
            get {
                return ResourceManager.GetString("ProductCode", resourceCulture);
            }
        }
        
        public static string ProductCodeAssign {
            get {
                return ResourceManager.GetString("ProductCodeAssign", resourceCulture);
            }
        }
        
        public static string ProductCodeDoesntExist {
            get {
                return ResourceManager.GetString("ProductCodeDoesntExist", resourceCulture);
            }
        }
        
        public static string ProductCodeExists {
            get {
                return ResourceManager.GetString("ProductCodeExists", resourceCulture);
            }
        }
        
        public static string ProductDoesNotExists {
            get {
                return ResourceManager.GetString("ProductDoesNotExists", resourceCulture);
            }
        }
        
        public static string Production {
            get {
                return ResourceManager.GetString("Production", resourceCulture);
            }
        }
        
        public static string ProfessionalHelp {
            get {
                return ResourceManager.GetString("ProfessionalHelp", resourceCulture);
            }
        }
        
        public static string ProfessionalHelpMessage {
            get {
                return ResourceManager.GetString("ProfessionalHelpMessage", resourceCulture);
            }
        }
        
        public static string Program {
            get {
                return ResourceManager.GetString("Program", resourceCulture);
            }
        }
        
        public static string ProgramComments {
            get {
                return ResourceManager.GetString("ProgramComments", resourceCulture);
            }
        }
        
        public static string ProgramFilter {
            get {
                return ResourceManager.GetString("ProgramFilter", resourceCulture);
            }
        }
        
        public static string ProgramFilter2 {
            get {
                return ResourceManager.GetString("ProgramFilter2", resourceCulture);
            }
        }
        
        public static string ProgramID {
            get {
                return ResourceManager.GetString("ProgramID", resourceCulture);
            }
        }
        
        public static string ProgramName {
            get {
                return ResourceManager.GetString("ProgramName", resourceCulture);
            }
        }
        
        public static string ProgramPayingSource {
            get {
                return ResourceManager.GetString("ProgramPayingSource", resourceCulture);
            }
        }
        
        public static string ProgramPayingSourceID {
            get {
                return ResourceManager.GetString("ProgramPayingSourceID", resourceCulture);
            }
        }
        
        public static string Programs {
            get {
                return ResourceManager.GetString("Programs", resourceCulture);
            }
        }
        
        public static string ProgramStayType {
            get {
                return ResourceManager.GetString("ProgramStayType", resourceCulture);
            }
        }
        
        public static string ProgramType {
            get {
                return ResourceManager.GetString("ProgramType", resourceCulture);
            }
        }
        
        public static string ProgramTypeID {
            get {
                return ResourceManager.GetString("ProgramTypeID", resourceCulture);
            }
        }
        
        public static string ProgressPanel {
            get {
                return ResourceManager.GetString("ProgressPanel", resourceCulture);
            }
        }
        
        public static string Properties {
            get {
                return ResourceManager.GetString("Properties", resourceCulture);
            }
        }
        
        public static string ProviderError {
            get {
                return ResourceManager.GetString("ProviderError", resourceCulture);
            }
        }
        
        public static string ProviderSelection {
            get {
                return ResourceManager.GetString("ProviderSelection", resourceCulture);
            }
        }
        
        public static string Province {
            get {
                return ResourceManager.GetString("Province", resourceCulture);
            }
        }
        
        public static string ProvinceFreeText {
            get {
                return ResourceManager.GetString("ProvinceFreeText", resourceCulture);
            }
        }
        
        public static string ProvinceOfBirth {
            get {
                return ResourceManager.GetString("ProvinceOfBirth", resourceCulture);
            }
        }
        
        public static string ProvinceOfEmployment {
            get {
                return ResourceManager.GetString("ProvinceOfEmployment", resourceCulture);
            }
        }
        
        public static string ProvinceState {
            get {
                return ResourceManager.GetString("ProvinceState", resourceCulture);
            }
        }
        
        public static string PTSD {
            get {
                return ResourceManager.GetString("PTSD", resourceCulture);
            }
        }
        
        public static string Quantity {
            get {
                return ResourceManager.GetString("Quantity", resourceCulture);
            }
        }
        
        public static string Question {
            get {
                return ResourceManager.GetString("Question", resourceCulture);
            }
        }
        
        public static string QuestionAndInputType {
            get {
                return ResourceManager.GetString("QuestionAndInputType", resourceCulture);
            }
        }
        
        public static string QuestionDetails {
            get {
                return ResourceManager.GetString("QuestionDetails", resourceCulture);
            }
        }
        
        public static string QuestionE {
            get {
                return ResourceManager.GetString("QuestionE", resourceCulture);
            }
        }
        
        public static string QuestionF {
            get {
                return ResourceManager.GetString("QuestionF", resourceCulture);
            }
        }
        
        public static string Questionnaire {
            get {
                return ResourceManager.GetString("Questionnaire", resourceCulture);
            }
        }
        
        public static string QuestionnaireName {
            get {
                return ResourceManager.GetString("QuestionnaireName", resourceCulture);
            }
        }
        
        public static string QuestionnaireNameE {
            get {
                return ResourceManager.GetString("QuestionnaireNameE", resourceCulture);
            }
        }
        
        public static string QuestionnaireNameF {
            get {
                return ResourceManager.GetString("QuestionnaireNameF", resourceCulture);
            }
        }
        
        public static string QuestionNo {
            get {
                return ResourceManager.GetString("QuestionNo", resourceCulture);
            }
        }
        
        public static string Questions {
            get {
                return ResourceManager.GetString("Questions", resourceCulture);
            }
        }
        
        public static string QuestionsAnswered {
            get {
                return ResourceManager.GetString("QuestionsAnswered", resourceCulture);
            }
        }
        
        public static string QuestionType {
            get {
                return ResourceManager.GetString("QuestionType", resourceCulture);
            }
        }
        
        public static string QuickAccessButtons {
            get {
                return ResourceManager.GetString("QuickAccessButtons", resourceCulture);
            }
        }
        
        public static string QuickInfo {
            get {
                return ResourceManager.GetString("QuickInfo", resourceCulture);
            }
        }
        
        public static string RacialIdentityAlert {
            get {
                return ResourceManager.GetString("RacialIdentityAlert", resourceCulture);
            }
        }
        
        public static string RacialIdentityCheckboxErrorMessage {
            get {
                return ResourceManager.GetString("RacialIdentityCheckboxErrorMessage", resourceCulture);
            }
        }
        
        public static string RacialIdentityQuestion {
            get {
                return ResourceManager.GetString("RacialIdentityQuestion", resourceCulture);
            }
        }
        
        public static string Radio1d {
            get {
                return ResourceManager.GetString("Radio1d", resourceCulture);
            }
        }
        
        public static string Radio1m {
            get {
                return ResourceManager.GetString("Radio1m", resourceCulture);
            }
        }
        
        public static string Radio1w {
            get {
                return ResourceManager.GetString("Radio1w", resourceCulture);
            }
        }
        
        public static string Radio1y {
            get {
                return ResourceManager.GetString("Radio1y", resourceCulture);
            }
        }
        
        public static string Radio3m {
            get {
                return ResourceManager.GetString("Radio3m", resourceCulture);
            }
        }
        
        public static string Radio6m {
            get {
                return ResourceManager.GetString("Radio6m", resourceCulture);
            }
        }
        
        public static string RadioAll {
            get {
                return ResourceManager.GetString("RadioAll", resourceCulture);
            }
        }
        
        public static string RangePt1 {
            get {
                return ResourceManager.GetString("RangePt1", resourceCulture);
            }
        }
        
        public static string RangePt2 {
            get {
                return ResourceManager.GetString("RangePt2", resourceCulture);
            }
        }
        
        public static string RangePt3 {
            get {
                return ResourceManager.GetString("RangePt3", resourceCulture);
            }
        }
        
        public static string Rank {
            get {
                return ResourceManager.GetString("Rank", resourceCulture);
            }
        }
        
        public static string Rate {
            get {
                return ResourceManager.GetString("Rate", resourceCulture);
            }
        }
        
        public static string rbtFamalyStatusRelated {
            get {
                return ResourceManager.GetString("rbtFamalyStatusRelated", resourceCulture);
            }
        }
        
        public static string rbtFamalyStatusSingle {
            get {
                return ResourceManager.GetString("rbtFamalyStatusSingle", resourceCulture);
            }
        }
        
        public static string Rclient {
            get {
                return ResourceManager.GetString("Rclient", resourceCulture);
            }
        }
        
        public static string Rdate {
            get {
                return ResourceManager.GetString("Rdate", resourceCulture);
            }
        }
        
        public static string Ready {
            get {
                return ResourceManager.GetString("Ready", resourceCulture);
            }
        }
        
        public static string ReadyToActivate {
            get {
                return ResourceManager.GetString("ReadyToActivate", resourceCulture);
            }
        }
        
        public static string ReadyToActivateText {
            get {
                return ResourceManager.GetString("ReadyToActivateText", resourceCulture);
            }
        }
        
        public static string Reason {
            get {
                return ResourceManager.GetString("Reason", resourceCulture);
            }
        }
        
        public static string ReasonBarring {
            get {
                return ResourceManager.GetString("ReasonBarring", resourceCulture);
            }
        }
        
        public static string ReasonForAbandoned {
            get {
                return ResourceManager.GetString("ReasonForAbandoned", resourceCulture);
            }
        }
        
        public static string ReasonForBookout {
            get {
                return ResourceManager.GetString("ReasonForBookout", resourceCulture);
            }
        }
        
        public static string ReasonForDisbanded {
            get {
                return ResourceManager.GetString("ReasonForDisbanded", resourceCulture);
            }
        }
        
        public static string ReasonForDischarge {
            get {
                return ResourceManager.GetString("ReasonForDischarge", resourceCulture);
            }
        }
        
        public static string ReasonForDischargeBookOut {
            get {
                return ResourceManager.GetString("ReasonForDischargeBookOut", resourceCulture);
            }
        }
        
        public static string ReasonForService {
            get {
                return ResourceManager.GetString("ReasonForService", resourceCulture);
            }
        }
        
        public static string ReasonForTA {
            get {
                return ResourceManager.GetString("ReasonForTA", resourceCulture);
            }
        }
        
        public static string ReasonHousingNotSecured {
            get {
                return ResourceManager.GetString("ReasonHousingNotSecured", resourceCulture);
            }
        }
        
        public static string ReasonLeftHousing {
            get {
                return ResourceManager.GetString("ReasonLeftHousing", resourceCulture);
            }
        }
        
        public static string ReasonOnList {
            get {
                return ResourceManager.GetString("ReasonOnList", resourceCulture);
            }
        }
        
        public static string ReasonServiceRestricted {
            get {
                return ResourceManager.GetString("ReasonServiceRestricted", resourceCulture);
            }
        }
        
        public static string RebuildIndex {
            get {
                return ResourceManager.GetString("RebuildIndex", resourceCulture);
            }
        }
        
        public static string RebuildIndexDesc {
            get {
                return ResourceManager.GetString("RebuildIndexDesc", resourceCulture);
            }
        }
        
        public static string ReceiptNumber {
            get {
                return ResourceManager.GetString("ReceiptNumber", resourceCulture);
            }
        }
        
        public static string ReceiveEmailConfirm {
            get {
                return ResourceManager.GetString("ReceiveEmailConfirm", resourceCulture);
            }
        }
        
        public static string RecentInteractionDate {
            get {
                return ResourceManager.GetString("RecentInteractionDate", resourceCulture);
            }
        }
        
        public static string RecentInteractionModule {
            get {
                return ResourceManager.GetString("RecentInteractionModule", resourceCulture);
            }
        }
        
        public static string Reception {
            get {
                return ResourceManager.GetString("Reception", resourceCulture);
            }
        }
        
        public static string RecommendedTopics {
            get {
                return ResourceManager.GetString("RecommendedTopics", resourceCulture);
            }
        }
        
        public static string RecordList {
            get {
                return ResourceManager.GetString("RecordList", resourceCulture);
            }
        }
        
        public static string RecordPlacementAttempt {
            get {
                return ResourceManager.GetString("RecordPlacementAttempt", resourceCulture);
            }
        }
        
        public static string Recurrence {
            get {
                return ResourceManager.GetString("Recurrence", resourceCulture);
            }
        }
        
        public static string ReferableFrom {
            get {
                return ResourceManager.GetString("ReferableFrom", resourceCulture);
            }
        }
        
        public static string ReferableTo {
            get {
                return ResourceManager.GetString("ReferableTo", resourceCulture);
            }
        }
        
        public static string ReferredByName {
            get {
                return ResourceManager.GetString("ReferredByName", resourceCulture);
            }
        }
        
        public static string ReferredFilter {
            get {
                return ResourceManager.GetString("ReferredFilter", resourceCulture);
            }
        }
        
        public static string ReferredFrom {
            get {
                return ResourceManager.GetString("ReferredFrom", resourceCulture);
            }
        }
        
        public static string ReferredTo {
            get {
                return ResourceManager.GetString("ReferredTo", resourceCulture);
            }
        }
        
        public static string ReferrerCategoryType {
            get {
                return ResourceManager.GetString("ReferrerCategoryType", resourceCulture);
            }
        }
        
        public static string ReferrerCategType {
            get {
                return ResourceManager.GetString("ReferrerCategType", resourceCulture);
            }
        }
        
        public static string RefillDate {
            get {
                return ResourceManager.GetString("RefillDate", resourceCulture);
            }
        }
        
        public static string RefillMedication {
            get {
                return ResourceManager.GetString("RefillMedication", resourceCulture);
            }
        }
        
        public static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        public static string RefreshOccupancy {
            get {
                return ResourceManager.GetString("RefreshOccupancy", resourceCulture);
            }
        }
        
        public static string RefreshRoomsBeds {
            get {
                return ResourceManager.GetString("RefreshRoomsBeds", resourceCulture);
            }
        }
        
        public static string Refugee {
            get {
                return ResourceManager.GetString("Refugee", resourceCulture);
            }
        }
        
        public static string RefugeeClaimant {
            get {
                return ResourceManager.GetString("RefugeeClaimant", resourceCulture);
            }
        }
        
        public static string Refused {
            get {
                return ResourceManager.GetString("Refused", resourceCulture);
            }
        }
        
        public static string RegardingClient {
            get {
                return ResourceManager.GetString("RegardingClient", resourceCulture);
            }
        }
        
        public static string RegBanner_ClickHereToGo {
            get {
                return ResourceManager.GetString("RegBanner_ClickHereToGo", resourceCulture);
            }
        }
        
        public static string RegBanner_DaysLeftInTrial {
            get {
                return ResourceManager.GetString("RegBanner_DaysLeftInTrial", resourceCulture);
            }
        }
        
        public static string RegBanner_RegOnlyDoneByAdmin {
            get {
                return ResourceManager.GetString("RegBanner_RegOnlyDoneByAdmin", resourceCulture);
            }
        }
        
        public static string RegBanner_UnregisteredInstance {
            get {
                return ResourceManager.GetString("RegBanner_UnregisteredInstance", resourceCulture);
            }
        }
        
        public static string Registration {
            get {
                return ResourceManager.GetString("Registration", resourceCulture);
            }
        }
        
        public static string RegistrationList {
            get {
                return ResourceManager.GetString("RegistrationList", resourceCulture);
            }
        }
        
        public static string RegistryWeekDataSet {
            get {
                return ResourceManager.GetString("RegistryWeekDataSet", resourceCulture);
            }
        }
        
        public static string RegistryWeekYN {
            get {
                return ResourceManager.GetString("RegistryWeekYN", resourceCulture);
            }
        }
        
        public static string Reject {
            get {
                return ResourceManager.GetString("Reject", resourceCulture);
            }
        }
        
        public static string Relationship {
            get {
                return ResourceManager.GetString("Relationship", resourceCulture);
            }
        }
        
        public static string RelationshipToFamilyHead {
            get {
                return ResourceManager.GetString("RelationshipToFamilyHead", resourceCulture);
            }
        }
        
        public static string RelationshipToParent {
            get {
                return ResourceManager.GetString("RelationshipToParent", resourceCulture);
            }
        }
        
        public static string RelationshipType {
            get {
                return ResourceManager.GetString("RelationshipType", resourceCulture);
            }
        }
        
        public static string RelationToParent {
            get {
                return ResourceManager.GetString("RelationToParent", resourceCulture);
            }
        }
        
        public static string ReleaseAndSecureUnit {
            get {
                return ResourceManager.GetString("ReleaseAndSecureUnit", resourceCulture);
            }
        }
        
        public static string ReleaseDate {
            get {
                return ResourceManager.GetString("ReleaseDate", resourceCulture);
            }
        }
        
        public static string ReleaseNotes {
            get {
                return ResourceManager.GetString("ReleaseNotes", resourceCulture);
            }
        }
        
        public static string Reload {
            get {
                return ResourceManager.GetString("Reload", resourceCulture);
            }
        }
        
        public static string Reminder {
            get {
                return ResourceManager.GetString("Reminder", resourceCulture);
            }
        }
        
        public static string ReminderText {
            get {
                return ResourceManager.GetString("ReminderText", resourceCulture);
            }
        }
        
        public static string Remove {
            get {
                return ResourceManager.GetString("Remove", resourceCulture);
            }
        }
        
        public static string RemovePitShift {
            get {
                return ResourceManager.GetString("RemovePitShift", resourceCulture);
            }
        }
        
        public static string Rent {
            get {
                return ResourceManager.GetString("Rent", resourceCulture);
            }
        }
        
        public static string ReorderDropDownValues {
            get {
                return ResourceManager.GetString("ReorderDropDownValues", resourceCulture);
            }
        }
        
        public static string RepCalcAgeBeginningEachTransaction {
            get {
                return ResourceManager.GetString("RepCalcAgeBeginningEachTransaction", resourceCulture);
            }
        }
        
        public static string RepCalcAgeBeginningPeriod {
            get {
                return ResourceManager.GetString("RepCalcAgeBeginningPeriod", resourceCulture);
            }
        }
        
        public static string RepCalcAgeCurrentDate {
            get {
                return ResourceManager.GetString("RepCalcAgeCurrentDate", resourceCulture);
            }
        }
        
        public static string RepCalcAgeEndEachTransaction {
            get {
                return ResourceManager.GetString("RepCalcAgeEndEachTransaction", resourceCulture);
            }
        }
        
        public static string RepCalcAgeEndPeriod {
            get {
                return ResourceManager.GetString("RepCalcAgeEndPeriod", resourceCulture);
            }
        }
        
        public static string RepCalcAgeMiddleEachTransaction {
            get {
                return ResourceManager.GetString("RepCalcAgeMiddleEachTransaction", resourceCulture);
            }
        }
        
        public static string RepCalcAgeMiddlePeriod {
            get {
                return ResourceManager.GetString("RepCalcAgeMiddlePeriod", resourceCulture);
            }
        }
        
        public static string Replicate {
            get {
                return ResourceManager.GetString("Replicate", resourceCulture);
            }
        }
        
        public static string Replies {
            get {
                return ResourceManager.GetString("Replies", resourceCulture);
            }
        }
        
        public static string reply {
            get {
                return ResourceManager.GetString("reply", resourceCulture);
            }
        }
        
        public static string replyAll {
            get {
                return ResourceManager.GetString("replyAll", resourceCulture);
            }
        }
        
        public static string ReportAdd {
            get {
                return ResourceManager.GetString("ReportAdd", resourceCulture);
            }
        }
        
        public static string ReportAddCustom {
            get {
                return ResourceManager.GetString("ReportAddCustom", resourceCulture);
            }
        }
        
        public static string ReportAvailableNew {
            get {
                return ResourceManager.GetString("ReportAvailableNew", resourceCulture);
            }
        }
        
        public static string ReportAvailableUpdate {
            get {
                return ResourceManager.GetString("ReportAvailableUpdate", resourceCulture);
            }
        }
        
        public static string ReportCategories {
            get {
                return ResourceManager.GetString("ReportCategories", resourceCulture);
            }
        }
        
        public static string ReportDate {
            get {
                return ResourceManager.GetString("ReportDate", resourceCulture);
            }
        }
        
        public static string ReportExportOptions {
            get {
                return ResourceManager.GetString("ReportExportOptions", resourceCulture);
            }
        }
        
        public static string ReportGenerator {
            get {
                return ResourceManager.GetString("ReportGenerator", resourceCulture);
            }
        }
        
        public static string ReportInfoMissing {
            get {
                return ResourceManager.GetString("ReportInfoMissing", resourceCulture);
            }
        }
        
        public static string ReportList {
            get {
                return ResourceManager.GetString("ReportList", resourceCulture);
            }
        }
        
        public static string ReportManager {
            get {
                return ResourceManager.GetString("ReportManager", resourceCulture);
            }
        }
        
        public static string ReportName {
            get {
                return ResourceManager.GetString("ReportName", resourceCulture);
            }
        }
        
        public static string ReportNewAvailable {
            get {
                return ResourceManager.GetString("ReportNewAvailable", resourceCulture);
            }
        }
        
        public static string ReportOptionsFor {
            get {
                return ResourceManager.GetString("ReportOptionsFor", resourceCulture);
            }
        }
        
        public static string ReportsDisplay {
            get {
                return ResourceManager.GetString("ReportsDisplay", resourceCulture);
            }
        }
        
        public static string ReportsText {
            get {
                return ResourceManager.GetString("ReportsText", resourceCulture);
            }
        }
        
        public static string ReportUpdateAvailable {
            get {
                return ResourceManager.GetString("ReportUpdateAvailable", resourceCulture);
            }
        }
        
        public static string ReportViewerError {
            get {
                return ResourceManager.GetString("ReportViewerError", resourceCulture);
            }
        }
        
        public static string ReportViewerSubError {
            get {
                return ResourceManager.GetString("ReportViewerSubError", resourceCulture);
            }
        }
        
        public static string ReportViewInfo {
            get {
                return ResourceManager.GetString("ReportViewInfo", resourceCulture);
            }
        }
        
        public static string Representing {
            get {
                return ResourceManager.GetString("Representing", resourceCulture);
            }
        }
        
        public static string RequestedBeds {
            get {
                return ResourceManager.GetString("RequestedBeds", resourceCulture);
            }
        }
        
        public static string RequestedBy {
            get {
                return ResourceManager.GetString("RequestedBy", resourceCulture);
            }
        }
        
        public static string RequestedDate {
            get {
                return ResourceManager.GetString("RequestedDate", resourceCulture);
            }
        }
        
        public static string RequestedRole {
            get {
                return ResourceManager.GetString("RequestedRole", resourceCulture);
            }
        }
        
        public static string RequestingAgencyType {
            get {
                return ResourceManager.GetString("RequestingAgencyType", resourceCulture);
            }
        }
        
        public static string RequiredPt1 {
            get {
                return ResourceManager.GetString("RequiredPt1", resourceCulture);
            }
        }
        
        public static string RequiredPt2 {
            get {
                return ResourceManager.GetString("RequiredPt2", resourceCulture);
            }
        }
        
        public static string ReScore {
            get {
                return ResourceManager.GetString("ReScore", resourceCulture);
            }
        }
        
        public static string Reservation {
            get {
                return ResourceManager.GetString("Reservation", resourceCulture);
            }
        }
        
        public static string ReservationConflict {
            get {
                return ResourceManager.GetString("ReservationConflict", resourceCulture);
            }
        }
        
        public static string ReservationConflictStay {
            get {
                return ResourceManager.GetString("ReservationConflictStay", resourceCulture);
            }
        }
        
        public static string ReservationFor {
            get {
                return ResourceManager.GetString("ReservationFor", resourceCulture);
            }
        }
        
        public static string Reservations {
            get {
                return ResourceManager.GetString("Reservations", resourceCulture);
            }
        }
        
        public static string ReservationsList {
            get {
                return ResourceManager.GetString("ReservationsList", resourceCulture);
            }
        }
        
        public static string ReservationStatus {
            get {
                return ResourceManager.GetString("ReservationStatus", resourceCulture);
            }
        }
        
        public static string Reserve {
            get {
                return ResourceManager.GetString("Reserve", resourceCulture);
            }
        }
        
        public static string Reserved {
            get {
                return ResourceManager.GetString("Reserved", resourceCulture);
            }
        }
        
        public static string ReservedForAFutureDate {
            get {
                return ResourceManager.GetString("ReservedForAFutureDate", resourceCulture);
            }
        }
        
        public static string ReservedForToday {
            get {
                return ResourceManager.GetString("ReservedForToday", resourceCulture);
            }
        }
        
        public static string Reset {
            get {
                return ResourceManager.GetString("Reset", resourceCulture);
            }
        }
    }
}
