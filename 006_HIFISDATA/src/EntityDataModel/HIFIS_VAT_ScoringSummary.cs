namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_VAT_ScoringSummary
    {
        [Key]
        public long ScoringSummaryID { get; set; }
        /// <summary>
        /// Links to its intake only by IntakeID; there is no navigation property back.
        /// </summary>
        public long IntakeID { get; set; }
        public Nullable<int> SSScore { get; set; }
        public Nullable<int> BNScore { get; set; }
        public Nullable<int> IMRScore { get; set; }
        public Nullable<int> MRScore { get; set; }
        public Nullable<int> OOScore { get; set; }
        public Nullable<int> MHScore { get; set; }
        public Nullable<int> SUScore { get; set; }
        public Nullable<int> CScore { get; set; }
        public Nullable<int> SBScore { get; set; }
        public Nullable<int> HScore { get; set; }
        /// <summary>
        /// TotalScore is its own column; nothing in this class sums the others, so a changed score
        /// leaves it as it was.
        /// </summary>
        public Nullable<int> TotalScore { get; set; }
    }
}
