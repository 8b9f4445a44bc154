/*
 * Carries what a map needs to place one housing unit: its ID, nullable coordinates, a nullable
 * occupancy status and whether the unit can be shared.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class HousingUnitMapInfo
    {
        [DataMember()]
        public int HouseID { get; set; }

        [DataMember()]
        public decimal? Longitude { get; set; }

        [DataMember()]
        public decimal? Latitude { get; set; }

        [DataMember()]
        public short? OccupancyStatusID { get; set; }

        [DataMember()]
        public bool IsShareable { get; set; }
    }
}
