/*
 * Extends BaseFilters for diversion queries with a front desk flag, a case worker, an optional
 * active state, status IDs, and past and upcoming follow-up flags.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class DiversionFilter : BaseFilters
    {
        [DataMember]
        public bool FrontDesk { get; set; }

        [DataMember]
        public int? CaseworkerID { get; set; }

        [DataMember]
        public bool? IsActive { get; set; }

        [DataMember]
        public List<short> DiversionStatus { get; set; }

        [DataMember]
        public bool PastFollowUp { get; set; }

        [DataMember]
        public bool UpcomingFollowUp { get; set; }
    }
}
