using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class StayDetails
    {
        public StayDetails()
        {
            ProgramIDs = new List<int>();
        }

        [DataMember]
        public long StayID { get; set; }

        [DataMember]
        public long HistoryID { get; set; }

        [DataMember]
        public DateTime DateBookIn { get; set; }

        [DataMember]
        public DateTime? DateBookOut { get; set; }

        [DataMember]
        public DateTime? DateExpectedDeparture { get; set; }

        [DataMember]
        public short ReasonForServiceType { get; set; }

        [DataMember]
        public string ReasonForServiceName { get; set; }

        [DataMember]
        public short? ReasonForDischargeType { get; set; }

        [DataMember]
        public string ReasonForDischargeName { get; set; }

        [DataMember]
        public int? ProgramID { get; set; }

        [DataMember]
        public string ProgramName { get; set; }

        [DataMember]
        public List<int> ProgramIDs { get; set; }

        [DataMember]
        public TimeSpan? LatePassTime { get; set; }

        [DataMember]
        public TimeSpan? WakeUpTime { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public bool IsIntoxicated { get; set; }

        [DataMember]
        public int ReferredFromID { get; set; }

        [DataMember]
        public int ReferredToID { get; set; }
    }
}
