/*
 * Holds a total row count alongside a list of Address records so search results can be returned
 * across a service boundary.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    public class AddressesPagedList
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
        /// No constructor creates this list, so it stays null until a caller assigns one.
        /// </summary>
        [DataMember]
        public List<Address> SelectedAddresses
        {
            get;
            set;
        }
        
    }
}
