/*
 * Describes a housing unit for WCF transfer: its type, size, rent, inventory and occupancy flags,
 * landlord, address, current status, attributes, photos and maintenance work. Nested records
 * travel inside the unit, and the same unit object is also embedded in HousingPlacement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class HousingUnit : BaseDataContract
    {
        /// <summary>
        /// The constructor starts every list empty and creates blank Landlord, Address and
        /// HousingUnitStatus objects, so code working on a newly built unit need not check these
        /// for null. DataContractSerializer skips constructors during deserialization, so a unit
        /// received without these members keeps them null.
        /// </summary>
        public HousingUnit()
        {
            Attributes = new List<short>();
            MaintenanceWorks = new List<HousingMaintenance>();
            Photos = new List<HousingPhoto>();
            Landlord = new Landlord();
            Address = new Address();
            CurrentStatus = new HousingUnitStatus();
        }

        /// <summary>
        /// AddressString and StatusString are plain strings set apart from Address and
        /// CurrentStatus. Nothing here builds them from those objects.
        /// </summary>
        [DataMember]
        public string AddressString { get; set; }

        [DataMember]
        public string StatusString { get; set; }

        [DataMember]
        public int HouseID { get; set; }

        [DataMember]
        public int? OrgID { get; set; }

        [DataMember]
        public Int16 HousingTypeID { get; set; }

        [DataMember]
        public Int16 ClusterID { get; set; }

        [DataMember]
        public string HousingTypeName { get; set; }

        [DataMember]
        public Int16? YearOfBuilt { get; set; }

        [DataMember]
        public byte? NoOfBedrooms { get; set; }

        [DataMember]
        public byte? NoOfFloors { get; set; }

        [DataMember]
        public byte? Floor { get; set; }

        [DataMember]
        public decimal? AreaSqFt { get; set; }

        [DataMember]
        public decimal? Rent { get; set; }

        [DataMember]
        public bool IsInPlacementInventory { get; set; }

        [DataMember]
        public bool IsSecured { get; set; }

        [DataMember]
        public bool IsShareable { get; set; }

        [DataMember]
        public bool IsOccupied { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        /// <summary>
        /// LandlordPersonID and AddressID are kept apart from the nested Landlord and Address
        /// objects, and this class does not keep the IDs in step with them.
        /// </summary>
        [DataMember]
        public int? LandlordPersonID { get; set; }

        [DataMember]
        public Landlord Landlord { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public int? AddressID { get; set; }

        [DataMember]
        public Address Address { get; set; }

        [DataMember]
        public HousingUnitStatus CurrentStatus { get; set; }

        [DataMember]
        public List<Int16> Attributes { get; set; }

        [DataMember]
        public string OrgName { get; set; }

        [DataMember]
        public List<HousingPhoto> Photos { get; set; }

        [DataMember]
        public List<HousingMaintenance> MaintenanceWorks { get; set; }

        [DataMember]
        public Int16? OccupancyStatus { get; set; }

        [DataMember]
        public DateTime? DateOfOccupancy { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string OccupancyComment { get; set; }

        [DataMember]
        public DateTime? ExpectedMoveInDate { get; set; }
    }
}
