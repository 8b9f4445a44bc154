/*
 * Maps a lookup table name to the entity type with that name and returns that table's rows as an
 * IQueryable<LkpTables>. GetLookupQuery switches on the exact name, builds a DataRepository<T> for
 * the matching entity over the instance's UnitOfWork, calls Get() and passes the result to
 * FetchLookup. The result is held in a dynamic variable, so the FetchLookup call is bound at run
 * time against whatever type each case's Get() produced. Each named case returns at once. Any
 * other name, including null or an empty string, reaches the default branch, which reads the
 * age-category table.
 */
using HIFIS.DATA;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Interfaces;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.Utilities;
using System.Data.SqlClient;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class CustomTablesBusinessRules
        : BaseBusinessRules
    {
        #region Lookups

        /// <summary>
        /// Returns the rows of one lookup table, chosen by name, as LkpTables. Matching is the
        /// ordinary C# string switch: exact, ordinal and case-sensitive, with no trimming and no
        /// prefix matching. For example, "HIFIS_GenderTypes" returns the gender table.
        /// "hifis_gendertypes" or "HIFIS_GenderTypes " (trailing space) matches no case and falls
        /// to the default branch, so the caller gets age-category rows instead of an error. To
        /// support a new table, add a case whose label, entity type and FetchLookup call follow the
        /// same pattern as the others.
        /// </summary>
        private IQueryable<LkpTables> GetLookupQuery(string tablename)
        {
            // Declared dynamic so that one variable can hold the differently typed Get() results
            // of every case. As a result, each FetchLookup(lookup) call below is a dynamic call:
            // overload and generic resolution happen at run time from the actual type of the
            // value. The value it returns is also dynamic and is converted to
            // IQueryable<LkpTables> at the return statement. If an entity's result cannot be
            // handled by FetchLookup, or FetchLookup's result cannot be converted, a runtime
            // binder exception is thrown when that case first runs.
            dynamic lookup;
            // A null tablename does not throw here. A C# string switch with no null case sends
            // null to the default label, so it yields the same rows as the age-category name. The
            // order of the case labels has no effect on which one matches, because each label is a
            // distinct constant.
            switch (tablename)
            {
                // This label returns the same rows as the default branch. A caller that sends this
                // name therefore cannot tell its result apart from the result for an unknown,
                // misspelled or null name.
                case "HIFIS_AgeCategoryTypes":
                    // Each case builds a new DataRepository bound to the same UnitOfWork that the
                    // rest of the instance uses. Nothing is cached between calls, so two calls
                    // with the same name create two repositories. The type argument has to be the
                    // entity class whose name matches the label; that pairing is checked only by
                    // reading the case.
                    lookup = new DataRepository<HIFIS_AgeCategoryTypes>(UnitOfWork).Get();
                    // Returns straight from the case, so none of the named cases reach the shared
                    // return at the end of the method. Only the default branch uses break and
                    // falls through to that final return.
                    return FetchLookup(lookup);

                case "HIFIS_AppointmentTypes":
                    lookup = new DataRepository<HIFIS_AppointmentTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ArmedConflictsTypes":
                    lookup = new DataRepository<HIFIS_ArmedConflictsTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ArmedForceOfTypes":
                    lookup = new DataRepository<HIFIS_ArmedForceOfTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ArmedForcesElementTypes":
                    lookup = new DataRepository<HIFIS_ArmedForcesElementTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ArmyRankTypes":
                    lookup = new DataRepository<HIFIS_ArmyRankTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ArmyRoleTypes":
                    lookup = new DataRepository<HIFIS_ArmyRoleTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ArrivingByTypes":
                    lookup = new DataRepository<HIFIS_ArrivingByTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_AssetTypes":
                    lookup = new DataRepository<HIFIS_AssetTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                // The label is matched exactly as written, including the lowercase "s" in
                // "status". A caller sending "HIFIS_AtRiskStatusTypes" matches no case and gets
                // the default age-category rows.
                case "HIFIS_AtRiskstatusTypes":
                    lookup = new DataRepository<HIFIS_AtRiskstatusTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_BandNameTypes":
                    lookup = new DataRepository<HIFIS_BandNameTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                // "HIFIS_BedTypes" and "HIFIS_BedStatusTypes" are separate labels served by
                // separate entity types. Because matching is on the whole string, neither name is
                // picked up by the other.
                case "HIFIS_BedTypes":
                    lookup = new DataRepository<HIFIS_BedTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_BedStatusTypes":
                    lookup = new DataRepository<HIFIS_BedStatusTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_BehaviorTypes":
                    lookup = new DataRepository<HIFIS_BehaviorTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_BehaviouralFactorTypes":
                    lookup = new DataRepository<HIFIS_BehaviouralFactorTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_BuildingTypes":
                    lookup = new DataRepository<HIFIS_BuildingTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_BulletinPriorityTypes":
                    lookup = new DataRepository<HIFIS_BulletinPriorityTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_CaseStateTypes":
                    lookup = new DataRepository<HIFIS_CaseStateTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_CauseOfDeathTypes":
                    lookup = new DataRepository<HIFIS_CauseOfDeathTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ChoreTypes":
                    lookup = new DataRepository<HIFIS_ChoreTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_CitizenshipTypes":
                    lookup = new DataRepository<HIFIS_CitizenshipTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_CityTypes":
                    lookup = new DataRepository<HIFIS_CityTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ClientFlagTypes":
                    lookup = new DataRepository<HIFIS_ClientFlagTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ClientHousingStatusTypes":
                    lookup = new DataRepository<HIFIS_ClientHousingStatusTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ClientStateTypes":
                    lookup = new DataRepository<HIFIS_ClientStateTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                // The position of this label among the C names does not matter: switch matching
                // does not depend on where a label sits, so a name works wherever its case
                // appears.
                case "HIFIS_SessionActivitiesTypes":
                    lookup = new DataRepository<HIFIS_SessionActivitiesTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_CommentTypes":
                    lookup = new DataRepository<HIFIS_CommentTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ConflictTypes":
                    lookup = new DataRepository<HIFIS_ConflictTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ConsentTypes":
                    lookup = new DataRepository<HIFIS_ConsentTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ContributingFactorTypes":
                    lookup = new DataRepository<HIFIS_ContributingFactorTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_CountryTypes":
                    lookup = new DataRepository<HIFIS_CountryTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_CustomFieldTypes":
                    lookup = new DataRepository<HIFIS_CustomFieldTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                // Custom lookups are read through the same path as the built-in tables. The only
                // requirement is that FetchLookup accepts whatever this repository's Get() returns
                // once the type is known at run time.
                case "HIFIS_CustomLookUps":
                    lookup = new DataRepository<HIFIS_CustomLookUps>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_DesiredOutcomeTypes":
                    lookup = new DataRepository<HIFIS_DesiredOutcomeTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_DietCategoryTypes":
                    lookup = new DataRepository<HIFIS_DietCategoryTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_DietFoodItemTypes":
                    lookup = new DataRepository<HIFIS_DietFoodItemTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_DigitalContactTypes":
                    lookup = new DataRepository<HIFIS_DigitalContactTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_DispensingTypes":
                    lookup = new DataRepository<HIFIS_DispensingTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_DispositionTypes":
                    lookup = new DataRepository<HIFIS_DispositionTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_DistinguishingFeatureTypes":
                    lookup = new DataRepository<HIFIS_DistinguishingFeatureTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_DocumentTypes":
                    lookup = new DataRepository<HIFIS_DocumentTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_DosageTypes":
                    lookup = new DataRepository<HIFIS_DosageTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_EducationLevelTypes":
                    lookup = new DataRepository<HIFIS_EducationLevelTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_EmergencyServiceTypes":
                    lookup = new DataRepository<HIFIS_EmergencyServiceTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_EmployerTypes":
                    lookup = new DataRepository<HIFIS_EmployerTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_EmploymentTypes":
                    lookup = new DataRepository<HIFIS_EmploymentTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_EmploymentStatusTypes":
                    lookup = new DataRepository<HIFIS_EmploymentStatusTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ExpenseTypes":
                    lookup = new DataRepository<HIFIS_ExpenseTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_EyeColorTypes":
                    lookup = new DataRepository<HIFIS_EyeColorTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_FamilyRelationshipTypes":
                    lookup = new DataRepository<HIFIS_FamilyRelationshipTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_FoodItemTypes":
                    lookup = new DataRepository<HIFIS_FoodItemTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_FundingCategoryTypes":
                    lookup = new DataRepository<HIFIS_FundingCategoryTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_GenderTypes":
                    lookup = new DataRepository<HIFIS_GenderTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_GeoRegionTypes":
                    lookup = new DataRepository<HIFIS_GeoRegionTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_GoodsTypes":
                    lookup = new DataRepository<HIFIS_GoodsTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_GroupTypes":
                    lookup = new DataRepository<HIFIS_GroupTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_GroupActivitiesTypes":
                    lookup = new DataRepository<HIFIS_GroupActivitiesTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_GroupRoleTypes":
                    lookup = new DataRepository<HIFIS_GroupRoleTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_HairColorTypes":
                    lookup = new DataRepository<HIFIS_HairColorTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_HealthIssueTypes":
                    lookup = new DataRepository<HIFIS_HealthIssueTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_HomeReserveTypes":
                    lookup = new DataRepository<HIFIS_HomeReserveTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_HouseTypes":
                    lookup = new DataRepository<HIFIS_HouseTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_HouseAttributeTypes":
                    lookup = new DataRepository<HIFIS_HouseAttributeTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_HouseStatusTypes":
                    lookup = new DataRepository<HIFIS_HouseStatusTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_IdentificationTypes":
                    lookup = new DataRepository<HIFIS_IdentificationTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_IncidentTypes":
                    lookup = new DataRepository<HIFIS_IncidentTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_IncomeTypes":
                    lookup = new DataRepository<HIFIS_IncomeTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                // Follows the same pattern. The entity type and the label must stay identical when
                // either is renamed, since a renamed entity with a stale label compiles but sends
                // callers to the default branch.
                case "HIFIS_AboriginalIndicatorTypes":
                    lookup = new DataRepository<HIFIS_AboriginalIndicatorTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_IntensityTypes":
                    lookup = new DataRepository<HIFIS_IntensityTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_LanguageTypes":
                    lookup = new DataRepository<HIFIS_LanguageTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_LanguageUsageTypes":
                    lookup = new DataRepository<HIFIS_LanguageUsageTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_LayoutTypes":
                    lookup = new DataRepository<HIFIS_LayoutTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_LiabilityTypes":
                    lookup = new DataRepository<HIFIS_LiabilityTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_LifeEventsTypes":
                    lookup = new DataRepository<HIFIS_LifeEventsTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_LocationTypes":
                    lookup = new DataRepository<HIFIS_LocationTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_MaintenanceTypes":
                    lookup = new DataRepository<HIFIS_MaintenanceTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_MaritalStatusTypes":
                    lookup = new DataRepository<HIFIS_MaritalStatusTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_MedicationDisposalTypes":
                    lookup = new DataRepository<HIFIS_MedicationDisposalTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_MessagePriorityTypes":
                    lookup = new DataRepository<HIFIS_MessagePriorityTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ModuleTypes":
                    lookup = new DataRepository<HIFIS_ModuleTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_NatureOfContactTypes":
                    lookup = new DataRepository<HIFIS_NatureOfContactTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_NotWorkingReasonTypes":
                    lookup = new DataRepository<HIFIS_NotWorkingReasonTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_OccupancyStatusTypes":
                    lookup = new DataRepository<HIFIS_OccupancyStatusTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_OrgAttributeTypes":
                    lookup = new DataRepository<HIFIS_OrgAttributeTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ParentSituationTypes":
                    lookup = new DataRepository<HIFIS_ParentSituationTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_PayFrequencyTypes":
                    lookup = new DataRepository<HIFIS_PayFrequencyTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_PaymentMethodTypes":
                    lookup = new DataRepository<HIFIS_PaymentMethodTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_PeopleRelationshipTypes":
                    lookup = new DataRepository<HIFIS_PeopleRelationshipTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_PeopleRoleTypes":
                    lookup = new DataRepository<HIFIS_PeopleRoleTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                // The HIFIS_PiT names each map to their own entity type. There is no shared
                // handling for the prefix, so every PiT table needs its own case here.
                case "HIFIS_PiTDropDownActionTypes":
                    lookup = new DataRepository<HIFIS_PiTDropDownActionTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_PiTFamilyMemberTypes":
                    lookup = new DataRepository<HIFIS_PiTFamilyMemberTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_PiTGenderTypes":
                    lookup = new DataRepository<HIFIS_PiTGenderTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_PiTQuestionActionTypes":
                    lookup = new DataRepository<HIFIS_PiTQuestionActionTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_PiTQuestionCategoryTypes":
                    lookup = new DataRepository<HIFIS_PiTQuestionCategoryTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_PiTQuestionTypes":
                    lookup = new DataRepository<HIFIS_PiTQuestionTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_PiTReasonForAbandonedTypes":
                    lookup = new DataRepository<HIFIS_PiTReasonForAbandonedTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_PlaceTypes":
                    lookup = new DataRepository<HIFIS_PlaceTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_PlacementStatusTypes":
                    lookup = new DataRepository<HIFIS_PlacementStatusTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ProbabilityTypes":
                    lookup = new DataRepository<HIFIS_ProbabilityTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ProgramTypes":
                    lookup = new DataRepository<HIFIS_ProgramTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ProgramPayingSourceTypes":
                    lookup = new DataRepository<HIFIS_ProgramPayingSourceTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ProgramStayTypes":
                    lookup = new DataRepository<HIFIS_ProgramStayTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ProvinceTypes":
                    lookup = new DataRepository<HIFIS_ProvinceTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_QuestionTypes":
                    lookup = new DataRepository<HIFIS_QuestionTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ReasonForDischargeTypes":
                    lookup = new DataRepository<HIFIS_ReasonForDischargeTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                // "HIFIS_ReasonForDischargeVeteransTypes" is a separate table from
                // "HIFIS_ReasonForDischargeTypes" just above. The shorter name is not a prefix
                // match for the longer one, so each resolves only to its own entity.
                case "HIFIS_ReasonForDischargeVeteransTypes":
                    lookup = new DataRepository<HIFIS_ReasonForDischargeVeteransTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ReasonForGoodsActivityTypes":
                    lookup = new DataRepository<HIFIS_ReasonForGoodsActivityTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ReasonForServiceTypes":
                    lookup = new DataRepository<HIFIS_ReasonForServiceTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ReasonHousingNotSecuredTypes":
                    lookup = new DataRepository<HIFIS_ReasonHousingNotSecuredTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ReasonLeftHouseTypes":
                    lookup = new DataRepository<HIFIS_ReasonLeftHouseTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ReasonBarredTypes":
                    lookup = new DataRepository<HIFIS_ReasonBarredTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ReasonsForTurnawayTypes":
                    lookup = new DataRepository<HIFIS_ReasonsForTurnawayTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_RecurrenceTypes":
                    lookup = new DataRepository<HIFIS_RecurrenceTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ReferrerCategTypes":
                    lookup = new DataRepository<HIFIS_ReferrerCategTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_RegistrationStatusTypes":
                    lookup = new DataRepository<HIFIS_RegistrationStatusTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_RelationToParentTypes":
                    lookup = new DataRepository<HIFIS_RelationToParentTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_RelationshipTypes":
                    lookup = new DataRepository<HIFIS_RelationshipTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ReportCategoriesTypes":
                    lookup = new DataRepository<HIFIS_ReportCategoriesTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_RequestingAgencyTypes":
                    lookup = new DataRepository<HIFIS_RequestingAgencyTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ReservationStatusTypes":
                    lookup = new DataRepository<HIFIS_ReservationStatusTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ResponsibilityTypes":
                    lookup = new DataRepository<HIFIS_ResponsibilityTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_RiskTypes":
                    lookup = new DataRepository<HIFIS_RiskTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_SchoolEnrolProblemTypes":
                    lookup = new DataRepository<HIFIS_SchoolEnrolProblemTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ServiceTypes":
                    lookup = new DataRepository<HIFIS_ServiceTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ServiceGroupTypes":
                    lookup = new DataRepository<HIFIS_ServiceGroupTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ServiceProviderTypes":
                    lookup = new DataRepository<HIFIS_ServiceProviderTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ServiceRestrictionsModuleTypes":
                    lookup = new DataRepository<HIFIS_ServiceRestrictionsModuleTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                // Placed among the S entries, but it matches "HIFIS_ActivitiesTypes" exactly, like
                // any other label. "HIFIS_SessionActivitiesTypes" and "HIFIS_GroupActivitiesTypes"
                // are separate labels with their own entities.
                case "HIFIS_ActivitiesTypes":
                    lookup = new DataRepository<HIFIS_ActivitiesTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_ServicesOfferedTypes":
                    lookup = new DataRepository<HIFIS_ServicesOfferedTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_SessionTypes":
                    lookup = new DataRepository<HIFIS_SessionTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_SettingTypes":
                    lookup = new DataRepository<HIFIS_SettingTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                // The HIFIS_SPDAT_ cases form a family of parallel tables, each served by its own
                // entity type. Adding a table to this family means adding a matching entity and a
                // case here; nothing is derived from the prefix.
                case "HIFIS_SPDAT_AssessmentCategoryTypes":
                    lookup = new DataRepository<HIFIS_SPDAT_AssessmentCategoryTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_SPDAT_AssessmentPeriodTypes":
                    lookup = new DataRepository<HIFIS_SPDAT_AssessmentPeriodTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_SPDAT_CommonPlaceTypes":
                    lookup = new DataRepository<HIFIS_SPDAT_CommonPlaceTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_SPDAT_HealthCareTypes":
                    lookup = new DataRepository<HIFIS_SPDAT_HealthCareTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_SPDAT_HistoryofHousingTypes":
                    lookup = new DataRepository<HIFIS_SPDAT_HistoryofHousingTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_SPDAT_HistoryofHousingFamilyTypes":
                    lookup = new DataRepository<HIFIS_SPDAT_HistoryofHousingFamilyTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_SPDAT_IntakeTypes":
                    lookup = new DataRepository<HIFIS_SPDAT_IntakeTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_SPDAT_PreScreenPeriodTypes":
                    lookup = new DataRepository<HIFIS_SPDAT_PreScreenPeriodTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_SPDAT_QuestionTypes":
                    lookup = new DataRepository<HIFIS_SPDAT_QuestionTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_StillInHousingTypes":
                    lookup = new DataRepository<HIFIS_StillInHousingTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_StorageOutcomeTypes":
                    lookup = new DataRepository<HIFIS_StorageOutcomeTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_TargetClienteleTypes":
                    lookup = new DataRepository<HIFIS_TargetClienteleTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_TimeUnitTypes":
                    lookup = new DataRepository<HIFIS_TimeUnitTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                // "HIFIS_ContactEventTypes" sits among the T and U names. As with every other
                // label, its position has no effect on matching.
                case "HIFIS_ContactEventTypes":
                    lookup = new DataRepository<HIFIS_ContactEventTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_UnitOfMeasureTypes":
                    lookup = new DataRepository<HIFIS_UnitOfMeasureTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_UserCultureTypes":
                    lookup = new DataRepository<HIFIS_UserCultureTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                // The HIFIS_VAT_ cases mirror the SPDAT family name for name, but they read
                // different entity types. A VAT label must therefore never be given an SPDAT
                // entity, or callers would get the other family's rows without any error.
                case "HIFIS_VAT_AssessmentCategoryTypes":
                    lookup = new DataRepository<HIFIS_VAT_AssessmentCategoryTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_VAT_AssessmentPeriodTypes":
                    lookup = new DataRepository<HIFIS_VAT_AssessmentPeriodTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_VAT_CommonPlaceTypes":
                    lookup = new DataRepository<HIFIS_VAT_CommonPlaceTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_VAT_HealthCareTypes":
                    lookup = new DataRepository<HIFIS_VAT_HealthCareTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_VAT_HistoryofHousingTypes":
                    lookup = new DataRepository<HIFIS_VAT_HistoryofHousingTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_VAT_HistoryofHousingFamilyTypes":
                    lookup = new DataRepository<HIFIS_VAT_HistoryofHousingFamilyTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_VAT_IntakeTypes":
                    lookup = new DataRepository<HIFIS_VAT_IntakeTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_VAT_PreScreenPeriodTypes":
                    lookup = new DataRepository<HIFIS_VAT_PreScreenPeriodTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_VAT_QuestionTypes":
                    lookup = new DataRepository<HIFIS_VAT_QuestionTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_VeteranStatesTypes":
                    lookup = new DataRepository<HIFIS_VeteranStatesTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_VeteransAttributeTypes":
                    lookup = new DataRepository<HIFIS_VeteransAttributeTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_WaitingListTypes":
                    lookup = new DataRepository<HIFIS_WaitingListTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_WaitingRequestPriorityTypes":
                    lookup = new DataRepository<HIFIS_WaitingRequestPriorityTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_WaitingRequestReasonTypes":
                    lookup = new DataRepository<HIFIS_WaitingRequestReasonTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                case "HIFIS_WaitingRequestStatusTypes":
                    lookup = new DataRepository<HIFIS_WaitingRequestStatusTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                // The last named case. Any name after this point in the comparison has matched
                // nothing and goes to the default label.
                case "HIFIS_WatchConcernTypes":
                    lookup = new DataRepository<HIFIS_WatchConcernTypes>(UnitOfWork).Get();
                    return FetchLookup(lookup);

                // Reached for null, empty, misspelled, wrongly cased or unsupported names. It does
                // not throw and does not return an empty result. Instead it loads the age-category
                // table, so an unknown name produces real rows rather than a visible failure.
                default:
                    // Builds the same repository as the "HIFIS_AgeCategoryTypes" case, so the
                    // fallback returns exactly what that named case returns.
                    lookup = new DataRepository<HIFIS_AgeCategoryTypes>(UnitOfWork).Get();
                    // Uses break instead of returning inline. Control then continues to the single
                    // return after the switch, and that return is reached only from this branch.
                    break;
            }

            // This is the same dynamic FetchLookup call the named cases make, applied to the
            // default repository's result. Its dynamic result is converted to
            // IQueryable<LkpTables> on return, as in every other case.
            return FetchLookup(lookup);
        }

        #endregion Lookups


    }
}
