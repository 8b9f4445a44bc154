/*
 * Carries what a map needs to place one encampment: its ID, active flag, coordinates and location
 * type. The coordinates are nullable, so a consumer must handle encampments that have no position.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class EncampmentsMapInfo
    {
        [DataMember()]
        public int EncampmentID { get; set; }

        [DataMember()]
        public bool IsActive { get; set; }

        [DataMember()]
        public decimal? Longitude { get; set; }

        [DataMember()]
        public decimal? Latitude { get; set; }

        [DataMember()]
        public int EncampmentLocationTypeID { get; set; }

    }
}
