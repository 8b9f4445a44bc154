using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Data Contract for Place search results
    /// </summary>
    [DataContract]
    public class PlaceSearchList
    {
        /// <summary>
        /// Total rows found
        /// </summary>
        [DataMember]
        public int TotalRowsFound
        {
            get;
            set;
        }
        /// <summary>
        /// List of Place Result
        /// </summary>
        [DataMember]
        public List<PlaceListItem> SelectedPlaces
        {
            // SelectedPlaces has no initializer, so it is null unless set. Do not assume an empty
            // list when nothing matched.
            get;
            set;
        }
    }
}
