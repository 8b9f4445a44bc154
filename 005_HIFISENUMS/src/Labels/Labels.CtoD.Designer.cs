namespace HIFIS.ENUMS.Labels {
    using System;
    
    
    public partial class Labels {
        
        /// <summary>
        ///   Looks up a localized string similar to Client&apos;s Weight.
        /// </summary>
        public static string ClientWeight {
            get {
                return ResourceManager.GetString("ClientWeight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client&apos;s Weight (kg).
        /// </summary>
        public static string ClientWeightKG {
            get {
                return ResourceManager.GetString("ClientWeightKG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client&apos;s Weight (lbs).
        /// </summary>
        public static string ClientWeightLB {
            get {
                return ResourceManager.GetString("ClientWeightLB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clone.
        /// </summary>
        public static string Clone {
            get {
                return ResourceManager.GetString("Clone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        public static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close Message.
        /// </summary>
        public static string CloseBulletin {
            get {
                return ResourceManager.GetString("CloseBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You have entered data into this page. Would you like to save it before closing?.
        /// </summary>
        public static string CloseConfirmation {
            get {
                return ResourceManager.GetString("CloseConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Closed.
        /// </summary>
        public static string Closed {
            get {
                return ResourceManager.GetString("Closed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close Record.
        /// </summary>
        public static string CloseRecord {
            get {
                return ResourceManager.GetString("CloseRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster.
        /// </summary>
        public static string Cluster {
            get {
                return ResourceManager.GetString("Cluster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The selection for Cluster should coincide with the default cluster for the service provider in the Primary program..
        /// </summary>
        public static string ClusterAndPrimaryProviderMatchError {
            get {
                return ResourceManager.GetString("ClusterAndPrimaryProviderMatchError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster Name.
        /// </summary>
        public static string ClusterName {
            get {
                return ResourceManager.GetString("ClusterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clusters.
        /// </summary>
        public static string Clusters {
            get {
                return ResourceManager.GetString("Clusters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cluster SP List.
        /// </summary>
        public static string ClusterSPList {
            get {
                return ResourceManager.GetString("ClusterSPList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Case Management activity.
        /// </summary>
        public static string CMactivity {
            get {
                return ResourceManager.GetString("CMactivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Causes of Homelessness Questions.
        /// </summary>
        public static string COHQuestions {
            get {
                return ResourceManager.GetString("COHQuestions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Collapsed View.
        /// </summary>
        public static string CollapsedView {
            get {
                return ResourceManager.GetString("CollapsedView", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Colour.
        /// </summary>
        public static string Colour {
            get {
                return ResourceManager.GetString("Colour", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Columns.
        /// </summary>
        public static string Columns {
            get {
                return ResourceManager.GetString("Columns", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coming Soon....
        /// </summary>
        public static string ComingSoon {
            get {
                return ResourceManager.GetString("ComingSoon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comma.
        /// </summary>
        public static string Comma {
            get {
                return ResourceManager.GetString("Comma", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Commands.
        /// </summary>
        public static string Commands {
            get {
                return ResourceManager.GetString("Commands", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        public static string Comment {
            get {
                return ResourceManager.GetString("Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment Review.
        /// </summary>
        public static string CommentReview {
            get {
                return ResourceManager.GetString("CommentReview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comments.
        /// </summary>
        public static string Comments {
            get {
                return ResourceManager.GetString("Comments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Common Text.
        /// </summary>
        public static string CommonText {
            get {
                return ResourceManager.GetString("CommonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Communication.
        /// </summary>
        public static string Communication {
            get {
                return ResourceManager.GetString("Communication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Company.
        /// </summary>
        public static string Company {
            get {
                return ResourceManager.GetString("Company", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Complete.
        /// </summary>
        public static string Complete {
            get {
                return ResourceManager.GetString("Complete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        /// </summary>
        public static string Completed {
            get {
                return ResourceManager.GetString("Completed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Complete a new questionnaire while previous questionaire is still unanswered.
        /// </summary>
        public static string CompleteNewQuestionnaire {
            get {
                return ResourceManager.GetString("CompleteNewQuestionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please fill out the form below to obtain consent to release information for the following client..
        /// </summary>
        public static string CompleteTheForm {
            get {
                return ResourceManager.GetString("CompleteTheForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Concurrency conflict occurred.
        /// </summary>
        public static string ConcurrencyConflict {
            get {
                return ResourceManager.GetString("ConcurrencyConflict", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conduct Assessment Actions.
        /// </summary>
        public static string ConductAssessment {
            get {
                return ResourceManager.GetString("ConductAssessment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confidential.
        /// </summary>
        public static string ConfidentialYN {
            get {
                return ResourceManager.GetString("ConfidentialYN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Admission.
        /// </summary>
        public static string ConfirmAdmission {
            get {
                return ResourceManager.GetString("ConfirmAdmission", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirmation.
        /// </summary>
        public static string Confirmation {
            get {
                return ResourceManager.GetString("Confirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm Cluster Merge.
        /// </summary>
        public static string ConfirmClusterMerge {
            get {
                return ResourceManager.GetString("ConfirmClusterMerge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Confirm.
        /// </summary>
        public static string ConfirmMessage {
            get {
                return ResourceManager.GetString("ConfirmMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conflict Type.
        /// </summary>
        public static string ConflictType {
            get {
                return ResourceManager.GetString("ConflictType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Conflict Types.
        /// </summary>
        public static string ConflictTypes {
            get {
                return ResourceManager.GetString("ConflictTypes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consent.
        /// </summary>
        public static string Consent {
            get {
                return ResourceManager.GetString("Consent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consent Dialog.
        /// </summary>
        public static string ConsentDialogTitle {
            get {
                return ResourceManager.GetString("ConsentDialogTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This family head already has a current consent..
        /// </summary>
        public static string ConsentDuplicateMessage {
            get {
                return ResourceManager.GetString("ConsentDuplicateMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following client has a consent to release personal information on record, but those members do not. Click Save to apply the existing consent to the following members:\n\r{0}.
        /// </summary>
        public static string ConsentErrorOveragePt1 {
            get {
                return ResourceManager.GetString("ConsentErrorOveragePt1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If this household type is correct, none of the members listed in the Household Relationships section should have a Consent to Release Personal Information. A Consent to Release Personal Information can only be recorded for the Family Head. Please remove the Consent to Release Personal Information for the members with the listed consents..
        /// </summary>
        public static string ConsentErrorOveragePt2 {
            get {
                return ResourceManager.GetString("ConsentErrorOveragePt2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The following client has a Consent to Release Personal Information, but the minor(s) do not:\n\r{0}.
        /// </summary>
        public static string ConsentErrorUnderagePt1 {
            get {
                return ResourceManager.GetString("ConsentErrorUnderagePt1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please ensure that the Family Head has a Consent, or remove the Consent from their record..
        /// </summary>
        public static string ConsentErrorUnderagePt2 {
            get {
                return ResourceManager.GetString("ConsentErrorUnderagePt2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiry Date.
        /// </summary>
        public static string ConsentExpiryDate {
            get {
                return ResourceManager.GetString("ConsentExpiryDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consent Expiry Days.
        /// </summary>
        public static string ConsentExpiryDays {
            get {
                return ResourceManager.GetString("ConsentExpiryDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consent needs to be granted to a Family Head..
        /// </summary>
        public static string ConsentFamilyHeadRequiredErrorMsg {
            get {
                return ResourceManager.GetString("ConsentFamilyHeadRequiredErrorMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consent Given.
        /// </summary>
        public static string ConsentGiven {
            get {
                return ResourceManager.GetString("ConsentGiven", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thank you for reaching out to seek support. In order move forward in Homeless Individuals and Families Information System (HIFIS) , we need {0}&apos;s consent to access their personal information for the purpose of support planning..
        /// </summary>
        public static string ConsentModalText {
            get {
                return ResourceManager.GetString("ConsentModalText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to At least one client must be selected as a household head to receive services..
        /// </summary>
        public static string ConsentRequiredErrorMsg {
            get {
                return ResourceManager.GetString("ConsentRequiredErrorMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Date.
        /// </summary>
        public static string ConsentStartDate {
            get {
                return ResourceManager.GetString("ConsentStartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consent Status.
        /// </summary>
        public static string ConsentStatus {
            get {
                return ResourceManager.GetString("ConsentStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Consent Type.
        /// </summary>
        public static string ConsentType {
            get {
                return ResourceManager.GetString("ConsentType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact.
        /// </summary>
        public static string Contact {
            get {
                return ResourceManager.GetString("Contact", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact City.
        /// </summary>
        public static string ContactCity {
            get {
                return ResourceManager.GetString("ContactCity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Country.
        /// </summary>
        public static string ContactCountry {
            get {
                return ResourceManager.GetString("ContactCountry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Email.
        /// </summary>
        public static string ContactEmail {
            get {
                return ResourceManager.GetString("ContactEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact the HIFIS Support Desk.
        /// </summary>
        public static string ContactHIFISSupportDesk {
            get {
                return ResourceManager.GetString("ContactHIFISSupportDesk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Info.
        /// </summary>
        public static string ContactInfo {
            get {
                return ResourceManager.GetString("ContactInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact's Information.
        /// </summary>
        public static string ContactInformation {
            get {
                return ResourceManager.GetString("ContactInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Information.
        /// </summary>
        public static string ContactInformationTitle {
            get {
                return ResourceManager.GetString("ContactInformationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact List.
        /// </summary>
        public static string ContactList {
            get {
                return ResourceManager.GetString("ContactList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Name.
        /// </summary>
        public static string ContactName {
            get {
                return ResourceManager.GetString("ContactName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Phone.
        /// </summary>
        public static string ContactPhone {
            get {
                return ResourceManager.GetString("ContactPhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Phone 1.
        /// </summary>
        public static string ContactPhone1 {
            get {
                return ResourceManager.GetString("ContactPhone1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Phone 2.
        /// </summary>
        public static string ContactPhone2 {
            get {
                return ResourceManager.GetString("ContactPhone2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Phone (mobile).
        /// </summary>
        public static string ContactPhoneMobile {
            get {
                return ResourceManager.GetString("ContactPhoneMobile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Postal Code.
        /// </summary>
        public static string ContactPostalCode {
            get {
                return ResourceManager.GetString("ContactPostalCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Province.
        /// </summary>
        public static string ContactProvince {
            get {
                return ResourceManager.GetString("ContactProvince", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact Type.
        /// </summary>
        public static string ContactType {
            get {
                return ResourceManager.GetString("ContactType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contagious.
        /// </summary>
        public static string Contagious {
            get {
                return ResourceManager.GetString("Contagious", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Continue With New Assessment.
        /// </summary>
        public static string ContinueWithNewAssessment {
            get {
                return ResourceManager.GetString("ContinueWithNewAssessment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contractor.
        /// </summary>
        public static string Contractor {
            get {
                return ResourceManager.GetString("Contractor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contributing Factor.
        /// </summary>
        public static string ContributingFactor {
            get {
                return ResourceManager.GetString("ContributingFactor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bulletin.
        /// </summary>
        public static string controllerText_HifisBulletinPrint {
            get {
                return ResourceManager.GetString("controllerText_HifisBulletinPrint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Links &amp; Bulletins.
        /// </summary>
        public static string controllerText_HifisLinksBulletin {
            get {
                return ResourceManager.GetString("controllerText_HifisLinksBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message.
        /// </summary>
        public static string controllerText_HifisMessage {
            get {
                return ResourceManager.GetString("controllerText_HifisMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Control Panel.
        /// </summary>
        public static string ControlPanel {
            get {
                return ResourceManager.GetString("ControlPanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To complete your Coordinated Access Assessment, a valid client consent needs to be filled in. Click the button below to create a consent record.
        ///
        ///After the consent is created, please return to the Assessment and click Save.
        /// </summary>
        public static string CoordinatedAccessConsentRemindeText {
            get {
                return ResourceManager.GetString("CoordinatedAccessConsentRemindeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coordinated Access Export.
        /// </summary>
        public static string CoordinatedAccessExport {
            get {
                return ResourceManager.GetString("CoordinatedAccessExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coordinated Access Household Type.
        /// </summary>
        public static string CoordinatedAccessHouseholdType {
            get {
                return ResourceManager.GetString("CoordinatedAccessHouseholdType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Custom Tables.
        /// </summary>
        public static string CopyCustomTables {
            get {
                return ResourceManager.GetString("CopyCustomTables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy from Organization ID.
        /// </summary>
        public static string CopyFromOrganizationID {
            get {
                return ResourceManager.GetString("CopyFromOrganizationID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Lookups from Shared Table.
        /// </summary>
        public static string CopyLookupsFromSP {
            get {
                return ResourceManager.GetString("CopyLookupsFromSP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Lookup Values.
        /// </summary>
        public static string CopyLookUpValues {
            get {
                return ResourceManager.GetString("CopyLookUpValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Mandatories.
        /// </summary>
        public static string CopyMandatories {
            get {
                return ResourceManager.GetString("CopyMandatories", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Mandatories from Shared Table.
        /// </summary>
        public static string CopyMandatoriesFrom {
            get {
                return ResourceManager.GetString("CopyMandatoriesFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Programs.
        /// </summary>
        public static string CopyPrograms {
            get {
                return ResourceManager.GetString("CopyPrograms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Questionnaires.
        /// </summary>
        public static string CopyQuestionnaires {
            get {
                return ResourceManager.GetString("CopyQuestionnaires", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Rights Templates.
        /// </summary>
        public static string CopyRightsTemplates {
            get {
                return ResourceManager.GetString("CopyRightsTemplates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Settings.
        /// </summary>
        public static string CopySettings {
            get {
                return ResourceManager.GetString("CopySettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Template.
        /// </summary>
        public static string CopyTemplate {
            get {
                return ResourceManager.GetString("CopyTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Core and COH Core Related Questions.
        /// </summary>
        public static string CoreCOHCoreRelatedQuestions {
            get {
                return ResourceManager.GetString("CoreCOHCoreRelatedQuestions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Core Questions.
        /// </summary>
        public static string CoreQuestions {
            get {
                return ResourceManager.GetString("CoreQuestions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not Load Booked In Clients.
        /// </summary>
        public static string CouldNotLoadBookedInClients {
            get {
                return ResourceManager.GetString("CouldNotLoadBookedInClients", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could Not Load Client Profiles.
        /// </summary>
        public static string CouldNotLoadClientProfiles {
            get {
                return ResourceManager.GetString("CouldNotLoadClientProfiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could Not Show Client Profile.
        /// </summary>
        public static string CouldNotShowClientProfile {
            get {
                return ResourceManager.GetString("CouldNotShowClientProfile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counted by.
        /// </summary>
        public static string Countedby {
            get {
                return ResourceManager.GetString("Countedby", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counterpart.
        /// </summary>
        public static string Counterpart {
            get {
                return ResourceManager.GetString("Counterpart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counterpart is the Victim.
        /// </summary>
        public static string CounterpartIsVictim {
            get {
                return ResourceManager.GetString("CounterpartIsVictim", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Counterpart Role.
        /// </summary>
        public static string CounterpartRole {
            get {
                return ResourceManager.GetString("CounterpartRole", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Country.
        /// </summary>
        public static string Country {
            get {
                return ResourceManager.GetString("Country", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Country of Birth.
        /// </summary>
        public static string CountryOfBirth {
            get {
                return ResourceManager.GetString("CountryOfBirth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create and Add Member.
        /// </summary>
        public static string CreateAndAddMember {
            get {
                return ResourceManager.GetString("CreateAndAddMember", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Custom Table.
        /// </summary>
        public static string CreateCustomTable {
            get {
                return ResourceManager.GetString("CreateCustomTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Created By.
        /// </summary>
        public static string CreatedByName {
            get {
                return ResourceManager.GetString("CreatedByName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Family.
        /// </summary>
        public static string CreateFamily {
            get {
                return ResourceManager.GetString("CreateFamily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Full Data Set.
        /// </summary>
        public static string CreateFullDataSet {
            get {
                return ResourceManager.GetString("CreateFullDataSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Offline Stay.
        /// </summary>
        public static string CreateHistoricalStay {
            get {
                return ResourceManager.GetString("CreateHistoricalStay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Ontario Export.
        /// </summary>
        public static string CreateOntarioExport {
            get {
                return ResourceManager.GetString("CreateOntarioExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Program Count Live Badges.
        /// </summary>
        public static string CreatePitLiveVolunteers {
            get {
                return ResourceManager.GetString("CreatePitLiveVolunteers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a Program Count Survey Question.
        /// </summary>
        public static string CreatePitQuestionnaire {
            get {
                return ResourceManager.GetString("CreatePitQuestionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy Program Count Live Shift into a New Shift.
        /// </summary>
        public static string CreatePitShift {
            get {
                return ResourceManager.GetString("CreatePitShift", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Program Count Survey Data Entry.
        /// </summary>
        public static string CreatePitSurveyDataEntry {
            get {
                return ResourceManager.GetString("CreatePitSurveyDataEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Program Count Live.
        /// </summary>
        public static string CreatePitSurveyLive {
            get {
                return ResourceManager.GetString("CreatePitSurveyLive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create a New Program Count Template.
        /// </summary>
        public static string CreatePitTemplate {
            get {
                return ResourceManager.GetString("CreatePitTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Questionnaire.
        /// </summary>
        public static string CreateQuestion {
            get {
                return ResourceManager.GetString("CreateQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update Questionnaire.
        /// </summary>
        public static string CreateQuestionnaire {
            get {
                return ResourceManager.GetString("CreateQuestionnaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Registry Week Data Set.
        /// </summary>
        public static string CreateRegistryWeekDataSet {
            get {
                return ResourceManager.GetString("CreateRegistryWeekDataSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Credentials Reset.
        /// </summary>
        public static string CredentialsReset {
            get {
                return ResourceManager.GetString("CredentialsReset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Crystal Report Error.
        /// </summary>
        public static string CrystalReportError {
            get {
                return ResourceManager.GetString("CrystalReportError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred while analyzing the data for the report requested. 
        ///Please review if the selected filter is correct or call support to find the reason of the error. .
        /// </summary>
        public static string CrystalReportErrorMessage {
            get {
                return ResourceManager.GetString("CrystalReportErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Curfew.
        /// </summary>
        public static string Curfew {
            get {
                return ResourceManager.GetString("Curfew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current.
        /// </summary>
        public static string Current {
            get {
                return ResourceManager.GetString("Current", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Messages.
        /// </summary>
        public static string CurrentBulletins {
            get {
                return ResourceManager.GetString("CurrentBulletins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Client.
        /// </summary>
        public static string CurrentClient {
            get {
                return ResourceManager.GetString("CurrentClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Culture.
        /// </summary>
        public static string CurrentCulture {
            get {
                return ResourceManager.GetString("CurrentCulture", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Episode Days.
        /// </summary>
        public static string CurrentEpisodeDays {
            get {
                return ResourceManager.GetString("CurrentEpisodeDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Episode Days Homeless.
        /// </summary>
        public static string CurrentEpisodeDaysHomeless {
            get {
                return ResourceManager.GetString("CurrentEpisodeDaysHomeless", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Housing Type.
        /// </summary>
        public static string CurrentHousingType {
            get {
                return ResourceManager.GetString("CurrentHousingType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Currently Booked In.
        /// </summary>
        public static string CurrentlyBookedIn {
            get {
                return ResourceManager.GetString("CurrentlyBookedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Currently Logged In.
        /// </summary>
        public static string CurrentlyLoggedIn {
            get {
                return ResourceManager.GetString("CurrentlyLoggedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Passwords do not match.
        /// </summary>
        public static string CurrentPasswordCompare {
            get {
                return ResourceManager.GetString("CurrentPasswordCompare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Pill Count.
        /// </summary>
        public static string CurrentPillCount {
            get {
                return ResourceManager.GetString("CurrentPillCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Enrollments.
        /// </summary>
        public static string CurrentPrograms {
            get {
                return ResourceManager.GetString("CurrentPrograms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Current Allocations.
        /// </summary>
        public static string CurrentStays {
            get {
                return ResourceManager.GetString("CurrentStays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CurrentUser Rights.
        /// </summary>
        public static string CurrentUserRights {
            get {
                return ResourceManager.GetString("CurrentUserRights", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Indicators.
        /// </summary>
        public static string CustomIndicators {
            get {
                return ResourceManager.GetString("CustomIndicators", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customize Lookup Table Values.
        /// </summary>
        public static string CustomizeLookupTableValues {
            get {
                return ResourceManager.GetString("CustomizeLookupTableValues", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Report List.
        /// </summary>
        public static string CustomReportList {
            get {
                return ResourceManager.GetString("CustomReportList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Reports.
        /// </summary>
        public static string CustomReports {
            get {
                return ResourceManager.GetString("CustomReports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Table.
        /// </summary>
        public static string CustomTable {
            get {
                return ResourceManager.GetString("CustomTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Is Required.
        /// </summary>
        public static string CustomTableDropdownOtherIsRequired {
            get {
                return ResourceManager.GetString("CustomTableDropdownOtherIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} Is Required.
        /// </summary>
        public static string CustomTableFieldIsRequired {
            get {
                return ResourceManager.GetString("CustomTableFieldIsRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} must be selected from between {1} to {2} items..
        /// </summary>
        public static string CustomTableMultiSelectFieldMinMax {
            get {
                return ResourceManager.GetString("CustomTableMultiSelectFieldMinMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} must be between {1} and {2}.
        /// </summary>
        public static string CustomTableNumericFieldMinMax {
            get {
                return ResourceManager.GetString("CustomTableNumericFieldMinMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Tables.
        /// </summary>
        public static string CustomTables {
            get {
                return ResourceManager.GetString("CustomTables", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Tables.
        /// </summary>
        public static string CustomTablesTabName {
            get {
                return ResourceManager.GetString("CustomTablesTabName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} must be between {1} and {2} characters.
        /// </summary>
        public static string CustomTableTextFieldMinMax {
            get {
                return ResourceManager.GetString("CustomTableTextFieldMinMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cut-Off time.
        /// </summary>
        public static string CutOffTime {
            get {
                return ResourceManager.GetString("CutOffTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daily Expense.
        /// </summary>
        public static string DailyExpense {
            get {
                return ResourceManager.GetString("DailyExpense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Daily income.
        /// </summary>
        public static string Dailywage {
            get {
                return ResourceManager.GetString("Dailywage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Danger.
        /// </summary>
        public static string Danger {
            get {
                return ResourceManager.GetString("Danger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Database Maintenance.
        /// </summary>
        public static string DatabaseMaintenance {
            get {
                return ResourceManager.GetString("DatabaseMaintenance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data Export.
        /// </summary>
        public static string DataExport {
            get {
                return ResourceManager.GetString("DataExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data has been sent successfully.
        /// </summary>
        public static string DataSentSuccessfully {
            get {
                return ResourceManager.GetString("DataSentSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Start.
        /// </summary>
        public static string Date_Start {
            get {
                return ResourceManager.GetString("Date_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date and Time of TA.
        /// </summary>
        public static string DateAndTimeOfTA {
            get {
                return ResourceManager.GetString("DateAndTimeOfTA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Archived.
        /// </summary>
        public static string DateArchived {
            get {
                return ResourceManager.GetString("DateArchived", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Attempted.
        /// </summary>
        public static string DateAttempted {
            get {
                return ResourceManager.GetString("DateAttempted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Book Out.
        /// </summary>
        public static string DateBookOut {
            get {
                return ResourceManager.GetString("DateBookOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date change.
        /// </summary>
        public static string DateChange {
            get {
                return ResourceManager.GetString("DateChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Created.
        /// </summary>
        public static string DateClientCreated {
            get {
                return ResourceManager.GetString("DateClientCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date created.
        /// </summary>
        public static string DateCreated {
            get {
                return ResourceManager.GetString("DateCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date delivered on.
        /// </summary>
        public static string DateDeliveredOn {
            get {
                return ResourceManager.GetString("DateDeliveredOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Dispensed.
        /// </summary>
        public static string DateDispensed {
            get {
                return ResourceManager.GetString("DateDispensed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date End.
        /// </summary>
        public static string DateEnd {
            get {
                return ResourceManager.GetString("DateEnd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desired Housing Date.
        /// </summary>
        public static string DateExpectedMoveIn {
            get {
                return ResourceManager.GetString("DateExpectedMoveIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date From.
        /// </summary>
        public static string DateFrom {
            get {
                return ResourceManager.GetString("DateFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Secured.
        /// </summary>
        public static string DateHousingSecured {
            get {
                return ResourceManager.GetString("DateHousingSecured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Joined.
        /// </summary>
        public static string DateJoined {
            get {
                return ResourceManager.GetString("DateJoined", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date last edited.
        /// </summary>
        public static string DateLastEdited {
            get {
                return ResourceManager.GetString("DateLastEdited", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date last updated.
        /// </summary>
        public static string DateLastUpdated {
            get {
                return ResourceManager.GetString("DateLastUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Left Housing.
        /// </summary>
        public static string DateLeftHousing {
            get {
                return ResourceManager.GetString("DateLeftHousing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Moved In.
        /// </summary>
        public static string DateMovedIn {
            get {
                return ResourceManager.GetString("DateMovedIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Move In.
        /// </summary>
        public static string DateMoveIn {
            get {
                return ResourceManager.GetString("DateMoveIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date and time should not be before {0}.
        /// </summary>
        public static string DateNotBeforeTransaction {
            get {
                return ResourceManager.GetString("DateNotBeforeTransaction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Of Birth is the same as todays date..
        /// </summary>
        public static string DateOfBirthSameAsToday {
            get {
                return ResourceManager.GetString("DateOfBirthSameAsToday", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date of last review.
        /// </summary>
        public static string DateOfCheck {
            get {
                return ResourceManager.GetString("DateOfCheck", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date of Reservation.
        /// </summary>
        public static string DateOfReservation {
            get {
                return ResourceManager.GetString("DateOfReservation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Only.
        /// </summary>
        public static string DateOnly {
            get {
                return ResourceManager.GetString("DateOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dates.
        /// </summary>
        public static string Dates {
            get {
                return ResourceManager.GetString("Dates", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Search Ended.
        /// </summary>
        public static string DateSearchEnded {
            get {
                return ResourceManager.GetString("DateSearchEnded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Search Started.
        /// </summary>
        public static string DateSearchStarted {
            get {
                return ResourceManager.GetString("DateSearchStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date sent.
        /// </summary>
        public static string DateSent {
            get {
                return ResourceManager.GetString("DateSent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date Start.
        /// </summary>
        public static string DateStart {
            get {
                return ResourceManager.GetString("DateStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date taken.
        /// </summary>
        public static string DateTaken {
            get {
                return ResourceManager.GetString("DateTaken", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date To.
        /// </summary>
        public static string DateTo {
            get {
                return ResourceManager.GetString("DateTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date used to calculate number of SP interactions.
        /// </summary>
        public static string DateToCalculateSPInteract {
            get {
                return ResourceManager.GetString("DateToCalculateSPInteract", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day(s).
        /// </summary>
        public static string DayDays {
            get {
                return ResourceManager.GetString("DayDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Day(s).
        /// </summary>
        public static string Days {
            get {
                return ResourceManager.GetString("Days", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days Covered.
        /// </summary>
        public static string DaysCovered {
            get {
                return ResourceManager.GetString("DaysCovered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days homeless in past 3 years.
        /// </summary>
        public static string DaysHomelessinPastThreeYears {
            get {
                return ResourceManager.GetString("DaysHomelessinPastThreeYears", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days homeless in past year.
        /// </summary>
        public static string DaysHomelessInPastYear {
            get {
                return ResourceManager.GetString("DaysHomelessInPastYear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days per month.
        /// </summary>
        public static string Dayspermonth {
            get {
                return ResourceManager.GetString("Dayspermonth", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Days Since Last Activity.
        /// </summary>
        public static string DaysSinceLastActivity {
            get {
                return ResourceManager.GetString("DaysSinceLastActivity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deactivate.
        /// </summary>
        public static string Deactivate {
            get {
                return ResourceManager.GetString("Deactivate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deactivate Account.
        /// </summary>
        public static string DeactivateAccount {
            get {
                return ResourceManager.GetString("DeactivateAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to deactivate the following account?.
        /// </summary>
        public static string DeactivateConfirmation {
            get {
                return ResourceManager.GetString("DeactivateConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deactivate Failure.
        /// </summary>
        public static string DeactivateFailure {
            get {
                return ResourceManager.GetString("DeactivateFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deactivate Success.
        /// </summary>
        public static string DeactivateSuccess {
            get {
                return ResourceManager.GetString("DeactivateSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deceased.
        /// </summary>
        public static string Deceased {
            get {
                return ResourceManager.GetString("Deceased", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default data saved successfully.
        /// </summary>
        public static string DefaultDataSavedMessage {
            get {
                return ResourceManager.GetString("DefaultDataSavedMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Service Provider.
        /// </summary>
        public static string DefaultServiceProvider {
            get {
                return ResourceManager.GetString("DefaultServiceProvider", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Additional Contact Info.
        /// </summary>
        public static string DeleteAdditionalContactInfo {
            get {
                return ResourceManager.GetString("DeleteAdditionalContactInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Attached Document.
        /// </summary>
        public static string DeleteAttachedDocument {
            get {
                return ResourceManager.GetString("DeleteAttachedDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Bulletin.
        /// </summary>
        public static string DeleteBulletin {
            get {
                return ResourceManager.GetString("DeleteBulletin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Cluster.
        /// </summary>
        public static string DeleteCluster {
            get {
                return ResourceManager.GetString("DeleteCluster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do You Want To Delete This Record?.
        /// </summary>
        public static string DeleteConfirmation {
            get {
                return ResourceManager.GetString("DeleteConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hifis_DeleteFailure.
        /// </summary>
        public static string DeleteFailure {
            get {
                return ResourceManager.GetString("DeleteFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Family.
        /// </summary>
        public static string DeleteFamily {
            get {
                return ResourceManager.GetString("DeleteFamily", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Any edits for this episode will be lost after pressing cancel..
        /// </summary>
        public static string DeleteHistoryReminder {
            get {
                return ResourceManager.GetString("DeleteHistoryReminder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete PIT Question.
        /// </summary>
        public static string DeletePitQuestion {
            get {
                return ResourceManager.GetString("DeletePitQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Program Count Survey.
        /// </summary>
        public static string DeletePitSurvey {
            get {
                return ResourceManager.GetString("DeletePitSurvey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Program Count Template.
        /// </summary>
        public static string DeletePitTemplate {
            get {
                return ResourceManager.GetString("DeletePitTemplate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Questionnaire.
        /// </summary>
        public static string DeleteQuestion {
            get {
                return ResourceManager.GetString("DeleteQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete Reso Confirmation Dialog.
        /// </summary>
        public static string DeleteResoConfirmation {
            get {
                return ResourceManager.GetString("DeleteResoConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data deleted successfully.
        /// </summary>
        public static string DeleteSuccess {
            get {
                return ResourceManager.GetString("DeleteSuccess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deliver on.
        /// </summary>
        public static string DeliverOn {
            get {
                return ResourceManager.GetString("DeliverOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Demographics.
        /// </summary>
        public static string Demographics {
            get {
                return ResourceManager.GetString("Demographics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deny Instance.
        /// </summary>
        public static string DenyInstance {
            get {
                return ResourceManager.GetString("DenyInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description.
        /// </summary>
        public static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Description Size.
        /// </summary>
        public static string DescriptionSize {
            get {
                return ResourceManager.GetString("DescriptionSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deselect All.
        /// </summary>
        public static string DeselectAll {
            get {
                return ResourceManager.GetString("DeselectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Desired Outcome Type Name.
        /// </summary>
        public static string DesiredOutcomeTypeName {
            get {
                return ResourceManager.GetString("DesiredOutcomeTypeName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details.
        /// </summary>
        public static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diagnosed.
        /// </summary>
        public static string Diagnosed {
            get {
                return ResourceManager.GetString("Diagnosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dietary Requirements.
        /// </summary>
        public static string DietaryRequirements {
            get {
                return ResourceManager.GetString("DietaryRequirements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Diet Category.
        /// </summary>
        public static string DietCategory {
            get {
                return ResourceManager.GetString("DietCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Looking for other housing.
        /// </summary>
        public static string DifferentHousingSearch {
            get {
                return ResourceManager.GetString("DifferentHousingSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Directory of Services.
        /// </summary>
        public static string DirectoryOfServices {
            get {
                return ResourceManager.GetString("DirectoryOfServices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disability.
        /// </summary>
        public static string Disability {
            get {
                return ResourceManager.GetString("Disability", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable Bed.
        /// </summary>
        public static string DisableBed {
            get {
                return ResourceManager.GetString("DisableBed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        public static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disable Room.
        /// </summary>
        public static string DisableRoom {
            get {
                return ResourceManager.GetString("DisableRoom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Go to Layout without Saving.
        /// </summary>
        public static string DiscardAndGoToLayout {
            get {
                return ResourceManager.GetString("DiscardAndGoToLayout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A new question has been inserted, finish the value being typed and make a save?.
        /// </summary>
        public static string DiscardQuestionAndFinishQuestionaire {
            get {
                return ResourceManager.GetString("DiscardQuestionAndFinishQuestionaire", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A new value has been inserted, finish the question being typed and make a save?.
        /// </summary>
        public static string DiscardValueAndFinishQuestion {
            get {
                return ResourceManager.GetString("DiscardValueAndFinishQuestion", resourceCulture);
            }
        }
    }
}
