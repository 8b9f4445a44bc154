/*
 * Exposes one read-only static string property per label key. Each property hands its own name as
 * a literal key, together with the class's shared resourceCulture, to ResourceManager.GetString
 * and returns the result unchanged. Every member in this part follows that one pattern, with no
 * branching, caching, formatting or fallback, so callers get a fresh lookup in whatever culture
 * resourceCulture holds at the moment of the read. Because the getters are static, ResourceManager
 * and resourceCulture must also be static members of the class, and that one culture value is
 * shared by all callers. Member order here has no effect on lookups.
 */
namespace HIFIS.ENUMS.Labels {
    public partial class Labels {

        /// <summary>
        /// The string literal, not the property name, is the key sent to the lookup. In every
        /// getter here the two match character for character, so renaming a property leaves its key
        /// untouched, while editing only the literal makes the property read a different resource
        /// entry.
        /// </summary>
        public static string viewTitle_PeopleAdditionalInformation1 {
            get {
                return ResourceManager.GetString("viewTitle_PeopleAdditionalInformation1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The Edit and New address titles are two independent keys. Nothing in code derives one
        /// from the other, so each needs its own resource entry in every culture that should show
        /// it.
        /// </summary>
        public static string viewTitle_PeopleAddressEdit {
            get {
                return ResourceManager.GetString("viewTitle_PeopleAddressEdit", resourceCulture);
            }
        }
        
        public static string viewTitle_PeopleAddressNew {
            get {
                return ResourceManager.GetString("viewTitle_PeopleAddressNew", resourceCulture);
            }
        }
        
        public static string viewTitle_PeopleCar {
            get {
                return ResourceManager.GetString("viewTitle_PeopleCar", resourceCulture);
            }
        }
        
        /// <summary>
        /// viewTitle_PeopleDisplayVitals and the plain Vitals key further down are read separately,
        /// and one does not supply the other.
        /// </summary>
        public static string viewTitle_PeopleDisplayVitals {
            get {
                return ResourceManager.GetString("viewTitle_PeopleDisplayVitals", resourceCulture);
            }
        }
        
        public static string viewTitle_PeopleDocumentAttachment {
            get {
                return ResourceManager.GetString("viewTitle_PeopleDocumentAttachment", resourceCulture);
            }
        }
        
        /// <summary>
        /// The lookup runs again on every read, but a caller that stores the returned string keeps
        /// it as read. If viewTitle_PersonActivityLog is read while resourceCulture holds one
        /// culture and resourceCulture is then changed, the stored text stays in the first culture.
        /// Only a new read returns text from the second.
        /// </summary>
        public static string viewTitle_PersonActivityLog {
            get {
                return ResourceManager.GetString("viewTitle_PersonActivityLog", resourceCulture);
            }
        }
        
        public static string viewTitle_PersonAddressHistory {
            get {
                return ResourceManager.GetString("viewTitle_PersonAddressHistory", resourceCulture);
            }
        }
        
        public static string viewTitle_PersonCars {
            get {
                return ResourceManager.GetString("viewTitle_PersonCars", resourceCulture);
            }
        }
        
        public static string viewTitle_PersonHousingHistory {
            get {
                return ResourceManager.GetString("viewTitle_PersonHousingHistory", resourceCulture);
            }
        }
        
        public static string viewTitle_PersonProfile {
            get {
                return ResourceManager.GetString("viewTitle_PersonProfile", resourceCulture);
            }
        }
        
        public static string viewTitle_PhysicalAppearance {
            get {
                return ResourceManager.GetString("viewTitle_PhysicalAppearance", resourceCulture);
            }
        }
        
        public static string viewTitle_PillCountAdjustment {
            get {
                return ResourceManager.GetString("viewTitle_PillCountAdjustment", resourceCulture);
            }
        }
        
        public static string viewTitle_PlaceDetails {
            get {
                return ResourceManager.GetString("viewTitle_PlaceDetails", resourceCulture);
            }
        }
        
        /// <summary>
        /// viewTitle_PlaceList and viewTitle_PlacesList, further down, differ by one letter and are
        /// distinct keys. Each getter reads only its own entry, so a change to one title does not
        /// reach the other.
        /// </summary>
        public static string viewTitle_PlaceList {
            get {
                return ResourceManager.GetString("viewTitle_PlaceList", resourceCulture);
            }
        }
        
        public static string viewTitle_PlacementClientList {
            get {
                return ResourceManager.GetString("viewTitle_PlacementClientList", resourceCulture);
            }
        }
        
        public static string viewTitle_PlacementDetails {
            get {
                return ResourceManager.GetString("viewTitle_PlacementDetails", resourceCulture);
            }
        }
        
        public static string viewTitle_PlacementList {
            get {
                return ResourceManager.GetString("viewTitle_PlacementList", resourceCulture);
            }
        }
        
        public static string viewTitle_PlacesList {
            get {
                return ResourceManager.GetString("viewTitle_PlacesList", resourceCulture);
            }
        }
        
        public static string viewTitle_PrintBulletin {
            get {
                return ResourceManager.GetString("viewTitle_PrintBulletin", resourceCulture);
            }
        }
        
        public static string viewTitle_ProgramDetail {
            get {
                return ResourceManager.GetString("viewTitle_ProgramDetail", resourceCulture);
            }
        }
        
        /// <summary>
        /// viewTitle_ProgramDetailNew and viewTitle_ProgramNew are separate keys with separate
        /// entries, even though both names end in New.
        /// </summary>
        public static string viewTitle_ProgramDetailNew {
            get {
                return ResourceManager.GetString("viewTitle_ProgramDetailNew", resourceCulture);
            }
        }
        
        public static string viewTitle_ProgramDisplay {
            get {
                return ResourceManager.GetString("viewTitle_ProgramDisplay", resourceCulture);
            }
        }
        
        public static string viewTitle_ProgramEdit {
            get {
                return ResourceManager.GetString("viewTitle_ProgramEdit", resourceCulture);
            }
        }
        
        public static string viewTitle_ProgramList {
            get {
                return ResourceManager.GetString("viewTitle_ProgramList", resourceCulture);
            }
        }
        
        public static string viewTitle_ProgramNew {
            get {
                return ResourceManager.GetString("viewTitle_ProgramNew", resourceCulture);
            }
        }
        
        public static string viewTitle_QuestionnairesList {
            get {
                return ResourceManager.GetString("viewTitle_QuestionnairesList", resourceCulture);
            }
        }
        
        public static string viewTitle_RefillMedication {
            get {
                return ResourceManager.GetString("viewTitle_RefillMedication", resourceCulture);
            }
        }
        
        /// <summary>
        /// Whatever GetString returns is handed straight back. There is no null check, trimming or
        /// default text here, so for a key absent in the chosen culture, callers see the lookup's
        /// own result.
        /// </summary>
        public static string viewTitle_ReplyAll {
            get {
                return ResourceManager.GetString("viewTitle_ReplyAll", resourceCulture);
            }
        }
        
        public static string viewTitle_ReplyMessage {
            get {
                return ResourceManager.GetString("viewTitle_ReplyMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// The four report-related titles from here down each make their own GetString call, so
        /// reading all four costs four separate lookups.
        /// </summary>
        public static string viewTitle_ReportDisplay {
            get {
                return ResourceManager.GetString("viewTitle_ReportDisplay", resourceCulture);
            }
        }
        
        public static string viewTitle_ReportGenerator {
            get {
                return ResourceManager.GetString("viewTitle_ReportGenerator", resourceCulture);
            }
        }
        
        public static string viewTitle_ReportManager {
            get {
                return ResourceManager.GetString("viewTitle_ReportManager", resourceCulture);
            }
        }
        
        public static string viewTitle_ReportParameters {
            get {
                return ResourceManager.GetString("viewTitle_ReportParameters", resourceCulture);
            }
        }
        
        public static string viewTitle_ReservationList {
            get {
                return ResourceManager.GetString("viewTitle_ReservationList", resourceCulture);
            }
        }
        
        public static string viewTitle_RetentionList {
            get {
                return ResourceManager.GetString("viewTitle_RetentionList", resourceCulture);
            }
        }
        
        public static string viewTitle_RoomsBeds {
            get {
                return ResourceManager.GetString("viewTitle_RoomsBeds", resourceCulture);
            }
        }
        
        /// <summary>
        /// viewTitle_RoomsBedsat is a key of its own, not viewTitle_RoomsBeds with text appended in
        /// code. No getter here concatenates strings, so any extra wording lives in the resource
        /// entry.
        /// </summary>
        public static string viewTitle_RoomsBedsat {
            get {
                return ResourceManager.GetString("viewTitle_RoomsBedsat", resourceCulture);
            }
        }
        
        public static string viewTitle_SeacrchForClientToTurnAway {
            get {
                return ResourceManager.GetString("viewTitle_SeacrchForClientToTurnAway", resourceCulture);
            }
        }
        
        public static string viewTitle_SearchPersonProfile {
            get {
                return ResourceManager.GetString("viewTitle_SearchPersonProfile", resourceCulture);
            }
        }
        
        public static string viewTitle_SecureHousingUnit {
            get {
                return ResourceManager.GetString("viewTitle_SecureHousingUnit", resourceCulture);
            }
        }
        
        public static string viewTitle_Service {
            get {
                return ResourceManager.GetString("viewTitle_Service", resourceCulture);
            }
        }
        
        public static string viewTitle_ServiceRestrictionsList {
            get {
                return ResourceManager.GetString("viewTitle_ServiceRestrictionsList", resourceCulture);
            }
        }
        
        /// <summary>
        /// The service restrictions list title and its New title are looked up separately, and each
        /// needs its own entry for every culture that should show it.
        /// </summary>
        public static string viewTitle_ServiceRestrictionsNew {
            get {
                return ResourceManager.GetString("viewTitle_ServiceRestrictionsNew", resourceCulture);
            }
        }
        
        public static string viewTitle_ServicesEdit {
            get {
                return ResourceManager.GetString("viewTitle_ServicesEdit", resourceCulture);
            }
        }
        
        public static string viewTitle_SessionCommentDisplay {
            get {
                return ResourceManager.GetString("viewTitle_SessionCommentDisplay", resourceCulture);
            }
        }
        
        public static string viewTitle_SessionCommentEdit {
            get {
                return ResourceManager.GetString("viewTitle_SessionCommentEdit", resourceCulture);
            }
        }
        
        public static string viewTitle_SessionCommentNew {
            get {
                return ResourceManager.GetString("viewTitle_SessionCommentNew", resourceCulture);
            }
        }
        
        /// <summary>
        /// viewTitle_Storage, viewTitle_StorageDetail and viewTitle_StorageList share a prefix only
        /// in their names. Each getter passes its full key, so no prefix matching or grouping
        /// happens in this code.
        /// </summary>
        public static string viewTitle_Storage {
            get {
                return ResourceManager.GetString("viewTitle_Storage", resourceCulture);
            }
        }
        
        public static string viewTitle_StorageDetail {
            get {
                return ResourceManager.GetString("viewTitle_StorageDetail", resourceCulture);
            }
        }
        
        public static string viewTitle_StorageList {
            get {
                return ResourceManager.GetString("viewTitle_StorageList", resourceCulture);
            }
        }
        
        /// <summary>
        /// The property and key both spell TableofContents with a lowercase o. Callers must use
        /// this exact casing, since C# member names are case-sensitive.
        /// </summary>
        public static string viewTitle_TableofContents {
            get {
                return ResourceManager.GetString("viewTitle_TableofContents", resourceCulture);
            }
        }
        
        public static string viewTitle_TemplateEdit {
            get {
                return ResourceManager.GetString("viewTitle_TemplateEdit", resourceCulture);
            }
        }
        
        public static string viewTitle_TemplateList {
            get {
                return ResourceManager.GetString("viewTitle_TemplateList", resourceCulture);
            }
        }
        
        public static string viewTitle_TemplateNew {
            get {
                return ResourceManager.GetString("viewTitle_TemplateNew", resourceCulture);
            }
        }
        
        public static string viewTitle_TurnAways {
            get {
                return ResourceManager.GetString("viewTitle_TurnAways", resourceCulture);
            }
        }
        
        public static string viewTitle_UnableToFindHousing {
            get {
                return ResourceManager.GetString("viewTitle_UnableToFindHousing", resourceCulture);
            }
        }
        
        /// <summary>
        /// The UserAdministrationSearch title and the three UserProfile titles below are four
        /// independent lookups. Adding another user screen title means adding both a getter here
        /// and a matching resource entry.
        /// </summary>
        public static string viewTitle_UserAdministrationSearch {
            get {
                return ResourceManager.GetString("viewTitle_UserAdministrationSearch", resourceCulture);
            }
        }
        
        public static string viewTitle_UserProfileEdit {
            get {
                return ResourceManager.GetString("viewTitle_UserProfileEdit", resourceCulture);
            }
        }
        
        public static string viewTitle_UserProfileList {
            get {
                return ResourceManager.GetString("viewTitle_UserProfileList", resourceCulture);
            }
        }
        
        public static string viewTitle_UserProfileNew {
            get {
                return ResourceManager.GetString("viewTitle_UserProfileNew", resourceCulture);
            }
        }
        
        public static string viewTitle_VeteranList {
            get {
                return ResourceManager.GetString("viewTitle_VeteranList", resourceCulture);
            }
        }
        
        public static string viewTitle_ViewClientAnswers {
            get {
                return ResourceManager.GetString("viewTitle_ViewClientAnswers", resourceCulture);
            }
        }
        
        public static string viewTitle_WaitingLists {
            get {
                return ResourceManager.GetString("viewTitle_WaitingLists", resourceCulture);
            }
        }
        
        /// <summary>
        /// ViewUserRights_Summary starts with a capital V, while the keys above start with
        /// viewTitle_. The key is passed exactly as written, with no case folding in this code.
        /// </summary>
        public static string ViewUserRights_Summary {
            get {
                return ResourceManager.GetString("ViewUserRights_Summary", resourceCulture);
            }
        }
        
        /// <summary>
        /// VIFSPDAT and its V1 to V3 variants below are four separate keys. The version suffix is
        /// part of each literal rather than built from a number, so no getter takes a version, and
        /// supporting a further one means adding another property.
        /// </summary>
        public static string VIFSPDAT {
            get {
                return ResourceManager.GetString("VIFSPDAT", resourceCulture);
            }
        }
        
        public static string VIFSPDATV1 {
            get {
                return ResourceManager.GetString("VIFSPDATV1", resourceCulture);
            }
        }
        
        public static string VIFSPDATV2 {
            get {
                return ResourceManager.GetString("VIFSPDATV2", resourceCulture);
            }
        }
        
        public static string VIFSPDATV3 {
            get {
                return ResourceManager.GetString("VIFSPDATV3", resourceCulture);
            }
        }
        
        /// <summary>
        /// Visibility and Visible are unrelated lookups despite the shared stem, and each returns
        /// only its own entry.
        /// </summary>
        public static string Visibility {
            get {
                return ResourceManager.GetString("Visibility", resourceCulture);
            }
        }
        
        public static string Visible {
            get {
                return ResourceManager.GetString("Visible", resourceCulture);
            }
        }
        
        /// <summary>
        /// VISPDAT follows the same layout as VIFSPDAT: an unsuffixed key plus V1, V2 and V3 keys,
        /// each read independently. In this code, text set for VISPDAT never stands in for a
        /// missing versioned entry.
        /// </summary>
        public static string VISPDAT {
            get {
                return ResourceManager.GetString("VISPDAT", resourceCulture);
            }
        }
        
        public static string VISPDATV1 {
            get {
                return ResourceManager.GetString("VISPDATV1", resourceCulture);
            }
        }
        
        public static string VISPDATV2 {
            get {
                return ResourceManager.GetString("VISPDATV2", resourceCulture);
            }
        }
        
        public static string VISPDATV3 {
            get {
                return ResourceManager.GetString("VISPDATV3", resourceCulture);
            }
        }
        
        public static string Vitals {
            get {
                return ResourceManager.GetString("Vitals", resourceCulture);
            }
        }
        
        public static string VIType {
            get {
                return ResourceManager.GetString("VIType", resourceCulture);
            }
        }
        
        public static string VulnerabilitiesHousingSupportNeed {
            get {
                return ResourceManager.GetString("VulnerabilitiesHousingSupportNeed", resourceCulture);
            }
        }
        
        /// <summary>
        /// WaitForProcessToComplete returns text only. This getter performs no waiting or process
        /// check; it is a lookup like the others.
        /// </summary>
        public static string WaitForProcessToComplete {
            get {
                return ResourceManager.GetString("WaitForProcessToComplete", resourceCulture);
            }
        }
        
        public static string WaitingforRegistration {
            get {
                return ResourceManager.GetString("WaitingforRegistration", resourceCulture);
            }
        }
        
        /// <summary>
        /// WaitingforRegistration and WaitingforRegistrationText are two entries, so a caller
        /// showing both reads the resource lookup twice, once per property.
        /// </summary>
        public static string WaitingforRegistrationText {
            get {
                return ResourceManager.GetString("WaitingforRegistrationText", resourceCulture);
            }
        }
        
        public static string WaitingList {
            get {
                return ResourceManager.GetString("WaitingList", resourceCulture);
            }
        }
        
        /// <summary>
        /// WaitingListName and WaitingListType are read from their own keys, separate from the
        /// WaitingList key above and the viewTitle_WaitingLists title.
        /// </summary>
        public static string WaitingListName {
            get {
                return ResourceManager.GetString("WaitingListName", resourceCulture);
            }
        }
        
        public static string WaitingListType {
            get {
                return ResourceManager.GetString("WaitingListType", resourceCulture);
            }
        }
        
        public static string WakeUpTime {
            get {
                return ResourceManager.GetString("WakeUpTime", resourceCulture);
            }
        }
        
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        public static string WatchConcern {
            get {
                return ResourceManager.GetString("WatchConcern", resourceCulture);
            }
        }
        
        public static string Web {
            get {
                return ResourceManager.GetString("Web", resourceCulture);
            }
        }
        
        public static string WeeklyExpense {
            get {
                return ResourceManager.GetString("WeeklyExpense", resourceCulture);
            }
        }
        
        /// <summary>
        /// Weeklywage and Yearlywage below use a lowercase w in both property and key, unlike
        /// WeeklyExpense, and the key string keeps this casing exactly.
        /// </summary>
        public static string Weeklywage {
            get {
                return ResourceManager.GetString("Weeklywage", resourceCulture);
            }
        }
        
        /// <summary>
        /// WeekWeeks, like YearYears further on, is a single key returning a single string. No
        /// singular or plural form is chosen here from a count, so any such choice rests with the
        /// caller or the stored text.
        /// </summary>
        public static string WeekWeeks {
            get {
                return ResourceManager.GetString("WeekWeeks", resourceCulture);
            }
        }
        
        /// <summary>
        /// WelecomeTextBothLang is looked up in resourceCulture like every other key. This getter
        /// does not request a second culture, so any text in two languages must come from the one
        /// entry returned.
        /// </summary>
        public static string WelecomeTextBothLang {
            get {
                return ResourceManager.GetString("WelecomeTextBothLang", resourceCulture);
            }
        }
        
        public static string Wellness {
            get {
                return ResourceManager.GetString("Wellness", resourceCulture);
            }
        }
        
        public static string With {
            get {
                return ResourceManager.GetString("With", resourceCulture);
            }
        }
        
        public static string Witnesses {
            get {
                return ResourceManager.GetString("Witnesses", resourceCulture);
            }
        }
        
        public static string WorkCompleted {
            get {
                return ResourceManager.GetString("WorkCompleted", resourceCulture);
            }
        }
        
        public static string WorkEmail {
            get {
                return ResourceManager.GetString("WorkEmail", resourceCulture);
            }
        }
        
        public static string WorkPhone {
            get {
                return ResourceManager.GetString("WorkPhone", resourceCulture);
            }
        }
        
        /// <summary>
        /// WrongFileType supplies message text only; no file type is checked in this getter.
        /// </summary>
        public static string WrongFileType {
            get {
                return ResourceManager.GetString("WrongFileType", resourceCulture);
            }
        }
        
        /// <summary>
        /// XCoordinates and YCoordinates return label text only, and no coordinate values are read
        /// or computed by these getters.
        /// </summary>
        public static string XCoordinates {
            get {
                return ResourceManager.GetString("XCoordinates", resourceCulture);
            }
        }
        
        public static string YCoordinates {
            get {
                return ResourceManager.GetString("YCoordinates", resourceCulture);
            }
        }
        
        public static string YearBuilt {
            get {
                return ResourceManager.GetString("YearBuilt", resourceCulture);
            }
        }
        
        public static string Yearlywage {
            get {
                return ResourceManager.GetString("Yearlywage", resourceCulture);
            }
        }
        
        public static string YearOfPhoto {
            get {
                return ResourceManager.GetString("YearOfPhoto", resourceCulture);
            }
        }
        
        /// <summary>
        /// Years, YearsLowercase, YearsOther and YearYears are four distinct keys. The lowercase
        /// variant is its own stored string, not Years passed through a lowercase call, so changing
        /// the Years entry leaves YearsLowercase as it was.
        /// </summary>
        public static string Years {
            get {
                return ResourceManager.GetString("Years", resourceCulture);
            }
        }
        
        public static string YearsLowercase {
            get {
                return ResourceManager.GetString("YearsLowercase", resourceCulture);
            }
        }
        
        public static string YearsOther {
            get {
                return ResourceManager.GetString("YearsOther", resourceCulture);
            }
        }
        
        public static string YearYears {
            get {
                return ResourceManager.GetString("YearYears", resourceCulture);
            }
        }
        
        /// <summary>
        /// Yes and YesNo are separate keys, and YesNo is not built by joining Yes with another
        /// label in this code.
        /// </summary>
        public static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
        
        public static string YesNo {
            get {
                return ResourceManager.GetString("YesNo", resourceCulture);
            }
        }
        
        public static string YourBulletins {
            get {
                return ResourceManager.GetString("YourBulletins", resourceCulture);
            }
        }
        
        public static string YourEmail {
            get {
                return ResourceManager.GetString("YourEmail", resourceCulture);
            }
        }
        
        /// <summary>
        /// YourNewPassword returns label text from the resource lookup, and no password value
        /// passes through this getter.
        /// </summary>
        public static string YourNewPassword {
            get {
                return ResourceManager.GetString("YourNewPassword", resourceCulture);
            }
        }
        
        /// <summary>
        /// Youth, YouthAge, YouthV1 and YouthV2 each hand their own literal to the lookup, so the
        /// versioned youth keys take nothing from the Youth entry here.
        /// </summary>
        public static string Youth {
            get {
                return ResourceManager.GetString("Youth", resourceCulture);
            }
        }
        
        public static string YouthAge {
            get {
                return ResourceManager.GetString("YouthAge", resourceCulture);
            }
        }
        
        public static string YouthV1 {
            get {
                return ResourceManager.GetString("YouthV1", resourceCulture);
            }
        }
        
        public static string YouthV2 {
            get {
                return ResourceManager.GetString("YouthV2", resourceCulture);
            }
        }
        
        /// <summary>
        /// YSPDAT and YSPDATV1 close this part with the same unsuffixed-plus-version layout seen
        /// for VISPDAT and VIFSPDAT, here with only one versioned key.
        /// </summary>
        public static string YSPDAT {
            get {
                return ResourceManager.GetString("YSPDAT", resourceCulture);
            }
        }
        
        /// <summary>
        /// As with every getter in this class, reading YSPDATV1 changes no state in this code. It
        /// can be read any number of times and in any order relative to the other properties.
        /// </summary>
        public static string YSPDATV1 {
            get {
                return ResourceManager.GetString("YSPDATV1", resourceCulture);
            }
        }
    }
}
