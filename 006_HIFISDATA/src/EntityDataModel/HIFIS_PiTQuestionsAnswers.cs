/*
 * Maps one answer given in a point-in-time survey. It ties a survey to a question and stores the
 * reply in typed value columns, with optional country, province and city codes. Its required links
 * to the question and survey, and its optional link to a city, come from ForeignKey attributes.
 * Its three child collections start empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_PiTQuestionsAnswers
    {
        /// <summary>
        /// All three child collections start empty, so rows can be attached to an answer that has
        /// not been saved yet.
        /// </summary>
        public HIFIS_PiTQuestionsAnswers()
        {
            this.HIFIS_PiTFamilyMemberAnswers = new HashSet<HIFIS_PiTFamilyMemberAnswers>();
            this.HIFIS_PiTMuliSelectAnswers = new HashSet<HIFIS_PiTMuliSelectAnswers>();
            this.HIFIS_PiTQuestionDropDown = new HashSet<HIFIS_PiTQuestionDropDown>();
        }

        [Key]
        public int PitQuestionAnswerID { get; set; }
        /// <summary>
        /// PitSurveyID and QuestionID are non-nullable, so every answer must belong to both a
        /// survey and a question.
        /// </summary>
        public int PitSurveyID { get; set; }
        public int QuestionID { get; set; }
        /// <summary>
        /// The reply is held in separate typed slots, and this class does not tie any slot to the
        /// question's type.
        /// </summary>
        public string TextValue { get; set; }
        public string YNValue { get; set; }
        public Nullable<System.DateTime> DateValue { get; set; }
        public Nullable<decimal> NumericValue { get; set; }
        public Nullable<int> DropdownValue { get; set; }
        /// <summary>
        /// CountryID and ProvinceID have no navigation here; only CityID is linked, through
        /// HIFIS_CityTypes below.
        /// </summary>
        public Nullable<short> CountryID { get; set; }
        public Nullable<short> ProvinceID { get; set; }
        public Nullable<int> CityID { get; set; }
        public string LegacyAnswers { get; set; }

        [ForeignKey("QuestionID")]
        public virtual HIFIS_PiTQuestions HIFIS_PiTQuestions { get; set; }
        [ForeignKey("PitSurveyID")]
        public virtual HIFIS_PiTSurvey HIFIS_PiTSurvey { get; set; }
        /// <summary>
        /// This link is optional because CityID is nullable.
        /// </summary>
        [ForeignKey("CityID")]
        public virtual HIFIS_CityTypes HIFIS_CityTypes { get; set; }
        public virtual ICollection<HIFIS_PiTFamilyMemberAnswers> HIFIS_PiTFamilyMemberAnswers { get; set; }
        public virtual ICollection<HIFIS_PiTMuliSelectAnswers> HIFIS_PiTMuliSelectAnswers { get; set; }
        public virtual ICollection<HIFIS_PiTQuestionDropDown> HIFIS_PiTQuestionDropDown { get; set; }
    }
}
