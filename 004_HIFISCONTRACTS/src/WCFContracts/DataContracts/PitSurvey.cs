/*
 * One filled-in point-in-time survey, holding its questionnaire link, number, location, shift,
 * coordinates, status, abandonment reason and list of answers. It can embed the whole
 * PitQuestionnaire as well as its ID, and each answer in SurveyAnswersList carries its own
 * question ID and family-member details.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class PitSurvey : BaseDataContract
    {
        /// <summary>
        /// This ID is nullable, so it can be sent as null, while the questionnaire ID and survey
        /// number always carry a value and read 0 when unset.
        /// </summary>
        [DataMember()]
        public int? PitSurveyID { get; set; }
        [DataMember()]
        public bool PitScreenedIN { get; set; }
        [DataMember()]
        public bool IsLive { get; set; }
        [DataMember()]
        public int PitQuestionnaireID { get; set; }
        [DataMember()]
        public int SurveyNo { get; set; }
        [DataMember()]
        public string Location { get; set; }
        [DataMember()]
        [StringLength(2000)]
        public string Comment { get; set; }
        [DataMember()]
        public DateTime? ShiftTime { get; set; }
        [DataMember()]
        public int? ShiftID { get; set; }
        /// <summary>
        /// Coordinates are nullable decimals, so a survey may travel with no location.
        /// </summary>
        [DataMember()]
        public decimal? Latitude { get; set; }
        [DataMember()]
        public decimal? Longitude { get; set; }
        [DataMember()]
        public string SurveyStatus { get; set; }
        [DataMember()]
        public short? ReasonForAbandonedTypeID { get; set; }
        [DataMember()]
        public string ReasonForAbandonedFreeText { get; set; }
        [DataMember()]
        public string SurveyIdentifier { get; set; }
        [DataMember()]
        public DateTime? SurveyDate { get; set; }
        [DataMember()]
        public PitQuestionnaire PitQuestionnaire { get; set; }
        [DataMember()]
        public List<PitQuestionAnswer> SurveyAnswersList { get; set; }
        public PitSurvey()
            : base()
        {
        }
    }
}
