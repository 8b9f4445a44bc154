/*
 * Records one family member within a question answer, reached through PitQuestionAnswerID. Gender
 * type, age and survey number are optional, and FamilyMemberRole is a required short.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_PiTFamilyMemberAnswers
    {
        [Key]
        public int PitFamilyMemberAnswerID { get; set; }
        public int PitQuestionAnswerID { get; set; }
        public Nullable<short> GenderTypeID { get; set; }
        public Nullable<short> Age { get; set; }
        public Nullable<int> PitSurveyNo { get; set; }
        public short FamilyMemberRole { get; set; }

        [ForeignKey("PitQuestionAnswerID")]
        public virtual HIFIS_PiTQuestionsAnswers HIFIS_PiTQuestionsAnswers { get; set; }
    }
}
