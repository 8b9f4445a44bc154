namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class vw_HousingAndShelterHistory
    {
        /// <summary>
        /// The key is ClientID, CategoryCode and DateStart in that order; two rows for one client
        /// and category starting at the same DateTime would merge.
        /// </summary>
        [Key, Column(Order = 0)]
        public int ClientID { get; set; }
        [Key, Column(Order = 1)]
        public string CategoryCode { get; set; }
        [Key, Column(Order = 2)]
        public System.DateTime DateStart { get; set; }
        /// <summary>
        /// A null DateEnd marks a period with no end.
        /// </summary>
        public Nullable<System.DateTime> DateEnd { get; set; }
        public string Category_En { get; set; }
        public string Category_Fr { get; set; }
        public string Type_En { get; set; }
        public string Type_Fr { get; set; }
        public Nullable<short> ServiceProviderTypeID { get; set; }
        public Nullable<short> HouseTypeID { get; set; }
        /// <summary>
        /// Only the IDs that fit the row's category are expected to be set.
        /// </summary>
        public Nullable<long> ServiceID { get; set; }
        public Nullable<int> OrganizationID { get; set; }
        public string OrganizationName { get; set; }
        public string PrivacyYN { get; set; }
        public Nullable<int> HouseID { get; set; }
        public Nullable<long> StayID { get; set; }
        public Nullable<int> ClientHouseID { get; set; }
        public Nullable<int> HouseRetentionID { get; set; }
        public Nullable<int> HousePlacementID { get; set; }
    }
}
