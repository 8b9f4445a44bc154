/*
 * Holds outreach service search criteria on top of BaseFilters. The constructor gives empty
 * service type and geo ID lists and sets the inherited GetInactive to false, while MinPopulation
 * keeps the int default of 0.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class OutreachServiceFilter : BaseFilters
    {
        public OutreachServiceFilter()
        {
            ServiceTypeIDs = new List<short>();
            GeoIDs = new List<short>();
            //Initialize base values
            GetInactive = false;
        }

        [DataMember()]
        public List<short> ServiceTypeIDs { get; set; }

        [DataMember()]
        public List<short> GeoIDs { get; set; }

        [DataMember()]
        public int MinPopulation { get; set; }
    }
}
