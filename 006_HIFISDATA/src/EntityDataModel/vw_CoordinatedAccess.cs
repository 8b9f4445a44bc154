namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class vw_CoordinatedAccess
    {
        /// <summary>
        /// With ClientID as the key, the rows must hold each client once; a second row for a client
        /// would come back as the same object.
        /// </summary>
        [Key]
        public int ClientID { get; set; }
        public Nullable<short> ClusterID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public Nullable<short> CurrentAge { get; set; }
        public short GenderTypeID { get; set; }
        /// <summary>
        /// The E and F name columns sit next to the IDs, so showing a row needs no further lookup.
        /// </summary>
        public string GenderNameE { get; set; }
        public string GenderNameF { get; set; }
        public Nullable<short> GeoRegionTypeID { get; set; }
        public Nullable<short> AboriginalIndicatorID { get; set; }
        public Nullable<short> VeteranStateID { get; set; }
        public Nullable<short> CitizenshipTypeID { get; set; }
        public Nullable<int> HouseholdTypeID { get; set; }
        public string HouseholdNameE { get; set; }
        public string HouseholdNameF { get; set; }
        public Nullable<int> HousingTypeID { get; set; }
        public string HousingTypeNameE { get; set; }
        public string HousingTypeNameF { get; set; }
        public Nullable<int> StayOrganizationID { get; set; }
        public string StayOrganizationName { get; set; }
        public Nullable<short> RecentInteractionModuleTypeID { get; set; }
        public string RecentInteractionModuleNameE { get; set; }
        public string RecentInteractionModuleNameF { get; set; }
        public Nullable<System.DateTime> RecentInteractionDateTime { get; set; }
        /// <summary>
        /// These day counts are nullable ints that the query has already computed; this class does
        /// no date arithmetic.
        /// </summary>
        public Nullable<int> SinceLastActivityDays { get; set; }
        public Nullable<int> CurrentEpisodeDays { get; set; }
        public Nullable<int> LifetimeHomelessDays { get; set; }
        public Nullable<int> AcuityTriageScore { get; set; }
        public Nullable<int> AcuityFullAssessmentScore { get; set; }
        /// <summary>
        /// The flags are strings, not bools, so the stored text is compared as it comes.
        /// </summary>
        public string ChronicallyHomelessYN { get; set; }
        public string FirstEpisodeYN { get; set; }
        public string NewClientYN { get; set; }
        public string PreviousPlacementYN { get; set; }
        public string RecentlyActiveYN { get; set; }
    }
}
