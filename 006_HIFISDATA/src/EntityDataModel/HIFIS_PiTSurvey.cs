/*
 * Maps one survey taken under a point-in-time questionnaire. It holds the survey's number,
 * identifier, status, location and coordinates, and it collects the answers recorded for it. Each
 * survey must point at a questionnaire, and its answers point back here through their required
 * PitSurveyID.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_PiTSurvey
    {
        /// <summary>
        /// The answer collection starts empty, so answers can be attached before the survey is
        /// first saved.
        /// </summary>
        public HIFIS_PiTSurvey()
        {
            this.HIFIS_PiTQuestionsAnswers = new HashSet<HIFIS_PiTQuestionsAnswers>();
        }

        [Key]
        public int PitSurveyID { get; set; }
        public int PiTQuestionnaireID { get; set; }
        public int SurveyNo { get; set; }
        public string SurveyIdentifier { get; set; }
        public Nullable<System.DateTime> SurveyDate { get; set; }
        public string PitScreenedIN { get; set; }
        public string IsLiveYN { get; set; }
        public string Location { get; set; }
        public string Comment { get; set; }
        public Nullable<System.DateTime> ShiftTime { get; set; }
        /// <summary>
        /// ShiftID is a plain nullable column; no navigation is declared for it here.
        /// </summary>
        public Nullable<int> ShiftID { get; set; }
        /// <summary>
        /// The coordinates are nullable decimals and may be absent whether or not the Location text
        /// is filled.
        /// </summary>
        public Nullable<decimal> Latitude { get; set; }
        public Nullable<decimal> Longitude { get; set; }
        public string SurveyStatus { get; set; }
        public Nullable<short> ReasonForAbandonedTypeID { get; set; }
        public string ReasonForAbandoned { get; set; }
        /// <summary>
        /// CreatedBy is non-nullable, so if it is never assigned it is saved as 0.
        /// </summary>
        public int CreatedBy { get; set; }

        [ForeignKey("PiTQuestionnaireID")]
        public virtual HIFIS_PiTQuestionnaires HIFIS_PiTQuestionnaires { get; set; }
        /// <summary>
        /// This is the inverse of HIFIS_PiTQuestionsAnswers.HIFIS_PiTSurvey.
        /// </summary>
        public virtual ICollection<HIFIS_PiTQuestionsAnswers> HIFIS_PiTQuestionsAnswers { get; set; }
    }
}
