namespace HIFIS.ENUMS.Labels {
    public partial class Labels {

        #region Localizable Labels

        public static string AssetType => ResourceManager.GetString("AssetType", resourceCulture);

        public static string AssignTurnAway => ResourceManager.GetString("AssignTurnAway", resourceCulture);

        public static string AssistanceRequired => ResourceManager.GetString("AssistanceRequired", resourceCulture);

        public static string At => ResourceManager.GetString("At", resourceCulture);

        public static string Attach => ResourceManager.GetString("Attach", resourceCulture);

        public static string AttachedDocs => ResourceManager.GetString("AttachedDocs", resourceCulture);

        public static string Attachment => ResourceManager.GetString("Attachment", resourceCulture);

        public static string AttachmentDate => ResourceManager.GetString("AttachmentDate", resourceCulture);

        public static string AttachmentName => ResourceManager.GetString("AttachmentName", resourceCulture);

        public static string Attachments => ResourceManager.GetString("Attachments", resourceCulture);

        public static string Attempted => ResourceManager.GetString("Attempted", resourceCulture);

        public static string Attempts => ResourceManager.GetString("Attempts", resourceCulture);

        public static string Attended => ResourceManager.GetString("Attended", resourceCulture);

        public static string Attendees => ResourceManager.GetString("Attendees", resourceCulture);

        public static string AttestationDialogTitle => ResourceManager.GetString("AttestationDialogTitle", resourceCulture);

        public static string AttestationTextEng => ResourceManager.GetString("AttestationTextEng", resourceCulture);

        public static string AttestationTextFr => ResourceManager.GetString("AttestationTextFr", resourceCulture);

        public static string Attributes => ResourceManager.GetString("Attributes", resourceCulture);

        public static string Author => ResourceManager.GetString("Author", resourceCulture);

        public static string AutoCompleteClient => ResourceManager.GetString("AutoCompleteClient", resourceCulture);

        public static string AutoCompleteOnBehalfOf => ResourceManager.GetString("AutoCompleteOnBehalfOf", resourceCulture);

        public static string AutoExport => ResourceManager.GetString("AutoExport", resourceCulture);

        public static string AutoExportYN => ResourceManager.GetString("AutoExportYN", resourceCulture);

        public static string Autowidth => ResourceManager.GetString("Autowidth", resourceCulture);

        public static string Available => ResourceManager.GetString("Available", resourceCulture);

        public static string AvailableBeds => ResourceManager.GetString("AvailableBeds", resourceCulture);

        public static string AvailableLanguages => ResourceManager.GetString("AvailableLanguages", resourceCulture);

        public static string AvailablePrograms => ResourceManager.GetString("AvailablePrograms", resourceCulture);

        public static string AvailableServiceProvider => ResourceManager.GetString("AvailableServiceProvider", resourceCulture);

        public static string b => ResourceManager.GetString("b", resourceCulture);

        public static string Back => ResourceManager.GetString("Back", resourceCulture);

        public static string BackgroundColour => ResourceManager.GetString("BackgroundColour", resourceCulture);

        public static string BackToGoodsServicesList => ResourceManager.GetString("BackToGoodsServicesList", resourceCulture);

        public static string BacktoPlacementList => ResourceManager.GetString("BacktoPlacementList", resourceCulture);

        public static string BackToReportGenerator => ResourceManager.GetString("BackToReportGenerator", resourceCulture);

        public static string BackToReportManager => ResourceManager.GetString("BackToReportManager", resourceCulture);

        public static string BackToRetentionList => ResourceManager.GetString("BackToRetentionList", resourceCulture);

        public static string BackupData => ResourceManager.GetString("BackupData", resourceCulture);

        public static string BandNameType => ResourceManager.GetString("BandNameType", resourceCulture);

        public static string BannerText => ResourceManager.GetString("BannerText", resourceCulture);

        public static string BasicNeeds => ResourceManager.GetString("BasicNeeds", resourceCulture);

        public static string Bed => ResourceManager.GetString("Bed", resourceCulture);

        public static string BedAvailability => ResourceManager.GetString("BedAvailability", resourceCulture);

        public static string BedCount => ResourceManager.GetString("BedCount", resourceCulture);

