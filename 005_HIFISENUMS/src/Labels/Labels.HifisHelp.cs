/*
 * Returns localized display texts as read-only static string properties, each of which calls
 * ResourceManager.GetString with a fixed key and resourceCulture. Every key literal is the
 * property's own name, written verbatim, so callers use compile-time names instead of spelling
 * keys by hand. No value is stored in this part of the class: every get performs a new lookup, so
 * the text returned follows whatever resourceCulture holds at the moment of the call. Many entries
 * come as a pair ending in E and F, often beside an unsuffixed or Tab-suffixed form, and each
 * member is looked up on its own.
 */
namespace HIFIS.ENUMS.Labels {
    /// <summary>
    ///   Strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Labels {
        
        /// <summary>
        /// The string literal passed to GetString, not the property name, decides which entry is
        /// read. In every property here the two match exactly, so renaming a property without
        /// renaming the resource entry and the literal together would point the getter at a
        /// different key.
        /// </summary>
        public static string HifisHelp_AltTextE {
            get {
                return ResourceManager.GetString("HifisHelp_AltTextE", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter and the one above differ only in the final letter of their keys, E versus F.
        /// They are separate entries, so each text is read independently, and editing one never
        /// changes the other.
        /// </summary>
        public static string HifisHelp_AltTextF {
            get {
                return ResourceManager.GetString("HifisHelp_AltTextF", resourceCulture);
            }
        }
        
        /// <summary>
        /// No caching happens here. Reading this property twice calls GetString twice, and if
        /// resourceCulture changes between the two reads, the two results can differ.
        /// </summary>
        public static string HifisHelp_Answer {
            get {
                return ResourceManager.GetString("HifisHelp_Answer", resourceCulture);
            }
        }
        
        public static string HifisHelp_ApplyStyle {
            get {
                return ResourceManager.GetString("HifisHelp_ApplyStyle", resourceCulture);
            }
        }
        
        public static string HifisHelp_AssociatedGlossaryWords {
            get {
                return ResourceManager.GetString("HifisHelp_AssociatedGlossaryWords", resourceCulture);
            }
        }
        
        public static string HifisHelp_BrowseHelpModules {
            get {
                return ResourceManager.GetString("HifisHelp_BrowseHelpModules", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key HifisHelp_Category is distinct from the HifisHelp_HelpCategory and
        /// HifisHelp_ModuleCategory keys further down. Each of the three returns its own entry even
        /// if their texts happen to read alike.
        /// </summary>
        public static string HifisHelp_Category {
            get {
                return ResourceManager.GetString("HifisHelp_Category", resourceCulture);
            }
        }
        
        /// <summary>
        /// The ChalE, ChalF and ChalTab keys form one group, as do the Demo, Hint, HowTo, Image,
        /// Key, ShowMe, Sim and Step groups further down. Each member is a separate lookup, so a
        /// group stays consistent only if every key exists in the resources.
        /// </summary>
        public static string HifisHelp_ChalE {
            get {
                return ResourceManager.GetString("HifisHelp_ChalE", resourceCulture);
            }
        }
        
        public static string HifisHelp_ChalF {
            get {
                return ResourceManager.GetString("HifisHelp_ChalF", resourceCulture);
            }
        }
        
        public static string HifisHelp_ChallengeYourself {
            get {
                return ResourceManager.GetString("HifisHelp_ChallengeYourself", resourceCulture);
            }
        }
        
        public static string HifisHelp_ChalTab {
            get {
                return ResourceManager.GetString("HifisHelp_ChalTab", resourceCulture);
            }
        }
        
        public static string HifisHelp_ChangeTopicName {
            get {
                return ResourceManager.GetString("HifisHelp_ChangeTopicName", resourceCulture);
            }
        }
        
        public static string HifisHelp_Choices {
            get {
                return ResourceManager.GetString("HifisHelp_Choices", resourceCulture);
            }
        }
        
        public static string HifisHelp_ChooseExistingMaterial {
            get {
                return ResourceManager.GetString("HifisHelp_ChooseExistingMaterial", resourceCulture);
            }
        }
        
        public static string HifisHelp_ClientInfo {
            get {
                return ResourceManager.GetString("HifisHelp_ClientInfo", resourceCulture);
            }
        }
        
        public static string HifisHelp_CommonElements {
            get {
                return ResourceManager.GetString("HifisHelp_CommonElements", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unsuffixed Content key and the ContentE and ContentF keys are three independent
        /// entries. Code that needs all three texts has to read all three properties.
        /// </summary>
        public static string HifisHelp_Content {
            get {
                return ResourceManager.GetString("HifisHelp_Content", resourceCulture);
            }
        }
        
        public static string HifisHelp_ContentE {
            get {
                return ResourceManager.GetString("HifisHelp_ContentE", resourceCulture);
            }
        }
        
        public static string HifisHelp_ContentF {
            get {
                return ResourceManager.GetString("HifisHelp_ContentF", resourceCulture);
            }
        }
        
        public static string HifisHelp_Controller {
            get {
                return ResourceManager.GetString("HifisHelp_Controller", resourceCulture);
            }
        }
        
        public static string HifisHelp_ControllerName {
            get {
                return ResourceManager.GetString("HifisHelp_ControllerName", resourceCulture);
            }
        }
        
        public static string HifisHelp_CreateNewMaterial {
            get {
                return ResourceManager.GetString("HifisHelp_CreateNewMaterial", resourceCulture);
            }
        }
        
        public static string HifisHelp_CustomDictItem {
            get {
                return ResourceManager.GetString("HifisHelp_CustomDictItem", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key here is the literal HifisHelp_Default. The resource lookup gives it no special
        /// role beyond that of any other entry name.
        /// </summary>
        public static string HifisHelp_Default {
            get {
                return ResourceManager.GetString("HifisHelp_Default", resourceCulture);
            }
        }
        
        public static string HifisHelp_Definition {
            get {
                return ResourceManager.GetString("HifisHelp_Definition", resourceCulture);
            }
        }
        
        public static string HifisHelp_DefinitionE {
            get {
                return ResourceManager.GetString("HifisHelp_DefinitionE", resourceCulture);
            }
        }
        
        public static string HifisHelp_DefinitionF {
            get {
                return ResourceManager.GetString("HifisHelp_DefinitionF", resourceCulture);
            }
        }
        
        public static string HifisHelp_Delete {
            get {
                return ResourceManager.GetString("HifisHelp_Delete", resourceCulture);
            }
        }
        
        public static string HifisHelp_DeleteCustom {
            get {
                return ResourceManager.GetString("HifisHelp_DeleteCustom", resourceCulture);
            }
        }
        
        public static string HifisHelp_Demo {
            get {
                return ResourceManager.GetString("HifisHelp_Demo", resourceCulture);
            }
        }
        
        /// <summary>
        /// HifisHelp_DemoAndSim is looked up as a single key. It is not built from the Demo and Sim
        /// entries, so its text is kept apart from theirs.
        /// </summary>
        public static string HifisHelp_DemoAndSim {
            get {
                return ResourceManager.GetString("HifisHelp_DemoAndSim", resourceCulture);
            }
        }
        
        public static string HifisHelp_DemoE {
            get {
                return ResourceManager.GetString("HifisHelp_DemoE", resourceCulture);
            }
        }
        
        public static string HifisHelp_DemoF {
            get {
                return ResourceManager.GetString("HifisHelp_DemoF", resourceCulture);
            }
        }
        
        /// <summary>
        /// The singular key Demonstration and the plural key Demonstrations, just below, are
        /// separate entries, and neither is derived from the other. Code that picks between them by
        /// count has to make that choice itself.
        /// </summary>
        public static string HifisHelp_Demonstration {
            get {
                return ResourceManager.GetString("HifisHelp_Demonstration", resourceCulture);
            }
        }
        
        public static string HifisHelp_Demonstrations {
            get {
                return ResourceManager.GetString("HifisHelp_Demonstrations", resourceCulture);
            }
        }
        
        public static string HifisHelp_DemoTab {
            get {
                return ResourceManager.GetString("HifisHelp_DemoTab", resourceCulture);
            }
        }
        
        public static string HifisHelp_DescriptionE {
            get {
                return ResourceManager.GetString("HifisHelp_DescriptionE", resourceCulture);
            }
        }
        
        public static string HifisHelp_DescriptionF {
            get {
                return ResourceManager.GetString("HifisHelp_DescriptionF", resourceCulture);
            }
        }
        
        public static string HifisHelp_DevelopTopic {
            get {
                return ResourceManager.GetString("HifisHelp_DevelopTopic", resourceCulture);
            }
        }
        
        public static string HifisHelp_DictMsg {
            get {
                return ResourceManager.GetString("HifisHelp_DictMsg", resourceCulture);
            }
        }
        
        public static string HifisHelp_Edit {
            get {
                return ResourceManager.GetString("HifisHelp_Edit", resourceCulture);
            }
        }
        
        public static string HifisHelp_EditPlaylist {
            get {
                return ResourceManager.GetString("HifisHelp_EditPlaylist", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key HifisHelp_ELearning, with an upper-case L, and the key
        /// HifisHelp_eLearningsMaterialDev further down, with a lower-case e, are written here
        /// exactly as the resources hold them. Each literal must keep its casing to match its
        /// entry.
        /// </summary>
        public static string HifisHelp_ELearning {
            get {
                return ResourceManager.GetString("HifisHelp_ELearning", resourceCulture);
            }
        }
        
        public static string HifisHelp_ELearningE {
            get {
                return ResourceManager.GetString("HifisHelp_ELearningE", resourceCulture);
            }
        }
        
        public static string HifisHelp_ELearningF {
            get {
                return ResourceManager.GetString("HifisHelp_ELearningF", resourceCulture);
            }
        }
        
        public static string HifisHelp_ELearningModuleDev {
            get {
                return ResourceManager.GetString("HifisHelp_ELearningModuleDev", resourceCulture);
            }
        }
        
        public static string HifisHelp_ELearningPlaylistDev {
            get {
                return ResourceManager.GetString("HifisHelp_ELearningPlaylistDev", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key starts with a lower-case eLearnings, unlike its neighbours. The literal is
        /// copied character for character from the property name, so any change to the entry name
        /// must be repeated here.
        /// </summary>
        public static string HifisHelp_eLearningsMaterialDev {
            get {
                return ResourceManager.GetString("HifisHelp_eLearningsMaterialDev", resourceCulture);
            }
        }
        
        public static string HifisHelp_Error {
            get {
                return ResourceManager.GetString("HifisHelp_Error", resourceCulture);
            }
        }
        
        public static string HifisHelp_ExistingTopicMaterial {
            get {
                return ResourceManager.GetString("HifisHelp_ExistingTopicMaterial", resourceCulture);
            }
        }
        
        /// <summary>
        /// This property returns the text stored under HifisHelp_False, not a boolean value. Code
        /// that compares it with true or false values has to compare strings in the current
        /// culture.
        /// </summary>
        public static string HifisHelp_False {
            get {
                return ResourceManager.GetString("HifisHelp_False", resourceCulture);
            }
        }
        
        public static string HifisHelp_FieldName {
            get {
                return ResourceManager.GetString("HifisHelp_FieldName", resourceCulture);
            }
        }
        
        public static string HifisHelp_FrontDesk {
            get {
                return ResourceManager.GetString("HifisHelp_FrontDesk", resourceCulture);
            }
        }
        
        public static string HifisHelp_GlossaryEditTerm {
            get {
                return ResourceManager.GetString("HifisHelp_GlossaryEditTerm", resourceCulture);
            }
        }
        
        public static string HifisHelp_GlossaryExistingTerms {
            get {
                return ResourceManager.GetString("HifisHelp_GlossaryExistingTerms", resourceCulture);
            }
        }
        
        public static string HifisHelp_GlossaryNewTerm {
            get {
                return ResourceManager.GetString("HifisHelp_GlossaryNewTerm", resourceCulture);
            }
        }
        
        public static string HifisHelp_GoToCreateModules {
            get {
                return ResourceManager.GetString("HifisHelp_GoToCreateModules", resourceCulture);
            }
        }
        
        public static string HifisHelp_GoToHelp {
            get {
                return ResourceManager.GetString("HifisHelp_GoToHelp", resourceCulture);
            }
        }
        
        public static string HifisHelp_HelpCategory {
            get {
                return ResourceManager.GetString("HifisHelp_HelpCategory", resourceCulture);
            }
        }
        
        public static string HifisHelp_HelpDesc {
            get {
                return ResourceManager.GetString("HifisHelp_HelpDesc", resourceCulture);
            }
        }
        
        public static string HifisHelp_HelpfulHint {
            get {
                return ResourceManager.GetString("HifisHelp_HelpfulHint", resourceCulture);
            }
        }
        
        public static string HifisHelp_HelpMaterialDev {
            get {
                return ResourceManager.GetString("HifisHelp_HelpMaterialDev", resourceCulture);
            }
        }
        
        public static string HifisHelp_HelpModule {
            get {
                return ResourceManager.GetString("HifisHelp_HelpModule", resourceCulture);
            }
        }
        
        public static string HifisHelp_HIFISContentDevelopmentPortal {
            get {
                return ResourceManager.GetString("HifisHelp_HIFISContentDevelopmentPortal", resourceCulture);
            }
        }
        
        public static string HifisHelp_HIFISFieldDict {
            get {
                return ResourceManager.GetString("HifisHelp_HIFISFieldDict", resourceCulture);
            }
        }
        
        public static string HifisHelp_HIFISGlossary {
            get {
                return ResourceManager.GetString("HifisHelp_HIFISGlossary", resourceCulture);
            }
        }
        
        public static string HifisHelp_HIFISGlossaryDev {
            get {
                return ResourceManager.GetString("HifisHelp_HIFISGlossaryDev", resourceCulture);
            }
        }
        
        /// <summary>
        /// HIFISHelpCenter and HIFISTrainingCenter keep HIFIS in upper case in the middle of the
        /// key, after a HifisHelp_ prefix. Each literal has to match that mixed casing.
        /// </summary>
        public static string HifisHelp_HIFISHelpCenter {
            get {
                return ResourceManager.GetString("HifisHelp_HIFISHelpCenter", resourceCulture);
            }
        }
        
        public static string HifisHelp_HIFISTrainingCenter {
            get {
                return ResourceManager.GetString("HifisHelp_HIFISTrainingCenter", resourceCulture);
            }
        }
        
        public static string HifisHelp_HintE {
            get {
                return ResourceManager.GetString("HifisHelp_HintE", resourceCulture);
            }
        }
        
        public static string HifisHelp_HintF {
            get {
                return ResourceManager.GetString("HifisHelp_HintF", resourceCulture);
            }
        }
        
        public static string HifisHelp_HintTab {
            get {
                return ResourceManager.GetString("HifisHelp_HintTab", resourceCulture);
            }
        }
        
        public static string HifisHelp_HintTitleE {
            get {
                return ResourceManager.GetString("HifisHelp_HintTitleE", resourceCulture);
            }
        }
        
        public static string HifisHelp_HintTitleF {
            get {
                return ResourceManager.GetString("HifisHelp_HintTitleF", resourceCulture);
            }
        }
        
        public static string HifisHelp_HoverTitleE {
            get {
                return ResourceManager.GetString("HifisHelp_HoverTitleE", resourceCulture);
            }
        }
        
        public static string HifisHelp_HoverTitleF {
            get {
                return ResourceManager.GetString("HifisHelp_HoverTitleF", resourceCulture);
            }
        }
        
        public static string HifisHelp_HowToE {
            get {
                return ResourceManager.GetString("HifisHelp_HowToE", resourceCulture);
            }
        }
        
        public static string HifisHelp_HowToF {
            get {
                return ResourceManager.GetString("HifisHelp_HowToF", resourceCulture);
            }
        }
        
        /// <summary>
        /// HowToTab, HintTab, ImageTab and similar keys ending in Tab are separate entries from the
        /// E and F forms of the same group. Each is read on its own, so a missing Tab entry does
        /// not affect the E or F texts.
        /// </summary>
        public static string HifisHelp_HowToTab {
            get {
                return ResourceManager.GetString("HifisHelp_HowToTab", resourceCulture);
            }
        }
        
        public static string HifisHelp_Image {
            get {
                return ResourceManager.GetString("HifisHelp_Image", resourceCulture);
            }
        }
        
        public static string HifisHelp_ImageTab {
            get {
                return ResourceManager.GetString("HifisHelp_ImageTab", resourceCulture);
            }
        }
        
        public static string HifisHelp_InternalCommunications {
            get {
                return ResourceManager.GetString("HifisHelp_InternalCommunications", resourceCulture);
            }
        }
        
        public static string HifisHelp_IsSubTopic {
            get {
                return ResourceManager.GetString("HifisHelp_IsSubTopic", resourceCulture);
            }
        }
        
        public static string HifisHelp_KeyE {
            get {
                return ResourceManager.GetString("HifisHelp_KeyE", resourceCulture);
            }
        }
        
        public static string HifisHelp_KeyF {
            get {
                return ResourceManager.GetString("HifisHelp_KeyF", resourceCulture);
            }
        }
        
        public static string HifisHelp_KeyPoint {
            get {
                return ResourceManager.GetString("HifisHelp_KeyPoint", resourceCulture);
            }
        }
        
        public static string HifisHelp_KeyTab {
            get {
                return ResourceManager.GetString("HifisHelp_KeyTab", resourceCulture);
            }
        }
        
        public static string HifisHelp_Knowledge {
            get {
                return ResourceManager.GetString("HifisHelp_Knowledge", resourceCulture);
            }
        }
        
        public static string HifisHelp_LayoutOrder {
            get {
                return ResourceManager.GetString("HifisHelp_LayoutOrder", resourceCulture);
            }
        }
        
        public static string HifisHelp_LearnHow {
            get {
                return ResourceManager.GetString("HifisHelp_LearnHow", resourceCulture);
            }
        }
        
        public static string HifisHelp_LinkText {
            get {
                return ResourceManager.GetString("HifisHelp_LinkText", resourceCulture);
            }
        }
        
        public static string HifisHelp_MaterialDelete {
            get {
                return ResourceManager.GetString("HifisHelp_MaterialDelete", resourceCulture);
            }
        }
        
        public static string HifisHelp_MaterialEdit {
            get {
                return ResourceManager.GetString("HifisHelp_MaterialEdit", resourceCulture);
            }
        }
        
        public static string HifisHelp_MaterialNameE {
            get {
                return ResourceManager.GetString("HifisHelp_MaterialNameE", resourceCulture);
            }
        }
        
        public static string HifisHelp_MaterialNameF {
            get {
                return ResourceManager.GetString("HifisHelp_MaterialNameF", resourceCulture);
            }
        }
        
        public static string HifisHelp_MaterialPreview {
            get {
                return ResourceManager.GetString("HifisHelp_MaterialPreview", resourceCulture);
            }
        }
        
        public static string HifisHelp_MaterialRemove {
            get {
                return ResourceManager.GetString("HifisHelp_MaterialRemove", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key HifisHelp_MissingActionName is read the same way as the label keys around it.
        /// The text is fetched on each access for the current resourceCulture.
        /// </summary>
        public static string HifisHelp_MissingActionName {
            get {
                return ResourceManager.GetString("HifisHelp_MissingActionName", resourceCulture);
            }
        }
        
        public static string HifisHelp_Module {
            get {
                return ResourceManager.GetString("HifisHelp_Module", resourceCulture);
            }
        }
        
        /// <summary>
        /// ModuleAlreadyExists, like TopicAlreadyExists further down, is a plain text lookup. This
        /// getter does no existence check of its own; it only returns the stored text.
        /// </summary>
        public static string HifisHelp_ModuleAlreadyExists {
            get {
                return ResourceManager.GetString("HifisHelp_ModuleAlreadyExists", resourceCulture);
            }
        }
        
        public static string HifisHelp_ModuleCategory {
            get {
                return ResourceManager.GetString("HifisHelp_ModuleCategory", resourceCulture);
            }
        }
        
        public static string HifisHelp_ModuleDelete {
            get {
                return ResourceManager.GetString("HifisHelp_ModuleDelete", resourceCulture);
            }
        }
        
        public static string HifisHelp_ModuleDescription {
            get {
                return ResourceManager.GetString("HifisHelp_ModuleDescription", resourceCulture);
            }
        }
        
        public static string HifisHelp_ModuleEdit {
            get {
                return ResourceManager.GetString("HifisHelp_ModuleEdit", resourceCulture);
            }
        }
        
        public static string HifisHelp_ModuleName {
            get {
                return ResourceManager.GetString("HifisHelp_ModuleName", resourceCulture);
            }
        }
        
        public static string HifisHelp_ModuleNameE {
            get {
                return ResourceManager.GetString("HifisHelp_ModuleNameE", resourceCulture);
            }
        }
        
        public static string HifisHelp_ModuleNameF {
            get {
                return ResourceManager.GetString("HifisHelp_ModuleNameF", resourceCulture);
            }
        }
        
        public static string HifisHelp_ModuleNew {
            get {
                return ResourceManager.GetString("HifisHelp_ModuleNew", resourceCulture);
            }
        }
        
        public static string HifisHelp_ModuleOrder {
            get {
                return ResourceManager.GetString("HifisHelp_ModuleOrder", resourceCulture);
            }
        }
        
        public static string HifisHelp_ModulesDev {
            get {
                return ResourceManager.GetString("HifisHelp_ModulesDev", resourceCulture);
            }
        }
        
        public static string HifisHelp_ModuleType {
            get {
                return ResourceManager.GetString("HifisHelp_ModuleType", resourceCulture);
            }
        }
        
        /// <summary>
        /// MultiPrintDisable, MultiPrintEnable and MultiPrintMsg are three separate keys. Toggling
        /// between them is up to the calling code, since each getter just returns its own entry.
        /// </summary>
        public static string HifisHelp_MultiPrintDisable {
            get {
                return ResourceManager.GetString("HifisHelp_MultiPrintDisable", resourceCulture);
            }
        }
        
        public static string HifisHelp_MultiPrintEnable {
            get {
                return ResourceManager.GetString("HifisHelp_MultiPrintEnable", resourceCulture);
            }
        }
        
        public static string HifisHelp_MultiPrintMsg {
            get {
                return ResourceManager.GetString("HifisHelp_MultiPrintMsg", resourceCulture);
            }
        }
        
        public static string HifisHelp_Name {
            get {
                return ResourceManager.GetString("HifisHelp_Name", resourceCulture);
            }
        }
        
        public static string HifisHelp_NameE {
            get {
                return ResourceManager.GetString("HifisHelp_NameE", resourceCulture);
            }
        }
        
        public static string HifisHelp_NameF {
            get {
                return ResourceManager.GetString("HifisHelp_NameF", resourceCulture);
            }
        }
        
        public static string HifisHelp_NewEditTab {
            get {
                return ResourceManager.GetString("HifisHelp_NewEditTab", resourceCulture);
            }
        }
        
        public static string HifisHelp_NewMaterial {
            get {
                return ResourceManager.GetString("HifisHelp_NewMaterial", resourceCulture);
            }
        }
        
        public static string HifisHelp_NewPlaylist {
            get {
                return ResourceManager.GetString("HifisHelp_NewPlaylist", resourceCulture);
            }
        }
        
        /// <summary>
        /// This key begins with HIFISHelp_, in upper case, unlike most keys in this class, which
        /// begin with HifisHelp_. The literal has to keep that exact casing to match its entry.
        /// </summary>
        public static string HIFISHelp_NextMod {
            get {
                return ResourceManager.GetString("HIFISHelp_NextMod", resourceCulture);
            }
        }
        
        /// <summary>
        /// NextTop pairs with NextMod above, and PrevMod and PrevTop further down use the same
        /// upper-case HIFISHelp_ prefix. All four keys have to be kept spelled exactly as written.
        /// </summary>
        public static string HIFISHelp_NextTop {
            get {
                return ResourceManager.GetString("HIFISHelp_NextTop", resourceCulture);
            }
        }
        
        public static string HifisHelp_NoContentTypeFound {
            get {
                return ResourceManager.GetString("HifisHelp_NoContentTypeFound", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text under HifisHelp_NoOfTopics is returned as stored. No count is inserted here, so
        /// any number shown with it has to be added by the caller.
        /// </summary>
        public static string HifisHelp_NoOfTopics {
            get {
                return ResourceManager.GetString("HifisHelp_NoOfTopics", resourceCulture);
            }
        }
        
        public static string HifisHelp_PeopleInfo {
            get {
                return ResourceManager.GetString("HifisHelp_PeopleInfo", resourceCulture);
            }
        }
        
        public static string HifisHelp_PlaylistAddError {
            get {
                return ResourceManager.GetString("HifisHelp_PlaylistAddError", resourceCulture);
            }
        }
        
        public static string HifisHelp_PlaylistOrder {
            get {
                return ResourceManager.GetString("HifisHelp_PlaylistOrder", resourceCulture);
            }
        }
        
        /// <summary>
        /// PrevMod and PrevTop use the same HIFISHelp_ prefix as NextMod and NextTop. A caller
        /// building previous and next controls reads each of the four properties separately.
        /// </summary>
        public static string HIFISHelp_PrevMod {
            get {
                return ResourceManager.GetString("HIFISHelp_PrevMod", resourceCulture);
            }
        }
        
        public static string HIFISHelp_PrevTop {
            get {
                return ResourceManager.GetString("HIFISHelp_PrevTop", resourceCulture);
            }
        }
        
        public static string HifisHelp_Print {
            get {
                return ResourceManager.GetString("HifisHelp_Print", resourceCulture);
            }
        }
        
        public static string HifisHelp_PrintHIFISHelp {
            get {
                return ResourceManager.GetString("HifisHelp_PrintHIFISHelp", resourceCulture);
            }
        }
        
        public static string HifisHelp_PrintMod {
            get {
                return ResourceManager.GetString("HifisHelp_PrintMod", resourceCulture);
            }
        }
        
        public static string HifisHelp_Question {
            get {
                return ResourceManager.GetString("HifisHelp_Question", resourceCulture);
            }
        }
        
        /// <summary>
        /// QuestionAnswerTF is a single key of its own, kept apart from the False entry and from
        /// the Question entries. Reading it gives only the text stored under that key.
        /// </summary>
        public static string HifisHelp_QuestionAnswerTF {
            get {
                return ResourceManager.GetString("HifisHelp_QuestionAnswerTF", resourceCulture);
            }
        }
        
        /// <summary>
        /// The choice keys run from 1 to 4, each with an E and an F form, for eight properties in
        /// all. Nothing here counts or loops over them, so a caller wanting all choices reads each
        /// of the eight.
        /// </summary>
        public static string HifisHelp_QuestionChoice1E {
            get {
                return ResourceManager.GetString("HifisHelp_QuestionChoice1E", resourceCulture);
            }
        }
        
        public static string HifisHelp_QuestionChoice1F {
            get {
                return ResourceManager.GetString("HifisHelp_QuestionChoice1F", resourceCulture);
            }
        }
        
        public static string HifisHelp_QuestionChoice2E {
            get {
                return ResourceManager.GetString("HifisHelp_QuestionChoice2E", resourceCulture);
            }
        }
        
        public static string HifisHelp_QuestionChoice2F {
            get {
                return ResourceManager.GetString("HifisHelp_QuestionChoice2F", resourceCulture);
            }
        }
        
        public static string HifisHelp_QuestionChoice3E {
            get {
                return ResourceManager.GetString("HifisHelp_QuestionChoice3E", resourceCulture);
            }
        }
        
        public static string HifisHelp_QuestionChoice3F {
            get {
                return ResourceManager.GetString("HifisHelp_QuestionChoice3F", resourceCulture);
            }
        }
        
        public static string HifisHelp_QuestionChoice4E {
            get {
                return ResourceManager.GetString("HifisHelp_QuestionChoice4E", resourceCulture);
            }
        }
        
        public static string HifisHelp_QuestionChoice4F {
            get {
                return ResourceManager.GetString("HifisHelp_QuestionChoice4F", resourceCulture);
            }
        }
        
        /// <summary>
        /// QuestionE and QuestionF sit beside the unsuffixed HifisHelp_Question key and the
        /// QuestionSummary and QuizQuestionName pairs. Every one of them is a distinct entry name.
        /// </summary>
        public static string HifisHelp_QuestionE {
            get {
                return ResourceManager.GetString("HifisHelp_QuestionE", resourceCulture);
            }
        }
        
        public static string HifisHelp_QuestionF {
            get {
                return ResourceManager.GetString("HifisHelp_QuestionF", resourceCulture);
            }
        }
        
        public static string HifisHelp_QuestionSummaryE {
            get {
                return ResourceManager.GetString("HifisHelp_QuestionSummaryE", resourceCulture);
            }
        }
        
        public static string HifisHelp_QuestionSummaryF {
            get {
                return ResourceManager.GetString("HifisHelp_QuestionSummaryF", resourceCulture);
            }
        }
        
        public static string HifisHelp_QuizQuestionNameE {
            get {
                return ResourceManager.GetString("HifisHelp_QuizQuestionNameE", resourceCulture);
            }
        }
        
        public static string HifisHelp_QuizQuestionNameF {
            get {
                return ResourceManager.GetString("HifisHelp_QuizQuestionNameF", resourceCulture);
            }
        }
        
        public static string HifisHelp_QuizTab {
            get {
                return ResourceManager.GetString("HifisHelp_QuizTab", resourceCulture);
            }
        }
        
        public static string HifisHelp_RelatedHelp {
            get {
                return ResourceManager.GetString("HifisHelp_RelatedHelp", resourceCulture);
            }
        }
        
        public static string HifisHelp_RelatedHelpE {
            get {
                return ResourceManager.GetString("HifisHelp_RelatedHelpE", resourceCulture);
            }
        }
        
        public static string HifisHelp_RelatedHelpF {
            get {
                return ResourceManager.GetString("HifisHelp_RelatedHelpF", resourceCulture);
            }
        }
        
        public static string HifisHelp_RemovePlaylist {
            get {
                return ResourceManager.GetString("HifisHelp_RemovePlaylist", resourceCulture);
            }
        }
        
        public static string HifisHelp_RemoveSuccess {
            get {
                return ResourceManager.GetString("HifisHelp_RemoveSuccess", resourceCulture);
            }
        }
        
        public static string HifisHelp_Reports {
            get {
                return ResourceManager.GetString("HifisHelp_Reports", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key reads RichTexh, which differs from the RichText spelling of the keys that
        /// follow. Since the literal is the lookup key, it has to stay spelled exactly as the
        /// resource entry is named.
        /// </summary>
        public static string HifisHelp_RichTexh_SimAltText {
            get {
                return ResourceManager.GetString("HifisHelp_RichTexh_SimAltText", resourceCulture);
            }
        }
        
        /// <summary>
        /// The keys with a HifisHelp_RichText_ prefix run from here to SummaryText. The getters
        /// treat them like all the others: a direct lookup of the literal under resourceCulture.
        /// </summary>
        public static string HifisHelp_RichText_ChooseATopic {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_ChooseATopic", resourceCulture);
            }
        }
        
        public static string HifisHelp_RichText_ChooseAVid {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_ChooseAVid", resourceCulture);
            }
        }
        
        public static string HifisHelp_RichText_ChooseAWord {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_ChooseAWord", resourceCulture);
            }
        }
        
        public static string HifisHelp_RichText_DisplayText {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_DisplayText", resourceCulture);
            }
        }
        
        public static string HifisHelp_RichText_GlossaryInsertText {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_GlossaryInsertText", resourceCulture);
            }
        }
        
        public static string HifisHelp_RichText_GlossaryNoMatchFound {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_GlossaryNoMatchFound", resourceCulture);
            }
        }
        
        public static string HifisHelp_RichText_GlossaryWrapText {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_GlossaryWrapText", resourceCulture);
            }
        }
        
        public static string HifisHelp_RichText_InsertDemo {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_InsertDemo", resourceCulture);
            }
        }
        
        /// <summary>
        /// InsertDemoVideo and InsertSimVideo are separate keys from InsertDemo and InsertSim. Each
        /// of the four returns its own text.
        /// </summary>
        public static string HifisHelp_RichText_InsertDemoVideo {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_InsertDemoVideo", resourceCulture);
            }
        }
        
        public static string HifisHelp_RichText_InsertExpanderText {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_InsertExpanderText", resourceCulture);
            }
        }
        
        public static string HifisHelp_RichText_InsertHelpLink {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_InsertHelpLink", resourceCulture);
            }
        }
        
        public static string HifisHelp_RichText_InsertHIFISLinkText {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_InsertHIFISLinkText", resourceCulture);
            }
        }
        
        public static string HifisHelp_RichText_InsertQuiz {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_InsertQuiz", resourceCulture);
            }
        }
        
        public static string HifisHelp_RichText_InsertSim {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_InsertSim", resourceCulture);
            }
        }
        
        public static string HifisHelp_RichText_InsertSimVideo {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_InsertSimVideo", resourceCulture);
            }
        }
        
        public static string HifisHelp_RichText_ModulePlace {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_ModulePlace", resourceCulture);
            }
        }
        
        public static string HifisHelp_RichText_SummaryText {
            get {
                return ResourceManager.GetString("HifisHelp_RichText_SummaryText", resourceCulture);
            }
        }
        
        /// <summary>
        /// Searched and SearchHelpTopic are separate keys, and each is fetched on every access.
        /// </summary>
        public static string HifisHelp_Searched {
            get {
                return ResourceManager.GetString("HifisHelp_Searched", resourceCulture);
            }
        }
        
        public static string HifisHelp_SearchHelpTopic {
            get {
                return ResourceManager.GetString("HifisHelp_SearchHelpTopic", resourceCulture);
            }
        }
        
        public static string HifisHelp_SelectCat {
            get {
                return ResourceManager.GetString("HifisHelp_SelectCat", resourceCulture);
            }
        }
        
        public static string HifisHelp_SelectPlaylist {
            get {
                return ResourceManager.GetString("HifisHelp_SelectPlaylist", resourceCulture);
            }
        }
        
        public static string HifisHelp_ShowMeE {
            get {
                return ResourceManager.GetString("HifisHelp_ShowMeE", resourceCulture);
            }
        }
        
        public static string HifisHelp_ShowMeF {
            get {
                return ResourceManager.GetString("HifisHelp_ShowMeF", resourceCulture);
            }
        }
        
        public static string HifisHelp_ShowMeTab {
            get {
                return ResourceManager.GetString("HifisHelp_ShowMeTab", resourceCulture);
            }
        }
        
        public static string HifisHelp_Sim {
            get {
                return ResourceManager.GetString("HifisHelp_Sim", resourceCulture);
            }
        }
        
        public static string HifisHelp_SimE {
            get {
                return ResourceManager.GetString("HifisHelp_SimE", resourceCulture);
            }
        }
        
        public static string HifisHelp_SimF {
            get {
                return ResourceManager.GetString("HifisHelp_SimF", resourceCulture);
            }
        }
        
        public static string HifisHelp_SimTab {
            get {
                return ResourceManager.GetString("HifisHelp_SimTab", resourceCulture);
            }
        }
        
        public static string HifisHelp_Simulation {
            get {
                return ResourceManager.GetString("HifisHelp_Simulation", resourceCulture);
            }
        }
        
        public static string HifisHelp_Simulations {
            get {
                return ResourceManager.GetString("HifisHelp_Simulations", resourceCulture);
            }
        }
        
        /// <summary>
        /// StartCourse is another key with the upper-case HIFISHelp_ prefix. Like the others with
        /// that prefix, it has to keep its exact casing to match its entry.
        /// </summary>
        public static string HIFISHelp_StartCourse {
            get {
                return ResourceManager.GetString("HIFISHelp_StartCourse", resourceCulture);
            }
        }
        
        public static string HifisHelp_StepByStep {
            get {
                return ResourceManager.GetString("HifisHelp_StepByStep", resourceCulture);
            }
        }
        
        public static string HifisHelp_StepE {
            get {
                return ResourceManager.GetString("HifisHelp_StepE", resourceCulture);
            }
        }
        
        public static string HifisHelp_StepF {
            get {
                return ResourceManager.GetString("HifisHelp_StepF", resourceCulture);
            }
        }
        
        public static string HifisHelp_StepTab {
            get {
                return ResourceManager.GetString("HifisHelp_StepTab", resourceCulture);
            }
        }
        
        public static string HifisHelp_Support {
            get {
                return ResourceManager.GetString("HifisHelp_Support", resourceCulture);
            }
        }
        
        /// <summary>
        /// The unsuffixed Term key and the TermE and TermF keys are independent entries, read one
        /// per property.
        /// </summary>
        public static string HifisHelp_Term {
            get {
                return ResourceManager.GetString("HifisHelp_Term", resourceCulture);
            }
        }
        
        public static string HifisHelp_TermE {
            get {
                return ResourceManager.GetString("HifisHelp_TermE", resourceCulture);
            }
        }
        
        public static string HifisHelp_TermF {
            get {
                return ResourceManager.GetString("HifisHelp_TermF", resourceCulture);
            }
        }
        
        /// <summary>
        /// The TOC key uses the upper-case HIFISHelp_ prefix, and its suffix is upper case as well.
        /// Both parts must match the resource entry's name exactly.
        /// </summary>
        public static string HIFISHelp_TOC {
            get {
                return ResourceManager.GetString("HIFISHelp_TOC", resourceCulture);
            }
        }
        
        public static string HifisHelp_Topic {
            get {
                return ResourceManager.GetString("HifisHelp_Topic", resourceCulture);
            }
        }
        
        /// <summary>
        /// TopicAlreadyExists returns only stored text, as ModuleAlreadyExists does. This getter
        /// performs no check of topics.
        /// </summary>
        public static string HifisHelp_TopicAlreadyExists {
            get {
                return ResourceManager.GetString("HifisHelp_TopicAlreadyExists", resourceCulture);
            }
        }
        
        public static string HifisHelp_TopicDelete {
            get {
                return ResourceManager.GetString("HifisHelp_TopicDelete", resourceCulture);
            }
        }
        
        public static string HifisHelp_TopicDescription {
            get {
                return ResourceManager.GetString("HifisHelp_TopicDescription", resourceCulture);
            }
        }
        
        /// <summary>
        /// TopicDev, the last getter in this part of the class, follows the same rule as every
        /// property above. It reads the entry named by its literal key, under the current
        /// resourceCulture, on each access.
        /// </summary>
        public static string HifisHelp_TopicDev {
            get {
                return ResourceManager.GetString("HifisHelp_TopicDev", resourceCulture);
            }
        }
    }
}
