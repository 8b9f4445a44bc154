using HIFIS.ENUMS.CommonClasses;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientPagedList
    {
        [DataMember]
        /// <summary>
        /// Total number of rows found matching the filter result
        /// </summary>
        public int TotalRowsFound { get; set; }

        [DataMember]
        /// <summary>
        /// selected value from last OrderByClientList enum
        /// </summary>
        public OrderByClientList? LastSelectedOrderBy { get; set; }

        [DataMember]

        /// <summary>
        /// Ascending or Descending value from last order by applied
        /// </summary>
        public OrderByDirection? LastOrderByDirection { get; set; }

        [DataMember]
        /// <summary>
        // This is the list of clients from the last filtering and order by requested
        /// </summary>
        public List<ClientListItem> SelectedClients { get; set; }
    }
}
