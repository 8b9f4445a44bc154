/*
 * Program search filter with optional client and organization IDs, two inclusion flags and an
 * optional day count; there is no constructor, so both flags start false.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class ProgramFilter
    {
        [DataMember()]
        public Nullable<int> ClientID { get; set; }
        [DataMember()]
        public Nullable<int> OrganizationID { get; set; }
        [DataMember()]
        public bool includeExpiredSPPrograms { get; set; }
        [DataMember()]
        public bool onlyActivePrograms { get; set; }
        [DataMember()]
        public Nullable<double> DaysPast { get; set; }
    }
}
