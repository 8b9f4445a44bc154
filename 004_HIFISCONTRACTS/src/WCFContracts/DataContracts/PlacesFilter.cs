/*
 * Search filter for places by contact, city, address text, active state, photos, service types,
 * region and place type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class PlacesFilter
    {
        public PlacesFilter() : base()
        {
            // IsEditView starts false; IsActive gets no default and also reads false.
            this.IsEditView = false;
        }
        [DataMember()]
        public int? ContactID { get; set; }
        [DataMember()]
        public int? CityID { get; set; }
        [DataMember()]
        public string AddressSearch { get; set; }
        [DataMember()]
        public bool IsActive { get; set; }
        [DataMember()]
        public bool? HasPhotos { get; set; }
        [DataMember()]
        public List<short> Services { get; set; }
        [DataMember()]
        public int? GeoRegionID { get; set; }
        [DataMember()]
        public short? PlaceTypes { get; set; }
        /// <summary>
        /// These two properties lack DataMember, so a DataContractSerializer does not send them,
        /// and they keep their values only within one process.
        /// </summary>
        public short? DistanceFromSP { get; set; }
        public bool IsEditView { get; set; }

    }
}
