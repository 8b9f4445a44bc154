using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ScoreSummary
    {
        [DataMember]
        public int GIScore { get; set; }

        [DataMember]
        public int HHHScore { get; set; }

        [DataMember]
        public int RiskScore { get; set; }

        [DataMember]
        public int SDFScore { get; set; }

        [DataMember]
        public int WellnessScore { get; set; }

        [DataMember]
        public int FamilyScore { get; set; }

        [DataMember]
        public int PresentingNeedScore { get; set; }

        [DataMember]
        public int VulnerabilitiesHousingSupportNeedScore { get; set; }

        [DataMember]
        public int ChildrenWithinTheHouseHoldScore { get; set; }

        [DataMember]
        public int TotalScore { get; set; }

        [DataMember]
        public long IntakeID { get; set; }

        [DataMember]
        public long ScoringSummaryID { get; set; }
    }
}
