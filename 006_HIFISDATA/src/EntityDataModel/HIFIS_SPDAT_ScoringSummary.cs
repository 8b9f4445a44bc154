/*
 * Maps a stored set of integer scores for an intake, keyed by its own ScoringSummaryID. The intake
 * keeps a collection of these, so one intake can hold several summaries. TotalScore is a stored
 * column and is not computed in this class.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_SPDAT_ScoringSummary
    {
        [Key]
        public long ScoringSummaryID { get; set; }
        public long IntakeID { get; set; }
        public int GIScore { get; set; }
        public int HHHScore { get; set; }
        public int RiskScore { get; set; }
        public int SDFScore { get; set; }
        public int WellnessScore { get; set; }
        public int FamilyScore { get; set; }
        public int ChildrenWithinHousehold { get; set; }
        public int PresentingNeedsScore { get; set; }
        public int VulnerabilitiesHousingSupportNeedScore { get; set; }
        public int TotalScore { get; set; }
    }
}