        public static string BedCountHistory => ResourceManager.GetString("BedCountHistory", resourceCulture);

        public static string BedDisplayView => ResourceManager.GetString("BedDisplayView", resourceCulture);

        public static string BedHistory => ResourceManager.GetString("BedHistory", resourceCulture);

        public static string BedHistoryConflicts => ResourceManager.GetString("BedHistoryConflicts", resourceCulture);

        public static string BedName => ResourceManager.GetString("BedName", resourceCulture);

        public static string Bedrooms => ResourceManager.GetString("Bedrooms", resourceCulture);

        public static string Beds => ResourceManager.GetString("Beds", resourceCulture);

        public static string BedSelection => ResourceManager.GetString("BedSelection", resourceCulture);

        public static string BedsError => ResourceManager.GetString("BedsError", resourceCulture);

        public static string BedsNeeded => ResourceManager.GetString("BedsNeeded", resourceCulture);

        public static string BedStatus => ResourceManager.GetString("BedStatus", resourceCulture);

        public static string BedStatusHistory => ResourceManager.GetString("BedStatusHistory", resourceCulture);

        public static string BedStatusHistoryEdit => ResourceManager.GetString("BedStatusHistoryEdit", resourceCulture);

        public static string BedTaken => ResourceManager.GetString("BedTaken", resourceCulture);

        public static string Bedtime => ResourceManager.GetString("Bedtime", resourceCulture);

        public static string BedtimeLetter => ResourceManager.GetString("BedtimeLetter", resourceCulture);

        public static string BedType => ResourceManager.GetString("BedType", resourceCulture);

        public static string Begin => ResourceManager.GetString("Begin", resourceCulture);

        public static string BeginQuestionnaire => ResourceManager.GetString("BeginQuestionnaire", resourceCulture);

        public static string BeginRegistration => ResourceManager.GetString("BeginRegistration", resourceCulture);

        public static string BehaviorType => ResourceManager.GetString("BehaviorType", resourceCulture);

        public static string BehaviouralFactor => ResourceManager.GetString("BehaviouralFactor", resourceCulture);

        public static string BehaviourTypeID => ResourceManager.GetString("BehaviourTypeID", resourceCulture);

        public static string Benefits => ResourceManager.GetString("Benefits", resourceCulture);

        public static string BingMapKey => ResourceManager.GetString("BingMapKey", resourceCulture);

        public static string BiWeeklyExpense => ResourceManager.GetString("BiWeeklyExpense", resourceCulture);

        public static string BiWeeklywage => ResourceManager.GetString("BiWeeklywage", resourceCulture);

        public static string BlockBookout => ResourceManager.GetString("BlockBookout", resourceCulture);

        public static string BookedIn => ResourceManager.GetString("BookedIn", resourceCulture);

        public static string BookedintoShelter => ResourceManager.GetString("BookedintoShelter", resourceCulture);

        public static string BookIn => ResourceManager.GetString("BookIn", resourceCulture);

        public static string BookInAll => ResourceManager.GetString("BookInAll", resourceCulture);

        public static string BookInConflict => ResourceManager.GetString("BookInConflict", resourceCulture);

        public static string BookInDate => ResourceManager.GetString("BookInDate", resourceCulture);

        public static string BookInFamily => ResourceManager.GetString("BookInFamily", resourceCulture);

        public static string BookInTime => ResourceManager.GetString("BookInTime", resourceCulture);

        public static string BookInWithWrongStatusMsg => ResourceManager.GetString("BookInWithWrongStatusMsg", resourceCulture);

        public static string BookOut => ResourceManager.GetString("BookOut", resourceCulture);

        public static string BookOutDate => ResourceManager.GetString("BookOutDate", resourceCulture);

        public static string BookoutSelectedClients => ResourceManager.GetString("BookoutSelectedClients", resourceCulture);

        public static string BookOutTime => ResourceManager.GetString("BookOutTime", resourceCulture);

        public static string Both => ResourceManager.GetString("Both", resourceCulture);

        public static string BROADCAST => ResourceManager.GetString("BROADCAST", resourceCulture);

        public static string BroadCastMessage => ResourceManager.GetString("BroadCastMessage", resourceCulture);

