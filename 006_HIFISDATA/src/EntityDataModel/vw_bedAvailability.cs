namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class vw_bedAvailability
    {
        /// <summary>
        /// Each organization must appear only once, because its ID is the key.
        /// </summary>
        [Key]
        public Nullable<int> OrganizationID { get; set; }
        public string OrganizationName { get; set; }
        public Nullable<short> ClusterID { get; set; }
        public Nullable<short> GeoRegionID { get; set; }
        public int ActiveBedsCount { get; set; }
        /// <summary>
        /// Available beds may be null, but active and reserved counts are always present.
        /// </summary>
        public Nullable<int> AvailableBedsCount { get; set; }
        public int ReservedBedsCount { get; set; }
        public double OccupancyRate { get; set; }
    }
}
