using System.Collections.Generic;

namespace HIFIS.DOMAIN.Classes
{
    /// <summary>
    /// A location found by the geolocation service for an address (Helper.GeocodeAddress).
    /// </summary>
    public class GeoCode
    {
        /// <summary>
        /// GeocodeAddress selects results by comparing this text, e.g. "INTERPOLATED_POSITION".
        /// </summary>
        public string qualifier { get; set; }

        public GeoCodeGeometry geometry { get; set; } = new GeoCodeGeometry(); // none found: no coordinates
    }

    /// <summary>
    /// The point of a GeoCode: coordinates are longitude then latitude.
    /// </summary>
    public class GeoCodeGeometry
    {
        public List<decimal?> coordinates { get; set; } = new List<decimal?>();
    }
}
