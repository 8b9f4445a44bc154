namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class vw_CoordinatedAccessExport
    {
        /// <summary>
        /// The rows must hold each client only once; duplicate ClientIDs would merge into one
        /// object.
        /// </summary>
        [Key]
        public int ClientID { get; set; }
        public string FileNumber { get; set; }
        public Nullable<short> ClusterID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public Nullable<System.DateTime> DateClientCreated { get; set; }
        public Nullable<short> CurrentAge { get; set; }
        public string GenderNameE { get; set; }
        public string GenderNameF { get; set; }
        public Nullable<short> AboriginalIndicatorID { get; set; }
        public Nullable<short> CitizenshipTypeID { get; set; }
        public Nullable<short> VeteranStateID { get; set; }
        /// <summary>
        /// HouseID, StayID and GroupID are optional links, kept as plain IDs with no navigation
        /// properties.
        /// </summary>
        public Nullable<int> HouseID { get; set; }
        public Nullable<long> StayID { get; set; }
        public Nullable<int> GroupID { get; set; }
        public string GroupHeadYN { get; set; }
        public string HouseholdNameE { get; set; }
        public string HouseholdNameF { get; set; }
        /// <summary>
        /// Each acuity assessment comes with its own start time, score and type ID, so the export
        /// shows which assessment a score came from.
        /// </summary>
        public Nullable<System.DateTime> AcuityTriageStartDateTime { get; set; }
        public Nullable<int> AcuityTriageScore { get; set; }
        public Nullable<short> AcuityTriageTypeID { get; set; }
        public Nullable<System.DateTime> AcuityFullAssessmentStartDateTime { get; set; }
        public Nullable<int> AcuityFullAssessmentScore { get; set; }
        public Nullable<short> AcuityFullAssessmentTypeID { get; set; }
        /// <summary>
        /// TriMorbidity is a string column with no type ID beside it.
        /// </summary>
        public string TriMorbidity { get; set; }
        public Nullable<int> CurrentEpisodeDays { get; set; }
        public Nullable<int> LifetimeHomelessDays { get; set; }
        public string ChronicallyHomelessYN { get; set; }
        /// <summary>
        /// These are separate counts for the windows given in their names, next to the lifetime and
        /// unsheltered totals.
        /// </summary>
        public Nullable<int> HomelessIn365Days { get; set; }
        public Nullable<int> HomelessIn1095Days { get; set; }
        public Nullable<int> TotalUnshelteredInLifetimeDays { get; set; }
        /// <summary>
        /// Nullable double, the only floating-point field in the row.
        /// </summary>
        public Nullable<double> PercentageHousingHistoryIn30Days { get; set; }
        public string FirstEpisodeYN { get; set; }
        public string RecentEpisodeYN { get; set; }
        public string NewClientYN { get; set; }
        public string PreviousPlacementYN { get; set; }
        public string RecentlyActiveYN { get; set; }
        public Nullable<int> LatestCityID { get; set; }
        public Nullable<System.DateTime> SearchStartedDate { get; set; }
        public Nullable<System.DateTime> HousingSecuredDate { get; set; }
        public Nullable<System.DateTime> ExpectedMoveInDate { get; set; }
        public Nullable<int> BarredModuleTypeID { get; set; }
        public Nullable<short> IncomeTypeID { get; set; }
        /// <summary>
        /// The income amount is a nullable decimal, so money keeps exact decimal values.
        /// </summary>
        public Nullable<decimal> IncomeMonthlyAmount { get; set; }
        public Nullable<System.DateTime> IncomeStartDate { get; set; }
        public Nullable<int> IdentificationTypeID { get; set; }
        public Nullable<int> SinceLastActivityDays { get; set; }
        public Nullable<System.DateTime> RecentInteractionDateTime { get; set; }
        public string RecentInteractionModuleNameE { get; set; }
        public string RecentInteractionModuleNameF { get; set; }
        public Nullable<int> StayOrganizationID { get; set; }
        public string StayOrganizationName { get; set; }
        public Nullable<int> HousingTypeID { get; set; }
        public string HousingTypeNameE { get; set; }
        public string HousingTypeNameF { get; set; }
        /// <summary>
        /// The region ID comes with its E and F names, as the housing type does above.
        /// </summary>
        public Nullable<short> GeoRegionTypeID { get; set; }
        public string GeoRegionNameE { get; set; }
        public string GeoRegionNameF { get; set; }
    }
}
