/*
 * Summarizes one intake assessment with creation audit fields and a string tool type. It can point
 * at an intake by a nullable long key and at a PiT survey, and the survey is the only link with a
 * navigation.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_IntakeAssessmentSummary
    {
        [Key]
        public int IntakeAssessmentSummaryID { get; set; }
        public Nullable<long> IntakeID { get; set; }
        public Nullable<int> PitSurveyID { get; set; }
        public string IntakeToolType { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }

        [ForeignKey("PitSurveyID")]
        public virtual HIFIS_PiTSurvey HIFIS_PiTSurvey { get; set; }
    }
}
