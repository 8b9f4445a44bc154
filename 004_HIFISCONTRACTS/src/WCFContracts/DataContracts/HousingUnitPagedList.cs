using System.Collections.Generic;
using System.Runtime.Serialization;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// With MaxUnits 45 and UnitsToTake 20, the client works out 3 pages, the last holding 5.
    /// UnitsToTake must be above 0 for that division.
    /// </summary>
    [DataContract]
    public class HousingUnitPagedList
    {
        /// <summary>
        /// List of housing units to return to the client
        /// </summary>
        [DataMember]
        public List<HousingUnit> HousingUnits { get; set; }
        /// <summary>
        /// Current page of results. Note, results are the number of total housing units in the result set divided by the total to send
        /// </summary>
        [DataMember]
        public int CurrentPage { get; set; }
        /// <summary>
        /// The number of units that a single page of results should contain. Used by the client to calculate the number of pages to display
        /// </summary>
        [DataMember]
        public int UnitsToTake { get; set; }
        /// <summary>
        /// The total number of housing units our result set contains before any skip or take clauses were executed. Used by the client to calculate total pages of results
        /// </summary>
        [DataMember]
        public int MaxUnits { get; set; }
    }
}
