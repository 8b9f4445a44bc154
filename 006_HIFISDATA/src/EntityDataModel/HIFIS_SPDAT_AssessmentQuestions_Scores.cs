/*
 * Maps one described score value of a question. The two-part key allows one row per question and
 * score value, and Find takes the two values in that order.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_SPDAT_AssessmentQuestions_Scores
    {
        [Key, Column(Order = 0)]
        public int AssessmentQuestionID { get; set; }
        [Key, Column(Order = 1)]
        public short ScoreValue { get; set; }
        public string DescriptionE { get; set; }
        public string DescriptionF { get; set; }
    }
}
