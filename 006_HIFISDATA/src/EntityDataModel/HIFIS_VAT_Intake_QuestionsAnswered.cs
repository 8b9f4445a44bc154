namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_VAT_Intake_QuestionsAnswered
    {
        [Key]
        public long IntakeQuestionsAnswerID { get; set; }
        /// <summary>
        /// IntakeID has no navigation property here; its name matches the key of HIFIS_VAT_Intake,
        /// whose answer collection holds these rows.
        /// </summary>
        public long IntakeID { get; set; }
        public int AssessmentQuestionID { get; set; }
        /// <summary>
        /// ScoreValue is nullable, so an answer can be stored without a score, for example one that
        /// was refused.
        /// </summary>
        public Nullable<short> ScoreValue { get; set; }
        public string Comment { get; set; }
        public string RefusedYN { get; set; }
        public string ScoreYN { get; set; }
        public Nullable<short> DDCommonPlaceTypeID { get; set; }
        public Nullable<short> DDHealthCareTypeID { get; set; }
        public Nullable<short> DDHistoryofHousingTypeID { get; set; }
        public Nullable<short> DDHistoryofHousingFamilyTypeID { get; set; }

        [ForeignKey("AssessmentQuestionID")]
        public virtual HIFIS_VAT_AssessmentQuestions HIFIS_VAT_AssessmentQuestions { get; set; }
        [ForeignKey("DDCommonPlaceTypeID")]
        public virtual HIFIS_VAT_CommonPlaceTypes HIFIS_VAT_CommonPlaceTypes { get; set; }
        [ForeignKey("DDHealthCareTypeID")]
        public virtual HIFIS_VAT_HealthCareTypes HIFIS_VAT_HealthCareTypes { get; set; }
        [ForeignKey("DDHistoryofHousingTypeID")]
        public virtual HIFIS_VAT_HistoryofHousingTypes HIFIS_VAT_HistoryofHousingTypes { get; set; }
        [ForeignKey("DDHistoryofHousingFamilyTypeID")]
        public virtual HIFIS_VAT_HistoryofHousingFamilyTypes HIFIS_VAT_HistoryofHousingFamilyTypes { get; set; }
    }
}
