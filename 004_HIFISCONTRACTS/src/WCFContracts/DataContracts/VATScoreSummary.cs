/*
 * Holds the scores of one intake: a pre-survey score, ten part scores and a total. Each is a
 * nullable int, so a part that was not scored can stay null.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// The type carries both Serializable and DataContract. When both are present, the
    /// data-contract serializer goes by the DataMember attributes.
    /// </summary>
    [Serializable, DataContract]
    public class VATScoreSummary : BaseDataContract
    {
        [DataMember]
        public long IntakeID { get; set; }

        [DataMember]
        public long ScoringSummaryID { get; set; }

        [DataMember]
        public int? PreSurveyScore { get; set; }

        [DataMember]
        public int? SSScore { get; set; }

        [DataMember]
        public int? BNScore { get; set; }

        [DataMember]
        public int? IMRScore { get; set; }

        [DataMember]
        public int? MRScore { get; set; }

        [DataMember]
        public int? OOScore { get; set; }

        [DataMember]
        public int? MHScore { get; set; }

        [DataMember]
        public int? SUScore { get; set; }

        [DataMember]
        public int? CScore { get; set; }

        [DataMember]
        public int? SBScore { get; set; }

        [DataMember]
        public int? HScore { get; set; }

        /// <summary>
        /// TotalScore is stored rather than derived. Nothing here adds up the ten part scores, so
        /// the total can differ from their sum.
        /// </summary>
        [DataMember]
        public int? TotalScore { get; set; }
    }
}
