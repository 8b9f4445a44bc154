namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_VAT_AssessmentQuestions
    {
        public HIFIS_VAT_AssessmentQuestions()
        {
            // Starting the score collection empty lets code add scores to a new question before it
            // is saved, with no null check.
            this.HIFIS_VAT_AssessmentQuestions_Scores = new HashSet<HIFIS_VAT_AssessmentQuestions_Scores>();
        }

        [Key]
        public int AssessmentQuestionID { get; set; }
        public string Component { get; set; }
        public string QuestionE { get; set; }
        public string QuestionF { get; set; }
        public string DescriptionE { get; set; }
        public string DescriptionF { get; set; }
        /// <summary>
        /// The three type IDs are nullable, so a question may lack any of these links; the matching
        /// navigation property is then null.
        /// </summary>
        public Nullable<short> IntakeTypeID { get; set; }
        public Nullable<short> CategoryTypeID { get; set; }
        public Nullable<short> QuestionTypeID { get; set; }
        public string ObserveYN { get; set; }

        [ForeignKey("IntakeTypeID")]
        public virtual HIFIS_VAT_IntakeTypes HIFIS_VAT_IntakeTypes { get; set; }
        [ForeignKey("CategoryTypeID")]
        public virtual HIFIS_VAT_AssessmentCategoryTypes HIFIS_VAT_AssessmentCategoryTypes { get; set; }
        [ForeignKey("QuestionTypeID")]
        public virtual HIFIS_VAT_QuestionTypes HIFIS_VAT_QuestionTypes { get; set; }
        public virtual ICollection<HIFIS_VAT_AssessmentQuestions_Scores> HIFIS_VAT_AssessmentQuestions_Scores { get; set; }
    }
}
