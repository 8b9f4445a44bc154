/*
 * Map point for one place: its ID, its place type, and nullable coordinates that stay null when a
 * place has no location.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class PlacesMapInfo
    {
        [DataMember()]
        public int PlaceID { get; set; }
        [DataMember()]
        public decimal? Longitude { get; set; }
        [DataMember()]
        public decimal? Latitude { get; set; }
        [DataMember()]
        public int PlaceTypeID { get; set; }
        public PlacesMapInfo() : base() { }
    }
}
