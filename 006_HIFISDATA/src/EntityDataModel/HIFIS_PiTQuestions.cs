/*
 * Maps one question of a point-in-time questionnaire. It holds the wording in two text columns,
 * along with the type, numbering, sequence and flags. It also holds a navigation to the owning
 * questionnaire and collections of affected-question and drop-down rows. Unlike most links here,
 * the questionnaire link is nullable, so a question can exist on its own.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_PiTQuestions
    {
        /// <summary>
        /// Both collections start empty, so related rows can be added to a new question.
        /// </summary>
        public HIFIS_PiTQuestions()
        {
            this.HIFIS_PiTQuestionAffectedQuestion = new HashSet<HIFIS_PiTQuestionAffectedQuestion>();
            this.HIFIS_PiTQuestionDropDown = new HashSet<HIFIS_PiTQuestionDropDown>();
        }

        [Key]
        public int QuestionID { get; set; }
        public Nullable<System.Guid> GUID { get; set; }
        /// <summary>
        /// This column is nullable and is named by the ForeignKey attribute below, so the
        /// questionnaire link is optional.
        /// </summary>
        public Nullable<int> PiTQuestionnaireID { get; set; }
        public Nullable<short> PitTemplateID { get; set; }
        public short QuestionCategoryTypeID { get; set; }
        /// <summary>
        /// QuestionNo is a byte, so question numbers run from 0 to 255. SequenceNo is a separate
        /// short and SequenceLabel a separate string.
        /// </summary>
        public byte QuestionNo { get; set; }
        public short QuestionTypeID { get; set; }
        public string Question { get; set; }
        public string QuestionF { get; set; }
        public string ActiveYN { get; set; }
        public string InitiallyEnabledYN { get; set; }
        public string LockedYN { get; set; }
        public string EventSelectableYN { get; set; }
        public string HiddenHomelessnessYN { get; set; }
        public Nullable<short> QuestionActionTypeID { get; set; }
        /// <summary>
        /// ParentOfQuestionID and FromTemplateQuestionID are plain nullable columns; no navigation
        /// is declared for either one in this class.
        /// </summary>
        public Nullable<int> ParentOfQuestionID { get; set; }
        public Nullable<int> FromTemplateQuestionID { get; set; }
        public string SequenceLabel { get; set; }
        public short SequenceNo { get; set; }

        /// <summary>
        /// This is the inverse of HIFIS_PiTQuestionnaires.HIFIS_PiTQuestions and is keyed by
        /// PiTQuestionnaireID.
        /// </summary>
        [ForeignKey("PiTQuestionnaireID")]
        public virtual HIFIS_PiTQuestionnaires HIFIS_PiTQuestionnaires { get; set; }
        public virtual ICollection<HIFIS_PiTQuestionAffectedQuestion> HIFIS_PiTQuestionAffectedQuestion { get; set; }
        public virtual ICollection<HIFIS_PiTQuestionDropDown> HIFIS_PiTQuestionDropDown { get; set; }
    }
}
