/*
 * Holds encampment search criteria (an ID, a minimum population and location types) on top of
 * BaseFilters. The constructor gives an empty type list rather than null, sets a minimum of 0, and
 * sets the inherited GetInactive to false.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class EncampmentFilter : BaseFilters
    {
        public EncampmentFilter()
        {
            EncampmentLocationTypeIDs = new List<short>();
            MinPopulation = 0;
            //Initialize base values
            GetInactive = false;
        }

        [DataMember()]
        public int EncampmentID { get; set; }

        [DataMember()]
        public int MinPopulation { get; set; }

        [DataMember()]
        public List<short> EncampmentLocationTypeIDs { get; set; }
    }
}
