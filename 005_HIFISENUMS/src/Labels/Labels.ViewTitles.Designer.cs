namespace HIFIS.ENUMS.Labels {
    public partial class Labels {
        
        public static string viewTitle_ClientsInWaitingLists {
            get {
                return ResourceManager.GetString("viewTitle_ClientsInWaitingLists", resourceCulture);
            }
        }
        
        public static string viewTitle_ClientStateHistoryChange {
            get {
                return ResourceManager.GetString("viewTitle_ClientStateHistoryChange", resourceCulture);
            }
        }
        
        public static string viewTitle_ClientStays {
            get {
                return ResourceManager.GetString("viewTitle_ClientStays", resourceCulture);
            }
        }
        
        public static string viewTitle_ClientStorage {
            get {
                return ResourceManager.GetString("viewTitle_ClientStorage", resourceCulture);
            }
        }
        
        public static string viewTitle_ClientTurnawaySearchFound {
            get {
                return ResourceManager.GetString("viewTitle_ClientTurnawaySearchFound", resourceCulture);
            }
        }
        
        public static string viewTitle_ClientTurnAwaysList {
            get {
                return ResourceManager.GetString("viewTitle_ClientTurnAwaysList", resourceCulture);
            }
        }
        
        public static string viewTitle_ClientVitalsHistoryChange {
            get {
                return ResourceManager.GetString("viewTitle_ClientVitalsHistoryChange", resourceCulture);
            }
        }
        
        public static string viewTitle_ClientWaitingLists {
            get {
                return ResourceManager.GetString("viewTitle_ClientWaitingLists", resourceCulture);
            }
        }
        
        public static string viewTitle_ClientWatchConcerns {
            get {
                return ResourceManager.GetString("viewTitle_ClientWatchConcerns", resourceCulture);
            }
        }
        
        public static string viewTitle_CloneReservation {
            get {
                return ResourceManager.GetString("viewTitle_CloneReservation", resourceCulture);
            }
        }
        
        public static string viewTitle_ClusterMerge {
            get {
                return ResourceManager.GetString("viewTitle_ClusterMerge", resourceCulture);
            }
        }
        
        public static string viewTitle_ConflictList {
            get {
                return ResourceManager.GetString("viewTitle_ConflictList", resourceCulture);
            }
        }
        
        public static string viewTitle_ConsentsList {
            get {
                return ResourceManager.GetString("viewTitle_ConsentsList", resourceCulture);
            }
        }
        
        public static string viewTitle_CoordinatedAccess {
            get {
                return ResourceManager.GetString("viewTitle_CoordinatedAccess", resourceCulture);
            }
        }
        
        public static string viewTitle_CoordinatedAccessSummary {
            get {
                return ResourceManager.GetString("viewTitle_CoordinatedAccessSummary", resourceCulture);
            }
        }
        
        public static string viewTitle_CountryOfOrigin {
            get {
                return ResourceManager.GetString("viewTitle_CountryOfOrigin", resourceCulture);
            }
        }
        
        public static string viewTitle_CurrentBulletins {
            get {
                return ResourceManager.GetString("viewTitle_CurrentBulletins", resourceCulture);
            }
        }
        
        public static string viewTitle_CustomTableFieldDropdownList {
            get {
                return ResourceManager.GetString("viewTitle_CustomTableFieldDropdownList", resourceCulture);
            }
        }
        
        public static string viewTitle_CustomTableFieldList {
            get {
                return ResourceManager.GetString("viewTitle_CustomTableFieldList", resourceCulture);
            }
        }
        
        public static string viewTitle_CustomTableLayout {
            get {
                return ResourceManager.GetString("viewTitle_CustomTableLayout", resourceCulture);
            }
        }
        
        public static string viewTitle_CustomTableList {
            get {
                return ResourceManager.GetString("viewTitle_CustomTableList", resourceCulture);
            }
        }
        
        public static string viewTitle_CustomTables {
            get {
                return ResourceManager.GetString("viewTitle_CustomTables", resourceCulture);
            }
        }
        
        public static string viewTitle_Dashboard {
            get {
                return ResourceManager.GetString("viewTitle_Dashboard", resourceCulture);
            }
        }
        
        public static string viewTitle_DietList {
            get {
                return ResourceManager.GetString("viewTitle_DietList", resourceCulture);
            }
        }
        
        public static string viewTitle_DispenseMedication {
            get {
                return ResourceManager.GetString("viewTitle_DispenseMedication", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayAnonymousTurnAway {
            get {
                return ResourceManager.GetString("viewTitle_DisplayAnonymousTurnAway", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayAsset {
            get {
                return ResourceManager.GetString("viewTitle_DisplayAsset", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayChore {
            get {
                return ResourceManager.GetString("viewTitle_DisplayChore", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayClientBehaviouralFactor {
            get {
                return ResourceManager.GetString("viewTitle_DisplayClientBehaviouralFactor", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayClientCar {
            get {
                return ResourceManager.GetString("viewTitle_DisplayClientCar", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayClientContributingFactor {
            get {
                return ResourceManager.GetString("viewTitle_DisplayClientContributingFactor", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayClientFactors {
            get {
                return ResourceManager.GetString("viewTitle_DisplayClientFactors", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayClientHousingHistory {
            get {
                return ResourceManager.GetString("viewTitle_DisplayClientHousingHistory", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayClientInWaitingLists {
            get {
                return ResourceManager.GetString("viewTitle_DisplayClientInWaitingLists", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayClientLanguages {
            get {
                return ResourceManager.GetString("viewTitle_DisplayClientLanguages", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayClientLifeEvent {
            get {
                return ResourceManager.GetString("viewTitle_DisplayClientLifeEvent", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayClientRisk {
            get {
                return ResourceManager.GetString("viewTitle_DisplayClientRisk", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayClientWatchConcern {
            get {
                return ResourceManager.GetString("viewTitle_DisplayClientWatchConcern", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayConflict {
            get {
                return ResourceManager.GetString("viewTitle_DisplayConflict", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayConsent {
            get {
                return ResourceManager.GetString("viewTitle_DisplayConsent", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayDiet {
            get {
                return ResourceManager.GetString("viewTitle_DisplayDiet", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayEducation {
            get {
                return ResourceManager.GetString("viewTitle_DisplayEducation", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayEvaluation {
            get {
                return ResourceManager.GetString("viewTitle_DisplayEvaluation", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayExpense {
            get {
                return ResourceManager.GetString("viewTitle_DisplayExpense", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayFamily {
            get {
                return ResourceManager.GetString("viewTitle_DisplayFamily", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayFamilyMember {
            get {
                return ResourceManager.GetString("viewTitle_DisplayFamilyMember", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayFoodBankTransaction {
            get {
                return ResourceManager.GetString("viewTitle_DisplayFoodBankTransaction", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayGroupActivity {
            get {
                return ResourceManager.GetString("viewTitle_DisplayGroupActivity", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayHealth {
            get {
                return ResourceManager.GetString("viewTitle_DisplayHealth", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayHousingUnit {
            get {
                return ResourceManager.GetString("viewTitle_DisplayHousingUnit", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayIncident {
            get {
                return ResourceManager.GetString("viewTitle_DisplayIncident", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayIncome {
            get {
                return ResourceManager.GetString("viewTitle_DisplayIncome", resourceCulture);
            }
        }
        
        public static string viewTitle_displayIndianStatus {
            get {
                return ResourceManager.GetString("viewTitle_displayIndianStatus", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayLiability {
            get {
                return ResourceManager.GetString("viewTitle_DisplayLiability", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayMedication {
            get {
                return ResourceManager.GetString("viewTitle_DisplayMedication", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayMessage {
            get {
                return ResourceManager.GetString("viewTitle_DisplayMessage", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayPhysicalAppearance {
            get {
                return ResourceManager.GetString("viewTitle_DisplayPhysicalAppearance", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayPlace {
            get {
                return ResourceManager.GetString("viewTitle_DisplayPlace", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayServiceRestrictions {
            get {
                return ResourceManager.GetString("viewTitle_DisplayServiceRestrictions", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplaySPDAT {
            get {
                return ResourceManager.GetString("viewTitle_DisplaySPDAT", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayStorage {
            get {
                return ResourceManager.GetString("viewTitle_DisplayStorage", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayTurnAway {
            get {
                return ResourceManager.GetString("viewTitle_DisplayTurnAway", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayUserProfile {
            get {
                return ResourceManager.GetString("viewTitle_DisplayUserProfile", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayUserProfileTemplate {
            get {
                return ResourceManager.GetString("viewTitle_DisplayUserProfileTemplate", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayUserProfileTemplates {
            get {
                return ResourceManager.GetString("viewTitle_DisplayUserProfileTemplates", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayVAT {
            get {
                return ResourceManager.GetString("viewTitle_DisplayVAT", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayVeteran {
            get {
                return ResourceManager.GetString("viewTitle_DisplayVeteran", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayVitals {
            get {
                return ResourceManager.GetString("viewTitle_DisplayVitals", resourceCulture);
            }
        }
        
        public static string viewTitle_DisplayWaitingLists {
            get {
                return ResourceManager.GetString("viewTitle_DisplayWaitingLists", resourceCulture);
            }
        }
        
        public static string viewTitle_DiversionDisplay {
            get {
                return ResourceManager.GetString("viewTitle_DiversionDisplay", resourceCulture);
            }
        }
        
        public static string viewTitle_DiversionList {
            get {
                return ResourceManager.GetString("viewTitle_DiversionList", resourceCulture);
            }
        }
        
        public static string viewTitle_DsiplayCountryOfOrigin {
            get {
                return ResourceManager.GetString("viewTitle_DsiplayCountryOfOrigin", resourceCulture);
            }
        }
        
        public static string viewTitle_DsiplayEmergencyContacts {
            get {
                return ResourceManager.GetString("viewTitle_DsiplayEmergencyContacts", resourceCulture);
            }
        }
        
        public static string viewTitle_DsiplayReservation {
            get {
                return ResourceManager.GetString("viewTitle_DsiplayReservation", resourceCulture);
            }
        }
        
        public static string viewTitle_EditAnonymousTurnAway {
            get {
                return ResourceManager.GetString("viewTitle_EditAnonymousTurnAway", resourceCulture);
            }
        }
        
        public static string viewTitle_EditAppointment {
            get {
                return ResourceManager.GetString("viewTitle_EditAppointment", resourceCulture);
            }
        }
        
        public static string viewTitle_EditAsset {
            get {
                return ResourceManager.GetString("viewTitle_EditAsset", resourceCulture);
            }
        }
        
        public static string viewTitle_EditBedStatusHistory {
            get {
                return ResourceManager.GetString("viewTitle_EditBedStatusHistory", resourceCulture);
            }
        }
        
        public static string viewTitle_EditBulletin {
            get {
                return ResourceManager.GetString("viewTitle_EditBulletin", resourceCulture);
            }
        }
        
        public static string viewTitle_EditChore {
            get {
                return ResourceManager.GetString("viewTitle_EditChore", resourceCulture);
            }
        }
        
        public static string viewTitle_EditClient {
            get {
                return ResourceManager.GetString("viewTitle_EditClient", resourceCulture);
            }
        }
        
        public static string viewTitle_EditClientBehaviouralFactor {
            get {
                return ResourceManager.GetString("viewTitle_EditClientBehaviouralFactor", resourceCulture);
            }
        }
        
        public static string viewTitle_EditClientCar {
            get {
                return ResourceManager.GetString("viewTitle_EditClientCar", resourceCulture);
            }
        }
        
        public static string viewTitle_EditClientContributingFactor {
            get {
                return ResourceManager.GetString("viewTitle_EditClientContributingFactor", resourceCulture);
            }
        }
        
        public static string viewTitle_EditClientHousingHistory {
            get {
                return ResourceManager.GetString("viewTitle_EditClientHousingHistory", resourceCulture);
            }
        }
        
        public static string viewTitle_EditClientInWaitingLists {
            get {
                return ResourceManager.GetString("viewTitle_EditClientInWaitingLists", resourceCulture);
            }
        }
        
        public static string viewTitle_EditClientLifeEvent {
            get {
                return ResourceManager.GetString("viewTitle_EditClientLifeEvent", resourceCulture);
            }
        }
        
        public static string viewTitle_EditClientRisk {
            get {
                return ResourceManager.GetString("viewTitle_EditClientRisk", resourceCulture);
            }
        }
        
        public static string viewTitle_EditClientTurnAway {
            get {
                return ResourceManager.GetString("viewTitle_EditClientTurnAway", resourceCulture);
            }
        }
        
        public static string viewTitle_EditClientWatchConcern {
            get {
                return ResourceManager.GetString("viewTitle_EditClientWatchConcern", resourceCulture);
            }
        }
        
        public static string viewTitle_EditConflict {
            get {
                return ResourceManager.GetString("viewTitle_EditConflict", resourceCulture);
            }
        }
        
        public static string viewTitle_EditConsent {
            get {
                return ResourceManager.GetString("viewTitle_EditConsent", resourceCulture);
            }
        }
        
        public static string viewTitle_EditCustomTable {
            get {
                return ResourceManager.GetString("viewTitle_EditCustomTable", resourceCulture);
            }
        }
        
        public static string viewTitle_EditCustomTableField {
            get {
                return ResourceManager.GetString("viewTitle_EditCustomTableField", resourceCulture);
            }
        }
        
        public static string viewTitle_EditCustomTableFieldDropdown {
            get {
                return ResourceManager.GetString("viewTitle_EditCustomTableFieldDropdown", resourceCulture);
            }
        }
        
        public static string viewTitle_EditDiet {
            get {
                return ResourceManager.GetString("viewTitle_EditDiet", resourceCulture);
            }
        }
        
        public static string viewTitle_EditDocument {
            get {
                return ResourceManager.GetString("viewTitle_EditDocument", resourceCulture);
            }
        }
        
        public static string viewTitle_EditExpense {
            get {
                return ResourceManager.GetString("viewTitle_EditExpense", resourceCulture);
            }
        }
        
        public static string viewTitle_EditFollowUp {
            get {
                return ResourceManager.GetString("viewTitle_EditFollowUp", resourceCulture);
            }
        }
        
        public static string viewTitle_EditFoodBankItem {
            get {
                return ResourceManager.GetString("viewTitle_EditFoodBankItem", resourceCulture);
            }
        }
        
        public static string viewTitle_EditGoodsItem {
            get {
                return ResourceManager.GetString("viewTitle_EditGoodsItem", resourceCulture);
            }
        }
        
        public static string viewTitle_EditGroupActivity {
            get {
                return ResourceManager.GetString("viewTitle_EditGroupActivity", resourceCulture);
            }
        }
        
        public static string viewTitle_EditHealth {
            get {
                return ResourceManager.GetString("viewTitle_EditHealth", resourceCulture);
            }
        }
        
        public static string viewTitle_EditIncident {
            get {
                return ResourceManager.GetString("viewTitle_EditIncident", resourceCulture);
            }
        }
        
        public static string viewTitle_EditIncome {
            get {
                return ResourceManager.GetString("viewTitle_EditIncome", resourceCulture);
            }
        }
        
        public static string viewTitle_editIndianStatus {
            get {
                return ResourceManager.GetString("viewTitle_editIndianStatus", resourceCulture);
            }
        }
        
        public static string viewTitle_EditLiability {
            get {
                return ResourceManager.GetString("viewTitle_EditLiability", resourceCulture);
            }
        }
        
        public static string viewTitle_EditLookupTableOrder {
            get {
                return ResourceManager.GetString("viewTitle_EditLookupTableOrder", resourceCulture);
            }
        }
        
        public static string viewTitle_EditLookupTableValues {
            get {
                return ResourceManager.GetString("viewTitle_EditLookupTableValues", resourceCulture);
            }
        }
        
        public static string viewTitle_EditLookupValue {
            get {
                return ResourceManager.GetString("viewTitle_EditLookupValue", resourceCulture);
            }
        }
        
        public static string viewTitle_EditMedication {
            get {
                return ResourceManager.GetString("viewTitle_EditMedication", resourceCulture);
            }
        }
        
        public static string viewTitle_EditPeople {
            get {
                return ResourceManager.GetString("viewTitle_EditPeople", resourceCulture);
            }
        }
        
        public static string viewTitle_EditPeopleCar {
            get {
                return ResourceManager.GetString("viewTitle_EditPeopleCar", resourceCulture);
            }
        }
        
        public static string viewTitle_EditPlacement {
            get {
                return ResourceManager.GetString("viewTitle_EditPlacement", resourceCulture);
            }
        }
        
        public static string viewTitle_EditReservation {
            get {
                return ResourceManager.GetString("viewTitle_EditReservation", resourceCulture);
            }
        }
        
        public static string viewTitle_EditServicesItem {
            get {
                return ResourceManager.GetString("viewTitle_EditServicesItem", resourceCulture);
            }
        }
        
        public static string viewTitle_EditStay {
            get {
                return ResourceManager.GetString("viewTitle_EditStay", resourceCulture);
            }
        }
        
        public static string viewTitle_EditStorage {
            get {
                return ResourceManager.GetString("viewTitle_EditStorage", resourceCulture);
            }
        }
        
        public static string viewTitle_EditUserProfileTemplate {
            get {
                return ResourceManager.GetString("viewTitle_EditUserProfileTemplate", resourceCulture);
            }
        }
        
        public static string viewTitle_EditVeteran {
            get {
                return ResourceManager.GetString("viewTitle_EditVeteran", resourceCulture);
            }
        }
        
        public static string viewTitle_EditWaitingLists {
            get {
                return ResourceManager.GetString("viewTitle_EditWaitingLists", resourceCulture);
            }
        }
        
        public static string viewTitle_Education {
            get {
                return ResourceManager.GetString("viewTitle_Education", resourceCulture);
            }
        }
        
        public static string viewtitle_EmergencyContactsComments {
            get {
                return ResourceManager.GetString("viewtitle_EmergencyContactsComments", resourceCulture);
            }
        }
        
        public static string viewTitle_ExpressList {
            get {
                return ResourceManager.GetString("viewTitle_ExpressList", resourceCulture);
            }
        }
        
        public static string viewTitle_FinancialsList {
            get {
                return ResourceManager.GetString("viewTitle_FinancialsList", resourceCulture);
            }
        }
        
        public static string viewTitle_FindFamily {
            get {
                return ResourceManager.GetString("viewTitle_FindFamily", resourceCulture);
            }
        }
        
        public static string viewTitle_FoodBankEdit {
            get {
                return ResourceManager.GetString("viewTitle_FoodBankEdit", resourceCulture);
            }
        }
        
        public static string viewTitle_FoodBankHistoryClient {
            get {
                return ResourceManager.GetString("viewTitle_FoodBankHistoryClient", resourceCulture);
            }
        }
        
        public static string viewTitle_FoodBankItemAdd {
            get {
                return ResourceManager.GetString("viewTitle_FoodBankItemAdd", resourceCulture);
            }
        }
        
        public static string viewTitle_FoodBankItemEdit {
            get {
                return ResourceManager.GetString("viewTitle_FoodBankItemEdit", resourceCulture);
            }
        }
        
        public static string viewTitle_FoodBankItemsList {
            get {
                return ResourceManager.GetString("viewTitle_FoodBankItemsList", resourceCulture);
            }
        }
        
        public static string viewTitle_FoodBankList {
            get {
                return ResourceManager.GetString("viewTitle_FoodBankList", resourceCulture);
            }
        }
        
        public static string viewTitle_FoodBanks {
            get {
                return ResourceManager.GetString("viewTitle_FoodBanks", resourceCulture);
            }
        }
        
        public static string viewTitle_FoodBankTransactionEdit {
            get {
                return ResourceManager.GetString("viewTitle_FoodBankTransactionEdit", resourceCulture);
            }
        }
        
        public static string viewTitle_ForwardMessage {
            get {
                return ResourceManager.GetString("viewTitle_ForwardMessage", resourceCulture);
            }
        }
        
        public static string viewTitle_GoodsAndServices {
            get {
                return ResourceManager.GetString("viewTitle_GoodsAndServices", resourceCulture);
            }
        }
        
        public static string viewTitle_GoodsAndServicesEdit {
            get {
                return ResourceManager.GetString("viewTitle_GoodsAndServicesEdit", resourceCulture);
            }
        }
        
        public static string viewTitle_GoodsAndServicesList {
            get {
                return ResourceManager.GetString("viewTitle_GoodsAndServicesList", resourceCulture);
            }
        }
        
        public static string viewTitle_GoodsEdit {
            get {
                return ResourceManager.GetString("viewTitle_GoodsEdit", resourceCulture);
            }
        }
        
        public static string viewTitle_GroupActivities {
            get {
                return ResourceManager.GetString("viewTitle_GroupActivities", resourceCulture);
            }
        }
        
        public static string viewTitle_HealthDetailNew {
            get {
                return ResourceManager.GetString("viewTitle_HealthDetailNew", resourceCulture);
            }
        }
        
        public static string viewTitle_HealthIssues {
            get {
                return ResourceManager.GetString("viewTitle_HealthIssues", resourceCulture);
            }
        }
        
        public static string viewTitle_HealthIssuesDetail {
            get {
                return ResourceManager.GetString("viewTitle_HealthIssuesDetail", resourceCulture);
            }
        }
        
        public static string viewTitle_HousingRetentionDetails {
            get {
                return ResourceManager.GetString("viewTitle_HousingRetentionDetails", resourceCulture);
            }
        }
        
        public static string viewTitle_HousingUnit {
            get {
                return ResourceManager.GetString("viewTitle_HousingUnit", resourceCulture);
            }
        }
        
        public static string viewTitle_HousingUnits {
            get {
                return ResourceManager.GetString("viewTitle_HousingUnits", resourceCulture);
            }
        }
        
        public static string viewTitle_HousingUnitSearch {
            get {
                return ResourceManager.GetString("viewTitle_HousingUnitSearch", resourceCulture);
            }
        }
        
        public static string viewTitle_HousingUnitsThatNeedMaintenance {
            get {
                return ResourceManager.GetString("viewTitle_HousingUnitsThatNeedMaintenance", resourceCulture);
            }
        }
        
        public static string viewTitle_IdentificationAddEdit {
            get {
                return ResourceManager.GetString("viewTitle_IdentificationAddEdit", resourceCulture);
            }
        }
        
        public static string viewTitle_IncidentClientList {
            get {
                return ResourceManager.GetString("viewTitle_IncidentClientList", resourceCulture);
            }
        }
        
        public static string viewTitle_IncidentList {
            get {
                return ResourceManager.GetString("viewTitle_IncidentList", resourceCulture);
            }
        }
        
        public static string viewTitle_Landlordlist {
            get {
                return ResourceManager.GetString("viewTitle_Landlordlist", resourceCulture);
            }
        }
        
        public static string viewTitle_ListSPDAT {
            get {
                return ResourceManager.GetString("viewTitle_ListSPDAT", resourceCulture);
            }
        }
        
        public static string viewTitle_ListVAT {
            get {
                return ResourceManager.GetString("viewTitle_ListVAT", resourceCulture);
            }
        }
        
        public static string viewTitle_LookupTablesList {
            get {
                return ResourceManager.GetString("viewTitle_LookupTablesList", resourceCulture);
            }
        }
        
        public static string viewTitle_ManageGroupActivity {
            get {
                return ResourceManager.GetString("viewTitle_ManageGroupActivity", resourceCulture);
            }
        }
        
        public static string viewTitle_MedicationDispensingHistoryList {
            get {
                return ResourceManager.GetString("viewTitle_MedicationDispensingHistoryList", resourceCulture);
            }
        }
        
        public static string viewTitle_MedicationList {
            get {
                return ResourceManager.GetString("viewTitle_MedicationList", resourceCulture);
            }
        }
        
        public static string viewTitle_Messaging {
            get {
                return ResourceManager.GetString("viewTitle_Messaging", resourceCulture);
            }
        }
        
        public static string viewTitle_MoveIn {
            get {
                return ResourceManager.GetString("viewTitle_MoveIn", resourceCulture);
            }
        }
        
        public static string viewTitle_MyProfileTitle {
            get {
                return ResourceManager.GetString("viewTitle_MyProfileTitle", resourceCulture);
            }
        }
        
        public static string viewTitle_NewAnonymousTurnAway {
            get {
                return ResourceManager.GetString("viewTitle_NewAnonymousTurnAway", resourceCulture);
            }
        }
        
        public static string viewTitle_NewBulletin {
            get {
                return ResourceManager.GetString("viewTitle_NewBulletin", resourceCulture);
            }
        }
        
        public static string viewTitle_NewChore {
            get {
                return ResourceManager.GetString("viewTitle_NewChore", resourceCulture);
            }
        }
        
        public static string viewTitle_NewClientCar {
            get {
                return ResourceManager.GetString("viewTitle_NewClientCar", resourceCulture);
            }
        }
        
        public static string viewTitle_NewClientContact {
            get {
                return ResourceManager.GetString("viewTitle_NewClientContact", resourceCulture);
            }
        }
        
        public static string viewTitle_NewClientHousingHistory {
            get {
                return ResourceManager.GetString("viewTitle_NewClientHousingHistory", resourceCulture);
            }
        }
        
        public static string viewTitle_NewClientHousingPlacement {
            get {
                return ResourceManager.GetString("viewTitle_NewClientHousingPlacement", resourceCulture);
            }
        }
        
        public static string viewTitle_NewClientServiceRestriction {
            get {
                return ResourceManager.GetString("viewTitle_NewClientServiceRestriction", resourceCulture);
            }
        }
        
        public static string viewTitle_NewClientStorage {
            get {
                return ResourceManager.GetString("viewTitle_NewClientStorage", resourceCulture);
            }
        }
        
        public static string viewTitle_NewClientTurnAway {
            get {
                return ResourceManager.GetString("viewTitle_NewClientTurnAway", resourceCulture);
            }
        }
        
        public static string viewTitle_NewConflict {
            get {
                return ResourceManager.GetString("viewTitle_NewConflict", resourceCulture);
            }
        }
        
        public static string viewTitle_NewConsent {
            get {
                return ResourceManager.GetString("viewTitle_NewConsent", resourceCulture);
            }
        }
        
        public static string viewTitle_NewCustomTable {
            get {
                return ResourceManager.GetString("viewTitle_NewCustomTable", resourceCulture);
            }
        }
        
        public static string viewTitle_NewCustomTableField {
            get {
                return ResourceManager.GetString("viewTitle_NewCustomTableField", resourceCulture);
            }
        }
        
        public static string viewTitle_NewCustomTableFieldDropdown {
            get {
                return ResourceManager.GetString("viewTitle_NewCustomTableFieldDropdown", resourceCulture);
            }
        }
        
        public static string viewTitle_NewDocument {
            get {
                return ResourceManager.GetString("viewTitle_NewDocument", resourceCulture);
            }
        }
        
        public static string viewTitle_NewFollowUp {
            get {
                return ResourceManager.GetString("viewTitle_NewFollowUp", resourceCulture);
            }
        }
        
        public static string viewTitle_NewFoodBankItem {
            get {
                return ResourceManager.GetString("viewTitle_NewFoodBankItem", resourceCulture);
            }
        }
        
        public static string viewTitle_NewFoodBankService {
            get {
                return ResourceManager.GetString("viewTitle_NewFoodBankService", resourceCulture);
            }
        }
        
        public static string viewTitle_NewGoodsAndServicesService {
            get {
                return ResourceManager.GetString("viewTitle_NewGoodsAndServicesService", resourceCulture);
            }
        }
        
        public static string viewTitle_NewGoodsItem {
            get {
                return ResourceManager.GetString("viewTitle_NewGoodsItem", resourceCulture);
            }
        }
        
        public static string viewTitle_NewGroupActivity {
            get {
                return ResourceManager.GetString("viewTitle_NewGroupActivity", resourceCulture);
            }
        }
        
        public static string viewTitle_NewHealth {
            get {
                return ResourceManager.GetString("viewTitle_NewHealth", resourceCulture);
            }
        }
        
        public static string viewTitle_NewIncident {
            get {
                return ResourceManager.GetString("viewTitle_NewIncident", resourceCulture);
            }
        }
        
        public static string viewTitle_NewIndianStatus {
            get {
                return ResourceManager.GetString("viewTitle_NewIndianStatus", resourceCulture);
            }
        }
        
        public static string viewTitle_NewMailingList {
            get {
                return ResourceManager.GetString("viewTitle_NewMailingList", resourceCulture);
            }
        }
        
        public static string viewTitle_NewMedication {
            get {
                return ResourceManager.GetString("viewTitle_NewMedication", resourceCulture);
            }
        }
        
        public static string viewTitle_NewMessage {
            get {
                return ResourceManager.GetString("viewTitle_NewMessage", resourceCulture);
            }
        }
        
        public static string viewTitle_NewPeopleCar {
            get {
                return ResourceManager.GetString("viewTitle_NewPeopleCar", resourceCulture);
            }
        }
        
        public static string viewTitle_NewPlace {
            get {
                return ResourceManager.GetString("viewTitle_NewPlace", resourceCulture);
            }
        }
        
        public static string viewTitle_NewPlacement {
            get {
                return ResourceManager.GetString("viewTitle_NewPlacement", resourceCulture);
            }
        }
        
        public static string viewTitle_NewPlacementAttempt {
            get {
                return ResourceManager.GetString("viewTitle_NewPlacementAttempt", resourceCulture);
            }
        }
        
        public static string viewTitle_NewPlacementFollowUp {
            get {
                return ResourceManager.GetString("viewTitle_NewPlacementFollowUp", resourceCulture);
            }
        }
        
        public static string viewTitle_NewServicesItem {
            get {
                return ResourceManager.GetString("viewTitle_NewServicesItem", resourceCulture);
            }
        }
        
        public static string viewTitle_NewStorage {
            get {
                return ResourceManager.GetString("viewTitle_NewStorage", resourceCulture);
            }
        }
        
        public static string viewTitle_NewWaitingLists {
            get {
                return ResourceManager.GetString("viewTitle_NewWaitingLists", resourceCulture);
            }
        }
        
        public static string viewTitle_PeopleAdditionalInformation {
            get {
                return ResourceManager.GetString("viewTitle_PeopleAdditionalInformation", resourceCulture);
            }
        }
    }
}
