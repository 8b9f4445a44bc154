/*
 * Maps one answer within an intake. It must name a question through AssessmentQuestionID and may
 * hold a score. It may also point at a row in each of six optional lookup tables, and each of
 * those links is pinned to its own column by a ForeignKey attribute. IntakeID is a plain column
 * here with no navigation of its own.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_SPDAT_Intake_QuestionsAnswered
    {
        [Key]
        public long IntakeQuestionsAnswerID { get; set; }
        public long IntakeID { get; set; }
        public int AssessmentQuestionID { get; set; }
        /// <summary>
        /// ScoreValue is nullable and separate from ScoreYN and RefusedYN, which are strings rather
        /// than booleans, so an answer row can exist with no score at all.
        /// </summary>
        public Nullable<short> ScoreValue { get; set; }
        public string Comment { get; set; }
        public string RefusedYN { get; set; }
        public string ScoreYN { get; set; }
        /// <summary>
        /// Each of the nullable short IDs from here down may be null, which leaves the matching
        /// navigation below null rather than failing a lookup.
        /// </summary>
        public Nullable<short> DDCommonPlaceTypeID { get; set; }
        public Nullable<short> DDHealthCareTypeID { get; set; }
        public Nullable<short> DDHistoryofHousingTypeID { get; set; }
        public Nullable<short> DDHistoryofHousingFamilyTypeID { get; set; }
        public Nullable<short> DDHousingYouthv2TypesID { get; set; }
        public Nullable<short> YesNoNATypesID { get; set; }

        [ForeignKey("AssessmentQuestionID")]
        public virtual HIFIS_SPDAT_AssessmentQuestions HIFIS_SPDAT_AssessmentQuestions { get; set; }
        [ForeignKey("DDCommonPlaceTypeID")]
        public virtual HIFIS_SPDAT_CommonPlaceTypes HIFIS_SPDAT_CommonPlaceTypes { get; set; }
        [ForeignKey("DDHealthCareTypeID")]
        public virtual HIFIS_SPDAT_HealthCareTypes HIFIS_SPDAT_HealthCareTypes { get; set; }
        [ForeignKey("DDHistoryofHousingTypeID")]
        public virtual HIFIS_SPDAT_HistoryofHousingTypes HIFIS_SPDAT_HistoryofHousingTypes { get; set; }
        [ForeignKey("DDHistoryofHousingFamilyTypeID")]
        public virtual HIFIS_SPDAT_HistoryofHousingFamilyTypes HIFIS_SPDAT_HistoryofHousingFamilyTypes { get; set; }
        [ForeignKey("DDHousingYouthv2TypesID")]
        public virtual HIFIS_SPDAT_HousingYouthv2Types HIFIS_SPDAT_HousingYouthv2Types { get; set; }
        [ForeignKey("YesNoNATypesID")]
        public virtual HIFIS_SPDAT_YesNoNATypes HIFIS_SPDAT_YesNoNATypes { get; set; }
    }
}
