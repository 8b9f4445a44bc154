/*
 * Maps an assessment question. Each question must point at an intake type and may point at a
 * category type and a question type. It also holds the score rows that describe its allowed
 * scores, and the constructor starts that set empty so scores can be added to an unsaved question.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_SPDAT_AssessmentQuestions
    {
        public HIFIS_SPDAT_AssessmentQuestions()
        {
            this.HIFIS_SPDAT_AssessmentQuestions_Scores = new HashSet<HIFIS_SPDAT_AssessmentQuestions_Scores>();
        }

        [Key]
        public int AssessmentQuestionID { get; set; }
        /// <summary>
        /// IntakeTypeID is not nullable, so every question must name an existing intake type. The
        /// two nullable IDs below may be null, which leaves their navigations null.
        /// </summary>
        public short IntakeTypeID { get; set; }
        public Nullable<short> CategoryTypeID { get; set; }
        public Nullable<short> QuestionTypeID { get; set; }
        public string Component { get; set; }
        public string QuestionE { get; set; }
        public string QuestionF { get; set; }
        public string DescriptionE { get; set; }
        public string DescriptionF { get; set; }
        public string ObserveYN { get; set; }

        [ForeignKey("CategoryTypeID")]
        public virtual HIFIS_SPDAT_AssessmentCategoryTypes HIFIS_SPDAT_AssessmentCategoryTypes { get; set; }
        [ForeignKey("IntakeTypeID")]
        public virtual HIFIS_SPDAT_IntakeTypes HIFIS_SPDAT_IntakeTypes { get; set; }
        [ForeignKey("QuestionTypeID")]
        public virtual HIFIS_SPDAT_QuestionTypes HIFIS_SPDAT_QuestionTypes { get; set; }
        public virtual ICollection<HIFIS_SPDAT_AssessmentQuestions_Scores> HIFIS_SPDAT_AssessmentQuestions_Scores { get; set; }
    }
}
