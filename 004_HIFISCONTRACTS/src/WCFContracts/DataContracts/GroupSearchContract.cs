using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Declared as FamilySearchList despite the file name. Its rows are FamilyList items.
    /// </summary>
    [DataContract]
    public class FamilySearchList
    {
        /// <summary>
        /// Gets or sets the total number of rows that match the search criteria
        /// </summary>
        [DataMember]
        public int TotalRowsFound { get; set; }

        /// <summary>
        /// List of FamilyListMembers that match the search criteria
        /// </summary>
        [DataMember]
        public List<FamilyList> SelectedFamilies { get; set; }
    }
}
