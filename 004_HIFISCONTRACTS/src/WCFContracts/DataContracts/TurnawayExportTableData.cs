using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class TurnawayExportTableData
    {
        [DataMember]
        public int? OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public DateTime? Date { get; set; }

        [DataMember]
        public int? ReasonForTurnaway { get; set; }

        [DataMember]
        public int? AgeCategory { get; set; }

        [DataMember]
        public int? Gender { get; set; }

        [DataMember]
        public bool ObservedAboriginal { get; set; }

        [DataMember]
        public bool ObservedDisability { get; set; }

        [DataMember]
        public bool isAnon { get; set; }

        [DataMember]
        public string ClientID { get; set; }
    }
}
