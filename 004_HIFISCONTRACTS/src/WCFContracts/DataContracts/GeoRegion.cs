/*
 * Describes a geographic region by a short ID, English and French names, an optional province and
 * a list of city IDs.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class GeoRegion : BaseDataContract
    {
        [DataMember]
        public short GeoRegionID { get; set; }

        [DataMember]
        public string NameE { get; set; }

        [DataMember]
        public string NameF { get; set; }

        [DataMember]
        public List<int> Cities { get; set; }

        [DataMember]
        public short? ProvinceID { get; set; }
    }
}
