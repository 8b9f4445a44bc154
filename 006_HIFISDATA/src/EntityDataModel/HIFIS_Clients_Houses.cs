/*
 * Entity Framework entity for a client's tenancy in a house, with contact details, last rent and
 * two optional links to house placement records, one for placement and one for retention. It also
 * owns follow-up and subsidy collections.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Clients_Houses
    {
        /// <summary>
        /// Follow-ups and subsidies start as empty sets so they can be added before saving.
        /// </summary>
        public HIFIS_Clients_Houses()
        {
            this.HIFIS_Followup_Housing = new HashSet<HIFIS_Followup_Housing>();
            this.HIFIS_HousingSubsidy = new HashSet<HIFIS_HousingSubsidy>();
        }

        [Key]
        public int ClientHouseID { get; set; }
        public int ClientID { get; set; }
        /// <summary>
        /// Only ClientID is required; house, dates, placement and retention are all nullable.
        /// </summary>
        public Nullable<int> HouseID { get; set; }
        public Nullable<System.DateTime> DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public Nullable<int> HousePlacementID { get; set; }
        public Nullable<int> HouseRetentionID { get; set; }
        public Nullable<decimal> LastRent { get; set; }
        public string Telephone1 { get; set; }
        public string Telephone1Ext { get; set; }
        public string Telephone2 { get; set; }
        public string MobilePhone { get; set; }
        public string Email { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }
        public byte[] HifisRowVersion { get; set; }

        [ForeignKey("ClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
        [ForeignKey("HouseID")]
        public virtual HIFIS_Houses HIFIS_Houses { get; set; }
        /// <summary>
        /// Two navigations point at HIFIS_HousePlacements, so InverseProperty names the collection
        /// on that type that pairs with each; without it EF could not tell the two relationships
        /// apart.
        /// </summary>
        [ForeignKey("HousePlacementID")]
        [InverseProperty("HIFIS_Clients_Houses")]
        public virtual HIFIS_HousePlacements HIFIS_HousePlacements { get; set; }
        [ForeignKey("HouseRetentionID")]
        [InverseProperty("HIFIS_Clients_Houses1")]
        public virtual HIFIS_HousePlacements HIFIS_HousePlacements1 { get; set; }
        public virtual ICollection<HIFIS_Followup_Housing> HIFIS_Followup_Housing { get; set; }
        public virtual ICollection<HIFIS_HousingSubsidy> HIFIS_HousingSubsidy { get; set; }
    }
}