        public static string Browse => ResourceManager.GetString("Browse", resourceCulture);

        public static string Build => ResourceManager.GetString("Build", resourceCulture);

        public static string Building => ResourceManager.GetString("Building", resourceCulture);

        public static string BuildingAddress1 => ResourceManager.GetString("BuildingAddress1", resourceCulture);

        public static string BuildingAddress2 => ResourceManager.GetString("BuildingAddress2", resourceCulture);

        public static string BuildingName => ResourceManager.GetString("BuildingName", resourceCulture);

        public static string BuildReport => ResourceManager.GetString("BuildReport", resourceCulture);

        public static string Bulletin => ResourceManager.GetString("Bulletin", resourceCulture);

        public static string BulletinClientFullName => ResourceManager.GetString("BulletinClientFullName", resourceCulture);

        public static string BulletinClose => ResourceManager.GetString("BulletinClose", resourceCulture);

        public static string BulletinContent => ResourceManager.GetString("BulletinContent", resourceCulture);

        public static string BulletinDescriptionE => ResourceManager.GetString("BulletinDescriptionE", resourceCulture);

        public static string BulletinDescriptionF => ResourceManager.GetString("BulletinDescriptionF", resourceCulture);

        public static string BulletinPriorityTypeID => ResourceManager.GetString("BulletinPriorityTypeID", resourceCulture);

        public static string Bulletins => ResourceManager.GetString("Bulletins", resourceCulture);

        public static string BulletinsByDate => ResourceManager.GetString("BulletinsByDate", resourceCulture);

        public static string BulletinsByPriority => ResourceManager.GetString("BulletinsByPriority", resourceCulture);

        public static string BulletinsCantHideHighPriority => ResourceManager.GetString("BulletinsCantHideHighPriority", resourceCulture);

        public static string BulletinsServiceProviders => ResourceManager.GetString("BulletinsServiceProviders", resourceCulture);

        public static string BulletinSuppress => ResourceManager.GetString("BulletinSuppress", resourceCulture);

        public static string ByClient => ResourceManager.GetString("ByClient", resourceCulture);

        public static string ByMedication => ResourceManager.GetString("ByMedication", resourceCulture);

        public static string ByRoom => ResourceManager.GetString("ByRoom", resourceCulture);

        public static string CalendarMsg => ResourceManager.GetString("CalendarMsg", resourceCulture);

        public static string CalendarView => ResourceManager.GetString("CalendarView", resourceCulture);

        public static string Cancel => ResourceManager.GetString("Cancel", resourceCulture);

        public static string Canceled => ResourceManager.GetString("Canceled", resourceCulture);

        public static string CanSeeChildren => ResourceManager.GetString("CanSeeChildren", resourceCulture);

        public static string CanSeeFemale => ResourceManager.GetString("CanSeeFemale", resourceCulture);

        public static string CanSeeMale => ResourceManager.GetString("CanSeeMale", resourceCulture);

        public static string CanSeeYouth => ResourceManager.GetString("CanSeeYouth", resourceCulture);

        public static string Capacity => ResourceManager.GetString("Capacity", resourceCulture);

        public static string CaptureEncampmentLocation => ResourceManager.GetString("CaptureEncampmentLocation", resourceCulture);

        public static string CaptureServiceLocation => ResourceManager.GetString("CaptureServiceLocation", resourceCulture);

        public static string CaseComments => ResourceManager.GetString("CaseComments", resourceCulture);

        public static string CaseGoal => ResourceManager.GetString("CaseGoal", resourceCulture);

        public static string CaseManagement => ResourceManager.GetString("CaseManagement", resourceCulture);

        public static string CaseNumber => ResourceManager.GetString("CaseNumber", resourceCulture);

        public static string CaseStatus => ResourceManager.GetString("CaseStatus", resourceCulture);

        public static string CaseSummary => ResourceManager.GetString("CaseSummary", resourceCulture);

        public static string CaseWorker => ResourceManager.GetString("CaseWorker", resourceCulture);

        public static string Category => ResourceManager.GetString("Category", resourceCulture);

        public static string CauseOfDeath => ResourceManager.GetString("CauseOfDeath", resourceCulture);

