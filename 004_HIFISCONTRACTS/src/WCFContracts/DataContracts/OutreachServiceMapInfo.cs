/*
 * Carries what a map needs to place one outreach service: its 64-bit ID, active flag, nullable
 * coordinates and service type, held here as an int.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class OutreachServiceMapInfo
    {
        [DataMember()]
        public long ServiceID { get; set; }

        [DataMember()]
        public bool IsActive { get; set; }

        [DataMember()]
        public decimal? Longitude { get; set; }

        [DataMember()]
        public decimal? Latitude { get; set; }

        [DataMember()]
        public int ServiceTypeID { get; set; }

    }
}
