using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using HIFIS.CONTRACTS.WCFContracts.HelperClasses;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Class for information about a client shown in "Client list" on Navigation page.
    /// </summary>
    [DataContract]
    public class ClientListByNameInfo : BaseDataContract
    {
        /// <summary>
        /// Client ID.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "ClientID")]
        public int ClientID { get; set; }

        /// <summary>
        /// Client file number.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "FileNumber")]
        public string FileNumber { get; set; }

        /// <summary>
        /// The client state type ID.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public short ClientStateTypeID { get; set; }

        /// <summary>
        /// The client state type name.
        /// </summary>
        [XmlIgnore]
        public string ClientStateTypeName { get; set; }

        /// <summary>
        /// The cluster ID of the client.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public short? ClusterID { get; set; }

        /// <summary>
        /// The first name of the client.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string FirstName { get; set; }

        /// <summary>
        /// The last name of the client.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string LastName { get; set; }

        /// <summary>
        /// Full name of the client.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "FullName")]
        public string FullName { get; set; }

        /// <summary>
        /// When the client was registered in HIFIS.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "DateClientCreated")]
        public DateTime? DateClientCreated { get; set; }

        /// <summary>
        /// Geolocation of this client.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "GeoRegion")]
        public string GeoRegionTypeName { get; set; }

        /// <summary>
        /// Age of the client.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "Age")]
        public short? CurrentAge { get; set; }

        /// <summary>
        /// The gender id of the client.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public short? GenderTypeID { get; set; }

        /// <summary>
        /// The gender type name of the client.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "GenderIdentity")]
        public string GenderTypeName { get; set; }

        /// <summary>
        /// When was the last time the client had any interaction with the agency
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "DaysSinceLastActivity")]
        public int? SinceLastActivityDays { get; set; }

        /// <summary>
        /// the identifacation id of the aboriginal of the client.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public short? AboriginalIndicatorID { get; set; }

        /// <summary>
        /// Whether this client belongs to an Indigenous group (First Nation, Inuit, or Métis).
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "AboriginalStatus")]
        public string AboriginalIndicatorName { get; set; }

        /// <summary>
        /// The veteran state id of the client.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public short? VeteranStateID { get; set; }

        /// <summary>
        /// Whether this client served in Canadian Armed Forces.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "VeteranStatus")]
        public string VeteranStateName { get; set; }

        /// <summary>
        /// The client's present citizenship status.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public short? CitizenshipTypeID { get; set; }

        /// <summary>
        /// The client's present citizenship status.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "txtCitizenshipType")]
        public string CitizenshipTypeName { get; set; }

        /// <summary>
        /// The database ID of this client's current stay.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public int? HouseID { get; set; }

        /// <summary>
        /// The type of this client's current stay.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public int? HousingType { get; set; }

        /// <summary>
        /// The name of the type of this client's current stay.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string HousingTypeName { get; set; }

        /// <summary>
        /// The database ID of this client's current stay if client is in a Ceaser episode..
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public long? StayID { get; set; }

        /// <summary>
        /// This client's current stay if client is in a Ceaser episode.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "txtCurrentHousingType")]
        public string StayName { get; set; }

        /// <summary>
        /// The ID of the group in which the client belongs.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public int? GroupID { get; set; }

        /// <summary>
        /// Whether this client is a head of the group in which they belongs.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string GroupHeadYN { get; set; }

        /// <summary>
        /// The name of this client's current stay organization.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public string StayOrganizationName { get; set; }

        /// <summary>
        /// The database ID of this client's current stay organization.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public int? StayOrganizationID { get; set; }

        /// <summary>
        /// The type of most recent interaction this client has had with this agency.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public short? RecentInteractionModuleTypeID { get; set; }

        /// <summary>
        /// The name of most recent interaction this client has had with this agency.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "RecentInteractionModule")]
        public string RecentInteractionModuleName { get; set; }

        /// <summary>
        /// Date and time this client has most recently had interaction with this agency.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "RecentInteractionDate")]
        public DateTime? RecentInteractionDateTime { get; set; }

        /// <summary>
        /// The identity of the client's household type.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public int HouseholdTypeID { get; set; }

        /// <summary>
        /// The client's household type.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "CoordinatedAccessHouseholdType")]
        public string HouseholdTypeName { get; set; }

        /// <summary>
        /// Date and time the electronic Acuity scale period was assigned to this client within HIFIS.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "AcuityTriageStartDate")]
        public DateTime? AcuityTriageStartDateTime { get; set; }

        /// <summary>
        /// The electronic Acuity score assigned to this client by default based upon information captured in the On-Ramp, and used for coordinated access triaging.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "AcuityTriageScore")]
        public int? AcuityTriageScore { get; set; }

        /// <summary>
        /// The electronic Acuity triage assessment model the scorng that is assigned to this client. This identifier references the model and version of the Acuity triage assessment, for example VI-SPDAT Individual <br />v2.0<br /> (2015)<br />, that is to be used by default for this client.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public short? AcuityTriageTypeID { get; set; }

        /// <summary>
        /// The electronic Acuity triage assessment model the scorng that is assigned to this client. This identifier references the model and version of the Acuity triage assessment, for example VI-SPDAT Individual <br />v2.0<br /> (2015)<br />, that is to be used by default for this client.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "AcuityTriageType")]
        public string AcuityTriageTypeName { get; set; }

        /// <summary>
        /// Date and time the electronic Acuity scale completion is active for this client within HIFIS.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "AcuityFullAssessmentStartDate")]
        public DateTime? AcuityFullAssessmentStartDateTime { get; set; }

        /// <summary>
        /// The electronic Acuity full assessment score assigned to this client.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "AcuityFullAssessmentScore")]
        public int? AcuityFullAssessmentScore { get; set; }

        /// <summary>
        /// The electronic Acuity full assessment model ID that is assigned to this client.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public short? AcuityFullAssessmentTypeID { get; set; }

        /// <summary>
        /// The electronic Acuity full assessment model name that is assigned to this client.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "AcuityFullAssessmentType")]
        public string AcuityFullAssessmentTypeName { get; set; }

        /// <summary>
        /// Applicable to Individuals. The presence of a co-occuring disorder(s) including combination of addictions, major mental illness, or brain injury. Determined during TRI.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "TriMorbidity")]
        public string TriMorbidity { get; set; }

        /// <summary>
        /// The total number of nights the client has been homeless for this current episode.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "CurrentEpisodeDaysHomeless")]
        public int? CurrentEpisodeDays { get; set; }

        /// <summary>
        /// The total number of nights the client has been homeless between March 2011 and the Episode Start Date – the start of the Current Episode. Lifetime Homelessness was introduced as an element in the National Homeless Information System (NHIS).
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "LifetimeDaysHomeless")]
        [XmlElement(ElementName = "LifetimeDaysHomeless")]
        public int? LifetimeHomelessDays { get; set; }

        /// <summary>
        /// The client is chronically homeless if the total number of cumulative days without a permanent place to stay is at least 180 over a year or 270 days over 3 years.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "ChronicHomelessnessYN")]
        public string ChronicallyHomelessYN { get; set; }

        /// <summary>
        /// The number of days since this client had an Episode Start Date earlier than 365 days ago, but greater than zero. This is then used to calculate Client Chronically Homeless Indicator.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "DaysHomelessInPastYear")]
        public int? HomelessIn365Days { get; set; }

        /// <summary>
        /// The number of days since this client had an Episode Start Date earlier than 1095 days (3 years) ago, but greater than zero. This is then used to calculate Client Chronically Homeless Indicator.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "DaysHomelessinPastThreeYears")]
        public int? HomelessIn1095Days { get; set; }

        /// <summary>
        /// Total Unsheltered in Lifetime will show the total number of days in unsheltered situations. This includes the person dooring ESM, Out Reach, living outside or in transit to shipping.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "LifetimeDaysHomelessUnsheltered")]
        public int? TotalUnshelteredInLifetimeDays { get; set; }

        /// <summary>
        /// A percentage calculation based upon the number of days in shelters and housing 30 days or earlier ending in the Episode start date.  This is not a calculation on the entire Lifetime, but specifically on the most recent 30 days in relations to this episode.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "PercentageHousingHistoryIn30Days")]
        public double? PercentageHousingHistoryIn30Days { get; set; }

        /// <summary>
        /// If Episode start date is greater than 30 days ago or No Episodes YN is Yes, then YES is returned. If Episode Start Date is less than or equal 30 days ago, Number of completed Episodes <see cref="FirstEpisodeYN"/> is not less than 2 and Number of completed Episodes <see cref="FirstEpisodeYN"/> is less than 1, then Null is returned.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "FirstHomelessEpisodeYN")]
        public string FirstEpisodeYN { get; set; }

        /// <summary>
        /// If Episode Start Date is greater than 30  days ago or No Episodes Yn is No, then No is returned. If Episode Start Date is less than or equal to 30 days ago, Number of completed Episodes <see cref="RecentEpisodeYN"/> is not less than 2 and NUmber of completed Episodes  <see cref="RecentEpisodeYN"/> is less than 1, then Null is returned.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "FirstHomelessEpisode30YN")]
        public string RecentEpisodeYN { get; set; }

        /// <summary>
        /// If the Episode Start Date is less than or equal to 30 days ago then New Client is returned as Yes, if the Episode Start Date is greater than 30 days ago then this field is no and if Number of completed Episodes <see cref="NewClientYN"/> is not less than 2 then this field Returns no. If Number of completed Episodes <see cref="NewClientYN"/> is less than 1 then Null is returned. If the No Episodes YN is currently set to YES then No is returned automatically.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "NewClient30DaysYN")]
        public string NewClientYN { get; set; }

        /// <summary>
        /// Whether this client returned from housing.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "ReturnedFromHousingYN")]
        public string PreviousPlacementYN { get; set; }

        /// <summary>
        /// Whether this client returned from inactive status.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "ReturnedFromInactiveYN")]
        public string RecentlyActiveYN { get; set; }

        /// <summary>
        /// The ID of the location where this client was most recently present.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public int? LatestCityID { get; set; }

        /// <summary>
        /// The name of the location where the client was most recently present.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "LastCityName")]
        public string LatestCityName { get; set; }

        /// <summary>
        /// Date, per housing search started in <see cref="CEASER"/>.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "HousingSearchStartedDate")]
        public DateTime? SearchStartedDate { get; set; }

        /// <summary>
        /// Date housing was secured, per housing search in <see cref="CEASER"/>.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "DateHousingSecured")]
        public DateTime? HousingSecuredDate { get; set; }

        /// <summary>
        /// Date the client is expected to move in to housing, per housing search in  <see cref="CEASER"/>.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "DateExpectedMoveIn")]
        public DateTime? ExpectedMoveInDate { get; set; }

        /// <summary>
        /// The most recent service for which this client was restricted access.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public int? BarredModuleTypeID { get; set; }

        /// <summary>
        /// The most recent service for which this client was restricted access.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "ServiceRestrictions")]
        public string BarredModuleTypeName { get; set; }

        /// <summary>
        /// The most recent income type.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public short? IncomeTypeID { get; set; }

        /// <summary>
        /// The most recent income type.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "PrimaryIncomeType")]
        public string IncomeTypeName { get; set; }

        /// <summary>
        /// The most recent income amount in the units.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "MonthlyAmount")]
        public decimal? IncomeMonthlyAmount { get; set; }

        /// <summary>
        /// The most recent income start date.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "IncomeStartDate")]
        public DateTime? IncomeStartDate { get; set; }

        /// <summary>
        /// The identity of the most recent identification instance of the client.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public int? IdentificationTypeID { get; set; }

        /// <summary>
        /// The identification type of the most recent identification instance of the client.
        /// </summary>
        [DataMember]
        [ExcelWorksheetColumn(TitleResourceName = "IdentificationType")]
        public string IdentificationTypeName { get; set; }

        /// <summary>
        /// The identity of the client's location, which may include client's close locations.<br></br>
        /// Note: If this fiels has value, <see cref="GeoRegionTypeName"/> also has value, vice versa.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public short? GeoRegionTypeID { get; set; }
    }
}
