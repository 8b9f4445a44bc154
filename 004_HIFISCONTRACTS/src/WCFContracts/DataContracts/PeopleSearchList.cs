using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// People search results
    /// </summary>
    [DataContract]
    public class PeopleSearchList
    {
        /// <summary>
        /// Total rows found
        /// </summary>
        [DataMember]
        public int TotalRowsFound { get; set; }

        /// <summary>
        /// List of people
        /// </summary>
        [DataMember]
        public List<PeopleListItem> SelectedPeople { get; set; }
    }
}
