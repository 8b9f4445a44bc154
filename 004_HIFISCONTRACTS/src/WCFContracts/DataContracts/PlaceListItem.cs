using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Data Contract for a Place search result
    /// </summary>
    [DataContract]
    public class PlaceListItem
    {
        /// <summary>
        /// An absent PlaceID arrives as 0, and an absent PlaceName as null.
        /// </summary>
        [DataMember]
        public int PlaceID { get; set; }

        [DataMember]
        public string PlaceName { get; set; }

    }
}