        public static string CentralYN => ResourceManager.GetString("CentralYN", resourceCulture);

        public static string ChangeAddress => ResourceManager.GetString("ChangeAddress", resourceCulture);

        public static string ChangedBy => ResourceManager.GetString("ChangedBy", resourceCulture);

        public static string ChangeFamilyStatus => ResourceManager.GetString("ChangeFamilyStatus", resourceCulture);

        public static string ChangeOrg => ResourceManager.GetString("ChangeOrg", resourceCulture);

        public static string ChangePassword => ResourceManager.GetString("ChangePassword", resourceCulture);

        public static string ChangePasswordSummary => ResourceManager.GetString("ChangePasswordSummary", resourceCulture);

        public static string ChangePrograms => ResourceManager.GetString("ChangePrograms", resourceCulture);

        public static string ChangeSP => ResourceManager.GetString("ChangeSP", resourceCulture);

        public static string ChangeYourView => ResourceManager.GetString("ChangeYourView", resourceCulture);

        public static string Characters => ResourceManager.GetString("Characters", resourceCulture);

        public static string ChargesLaid => ResourceManager.GetString("ChargesLaid", resourceCulture);

        public static string ChildhoodAge => ResourceManager.GetString("ChildhoodAge", resourceCulture);

        public static string ChildrenWithinTheHouseHold => ResourceManager.GetString("ChildrenWithinTheHouseHold", resourceCulture);

        public static string Choices => ResourceManager.GetString("Choices", resourceCulture);

        public static string ChooseOnMap => ResourceManager.GetString("ChooseOnMap", resourceCulture);

        public static string ChooseServiceProvider => ResourceManager.GetString("ChooseServiceProvider", resourceCulture);

        public static string ChooseTemplate => ResourceManager.GetString("ChooseTemplate", resourceCulture);

        public static string ChoreType => ResourceManager.GetString("ChoreType", resourceCulture);

        public static string ChronicHomeless => ResourceManager.GetString("ChronicHomeless", resourceCulture);

        public static string ChronicHomelessness => ResourceManager.GetString("ChronicHomelessness", resourceCulture);

        public static string ChronicHomelessnessYN => ResourceManager.GetString("ChronicHomelessnessYN", resourceCulture);

        public static string Cities => ResourceManager.GetString("Cities", resourceCulture);

        public static string Citizenship => ResourceManager.GetString("Citizenship", resourceCulture);

        public static string CitizenshipType => ResourceManager.GetString("CitizenshipType", resourceCulture);

        public static string City => ResourceManager.GetString("City", resourceCulture);

        public static string CityCount => ResourceManager.GetString("CityCount", resourceCulture);

        public static string CityFreeText => ResourceManager.GetString("CityFreeText", resourceCulture);

        public static string CityInternational => ResourceManager.GetString("CityInternational", resourceCulture);

        public static string CityLastHoused => ResourceManager.GetString("CityLastHoused", resourceCulture);

        public static string CityOfBirth => ResourceManager.GetString("CityOfBirth", resourceCulture);

        public static string Clear => ResourceManager.GetString("Clear", resourceCulture);

        public static string ClickForFullResults => ResourceManager.GetString("ClickForFullResults", resourceCulture);

        public static string ClickHereToSelect => ResourceManager.GetString("ClickHereToSelect", resourceCulture);

        public static string ClickToSelect => ResourceManager.GetString("ClickToSelect", resourceCulture);

        public static string Client => ResourceManager.GetString("Client", resourceCulture);

        public static string Client_txt => ResourceManager.GetString("Client_txt", resourceCulture);

        public static string ClientActiveWatchConcerns => ResourceManager.GetString("ClientActiveWatchConcerns", resourceCulture);

        public static string ClientAdditionalContactInfo => ResourceManager.GetString("ClientAdditionalContactInfo", resourceCulture);

        public static string ClientAdmissions => ResourceManager.GetString("ClientAdmissions", resourceCulture);

        public static string ClientAgeVal1 => ResourceManager.GetString("ClientAgeVal1", resourceCulture);

        public static string ClientAgeVal2 => ResourceManager.GetString("ClientAgeVal2", resourceCulture);

