/*
 * Carries housing unit search criteria. These include nullable bounds on bedrooms, floors, year,
 * area and rent, and optional IDs for provider, landlord, placement, city and region. It also
 * holds lists of attribute, occupancy, house type and status codes, and a nested maintenance
 * filter.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;
using System;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class HousingUnitFilter
    {
        /// <summary>
        /// Byte bounds hold only 0 to 255, and nothing here checks that a minimum is below its
        /// maximum.
        /// </summary>
        [DataMember]
        public Byte? MinNoOfBedrooms { get; set; }

        [DataMember]
        public Byte? MinNoOfFloors { get; set; }

        [DataMember]
        public Byte? MinFloor { get; set; }

        [DataMember]
        public Byte? MaxFloor { get; set; }

        [DataMember]
        public short? MinYearBuilt { get; set; }

        [DataMember]
        public int? ServiceProviderID { get; set; }

        [DataMember]
        public int? LandlordID { get; set; }

        [DataMember]
        public int? PlacementID { get; set; }

        [DataMember]
        public Decimal? MinAreaSqFt { get; set; }

        [DataMember]
        public Decimal? MaxAreaSqFt { get; set; }

        [DataMember]
        public int? CityID { get; set; }

        [DataMember]
        public Decimal? MinRent { get; set; }

        [DataMember]
        public Decimal? MaxRent { get; set; }

        [DataMember]
        public string AddressSearch { get; set; }

        [DataMember]
        public Boolean? IsInPlacementInventory { get; set; }

        [DataMember]
        public Boolean? IsActive { get; set; }

        [DataMember]
        public Boolean? HasPhotos { get; set; }

        [DataMember]
        public List<short> Attributes { get; set; }

        [DataMember]
        public List<short> OccupancyStatuses { get; set; }

        /// <summary>
        /// ShowOccupied and ShowShareable are plain bools, unlike the other flags, so they always
        /// carry a value and default to false.
        /// </summary>
        [DataMember]
        public Boolean ShowOccupied { get; set; }

        [DataMember]
        public Boolean ShowShareable { get; set; }

        [DataMember]
        public int? GeoRegionID { get; set; }

        [DataMember]
        public List<short> HouseTypes { get; set; }

        /// <summary>
        /// HouseStatuses uses int while the other code lists use short. A single HouseStatus sits
        /// beside it, and nothing here stops both from being set.
        /// </summary>
        [DataMember]
        public List<int> HouseStatuses { get; set; }  

        [DataMember]
        public int? HouseStatus { get; set; }

        [DataMember]
        public HousingMaintenanceFilter MaintenanceFilters { get; set; }
    }
}
