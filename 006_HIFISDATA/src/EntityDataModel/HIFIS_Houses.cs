/*
 * Describes one housing unit: its type, cluster, optional organization, address and landlord,
 * physical details, rent, string flags and occupancy status. It is the hub for the house's client
 * links, maintenance jobs, photos, placements, attributes and status history, each exposed as a
 * collection. Only the house type link is required. The organization, address and landlord links
 * are optional because their keys are nullable.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Houses
    {
        public HIFIS_Houses()
        {
            // All six collections start empty, so a new house can take child rows before it is
            // saved. Each HashSet holds a given instance at most once.
            this.HIFIS_Clients_Houses = new HashSet<HIFIS_Clients_Houses>();
            this.HIFIS_HouseMaintenance = new HashSet<HIFIS_HouseMaintenance>();
            this.HIFIS_HousePhotos = new HashSet<HIFIS_HousePhotos>();
            this.HIFIS_HousePlacements = new HashSet<HIFIS_HousePlacements>();
            this.HIFIS_House_HouseAttributes = new HashSet<HIFIS_House_HouseAttributes>();
            this.HIFIS_Houses_HouseStatus = new HashSet<HIFIS_Houses_HouseStatus>();
        }

        [Key]
        public int HouseID { get; set; }
        public Nullable<int> OrganizationID { get; set; }
        /// <summary>
        /// ClusterID is required but has no navigation here.
        /// </summary>
        public short ClusterID { get; set; }
        public short HouseTypeID { get; set; }
        public Nullable<int> AddressID { get; set; }
        public Nullable<int> LandlordPersonID { get; set; }
        public Nullable<short> YearOfBuilt { get; set; }
        /// <summary>
        /// Held as a byte, which caps bedrooms, floors and floor number at 255; a larger value will
        /// not fit the property.
        /// </summary>
        public Nullable<byte> NoOfBedrooms { get; set; }
        public Nullable<byte> NoOfFloors { get; set; }
        public Nullable<byte> Floor { get; set; }
        public Nullable<decimal> AreaSqFt { get; set; }
        public Nullable<decimal> Rent { get; set; }
        public string PlacementInventoryYN { get; set; }
        public string ShareableYN { get; set; }
        public string ActiveYN { get; set; }
        public string Comments { get; set; }
        public Nullable<short> OccupancyStatusTypeID { get; set; }
        public Nullable<System.DateTime> DateOfOccupancy { get; set; }
        public string OccupancyComment { get; set; }
        public byte[] HifisRowVersion { get; set; }

        [ForeignKey("HouseTypeID")]
        public virtual HIFIS_HouseTypes HIFIS_HouseTypes { get; set; }
        [ForeignKey("OrganizationID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        [ForeignKey("AddressID")]
        public virtual HIFIS_Addresses HIFIS_Addresses { get; set; }
        [ForeignKey("LandlordPersonID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        public virtual ICollection<HIFIS_Clients_Houses> HIFIS_Clients_Houses { get; set; }
        public virtual ICollection<HIFIS_HouseMaintenance> HIFIS_HouseMaintenance { get; set; }
        public virtual ICollection<HIFIS_HousePhotos> HIFIS_HousePhotos { get; set; }
        public virtual ICollection<HIFIS_HousePlacements> HIFIS_HousePlacements { get; set; }
        public virtual ICollection<HIFIS_House_HouseAttributes> HIFIS_House_HouseAttributes { get; set; }
        /// <summary>
        /// Status history rows are keyed by house, status and date, so the same status can recur on
        /// different dates.
        /// </summary>
        public virtual ICollection<HIFIS_Houses_HouseStatus> HIFIS_Houses_HouseStatus { get; set; }
    }
}