        public static string ClientAgeVal3 => ResourceManager.GetString("ClientAgeVal3", resourceCulture);

        public static string ClientAlerts => ResourceManager.GetString("ClientAlerts", resourceCulture);

        public static string ClientBehaviouralFactors => ResourceManager.GetString("ClientBehaviouralFactors", resourceCulture);

        public static string ClientBelowFamilyAge => ResourceManager.GetString("ClientBelowFamilyAge", resourceCulture);

        public static string ClientBulletins => ResourceManager.GetString("ClientBulletins", resourceCulture);

        public static string ClientComments => ResourceManager.GetString("ClientComments", resourceCulture);

        public static string ClientContactAdditionalInfo => ResourceManager.GetString("ClientContactAdditionalInfo", resourceCulture);

        public static string ClientContributingFactors => ResourceManager.GetString("ClientContributingFactors", resourceCulture);

        public static string ClientCount => ResourceManager.GetString("ClientCount", resourceCulture);

        public static string ClientDiversionAttempts => ResourceManager.GetString("ClientDiversionAttempts", resourceCulture);

        public static string ClientDocuments => ResourceManager.GetString("ClientDocuments", resourceCulture);

        public static string ClientEmergencyContact => ResourceManager.GetString("ClientEmergencyContact", resourceCulture);

        public static string ClientEmergencyContactsComment => ResourceManager.GetString("ClientEmergencyContactsComment", resourceCulture);

        public static string ClientFamily => ResourceManager.GetString("ClientFamily", resourceCulture);

        public static string ClientFirstName => ResourceManager.GetString("ClientFirstName", resourceCulture);

        public static string ClientFullName => ResourceManager.GetString("ClientFullName", resourceCulture);

        public static string ClientHasLeft => ResourceManager.GetString("ClientHasLeft", resourceCulture);

        public static string ClientHeight => ResourceManager.GetString("ClientHeight", resourceCulture);

        public static string ClientHeightCM => ResourceManager.GetString("ClientHeightCM", resourceCulture);

        public static string ClientHeightFT => ResourceManager.GetString("ClientHeightFT", resourceCulture);

        public static string ClientHeightIN => ResourceManager.GetString("ClientHeightIN", resourceCulture);

        public static string ClientHistory => ResourceManager.GetString("ClientHistory", resourceCulture);

        public static string ClientHistoryHouseConflict => ResourceManager.GetString("ClientHistoryHouseConflict", resourceCulture);

        public static string ClientHousingStatusType => ResourceManager.GetString("ClientHousingStatusType", resourceCulture);

        public static string ClientID => ResourceManager.GetString("ClientID", resourceCulture);

        public static string ClientInformation => ResourceManager.GetString("ClientInformation", resourceCulture);

        public static string ClientInformationSections => ResourceManager.GetString("ClientInformationSections", resourceCulture);

        public static string ClientInfoText => ResourceManager.GetString("ClientInfoText", resourceCulture);

        public static string ClientIsAlreadyBookedIn => ResourceManager.GetString("ClientIsAlreadyBookedIn", resourceCulture);

        public static string ClientLanguages => ResourceManager.GetString("ClientLanguages", resourceCulture);

        public static string ClientLanguageTypes => ResourceManager.GetString("ClientLanguageTypes", resourceCulture);

        public static string ClientLanguageUsageTypes => ResourceManager.GetString("ClientLanguageUsageTypes", resourceCulture);

        public static string ClientLastName => ResourceManager.GetString("ClientLastName", resourceCulture);

        public static string ClientLifeEvents => ResourceManager.GetString("ClientLifeEvents", resourceCulture);

        public static string ClientManagementSections => ResourceManager.GetString("ClientManagementSections", resourceCulture);

        public static string ClientMedicationDispensing => ResourceManager.GetString("ClientMedicationDispensing", resourceCulture);

        public static string ClientMergeAnonError => ResourceManager.GetString("ClientMergeAnonError", resourceCulture);

        public static string ClientMovedSuccess => ResourceManager.GetString("ClientMovedSuccess", resourceCulture);

        public static string ClientName => ResourceManager.GetString("ClientName", resourceCulture);

        public static string ClientPhotos => ResourceManager.GetString("ClientPhotos", resourceCulture);

        public static string ClientPicture => ResourceManager.GetString("ClientPicture", resourceCulture);

        public static string ClientPresent => ResourceManager.GetString("ClientPresent", resourceCulture);

        public static string ClientRestriction => ResourceManager.GetString("ClientRestriction", resourceCulture);

        public static string ClientReturnedFromHousing => ResourceManager.GetString("ClientReturnedFromHousing", resourceCulture);

        public static string ClientReturnedFromInactive => ResourceManager.GetString("ClientReturnedFromInactive", resourceCulture);

        public static string ClientRiskOfHomelessness => ResourceManager.GetString("ClientRiskOfHomelessness", resourceCulture);

        public static string ClientRole => ResourceManager.GetString("ClientRole", resourceCulture);

        public static string Clients => ResourceManager.GetString("Clients", resourceCulture);

        public static string ClientsAppliesTo => ResourceManager.GetString("ClientsAppliesTo", resourceCulture);

        public static string ClientsAreStillInHousing => ResourceManager.GetString("ClientsAreStillInHousing", resourceCulture);

        public static string ClientSearch => ResourceManager.GetString("ClientSearch", resourceCulture);

        public static string ClientSearchMinInputErrorPrefix => ResourceManager.GetString("ClientSearchMinInputErrorPrefix", resourceCulture);

        public static string ClientSearchMinInputErrorSuffix => ResourceManager.GetString("ClientSearchMinInputErrorSuffix", resourceCulture);

        public static string ClientSearchRestricted => ResourceManager.GetString("ClientSearchRestricted", resourceCulture);

        public static string ClientServiceRestrictions => ResourceManager.GetString("ClientServiceRestrictions", resourceCulture);

        public static string ClientsHaveLeft => ResourceManager.GetString("ClientsHaveLeft", resourceCulture);

        public static string ClientsHaveNotBeenPlacedYet => ResourceManager.GetString("ClientsHaveNotBeenPlacedYet", resourceCulture);

        public static string ClientsSelected => ResourceManager.GetString("ClientsSelected", resourceCulture);

        public static string ClientStateType => ResourceManager.GetString("ClientStateType", resourceCulture);

        public static string ClientsThatHaveLeft => ResourceManager.GetString("ClientsThatHaveLeft", resourceCulture);

        public static string ClientTombstone => ResourceManager.GetString("ClientTombstone", resourceCulture);

        public static string ClientTombstoneExt => ResourceManager.GetString("ClientTombstoneExt", resourceCulture);

        public static string ClientTombstoneHealthIssues => ResourceManager.GetString("ClientTombstoneHealthIssues", resourceCulture);

        public static string ClientTombstoneHealthIssuesDetail => ResourceManager.GetString("ClientTombstoneHealthIssuesDetail", resourceCulture);

        public static string ClientTombstonePhysicalAppearance => ResourceManager.GetString("ClientTombstonePhysicalAppearance", resourceCulture);

        public static string ClientTombstonePlaceOfBirth => ResourceManager.GetString("ClientTombstonePlaceOfBirth", resourceCulture);

        public static string ClientVehicleColour => ResourceManager.GetString("ClientVehicleColour", resourceCulture);

        public static string ClientVehicleDetails => ResourceManager.GetString("ClientVehicleDetails", resourceCulture);

        public static string ClientVehicleLicencePlate => ResourceManager.GetString("ClientVehicleLicencePlate", resourceCulture);

        public static string ClientVehicleList => ResourceManager.GetString("ClientVehicleList", resourceCulture);

        public static string ClientVehicleMake => ResourceManager.GetString("ClientVehicleMake", resourceCulture);

        public static string ClientVehicleModel => ResourceManager.GetString("ClientVehicleModel", resourceCulture);

        public static string ClientVehiclesTitle => ResourceManager.GetString("ClientVehiclesTitle", resourceCulture);

        public static string ClientVehicleYear => ResourceManager.GetString("ClientVehicleYear", resourceCulture);

        public static string ClientWatchConcerns => ResourceManager.GetString("ClientWatchConcerns", resourceCulture);

        #endregion
    }
}
