/*
 * Defines one option of a question's drop-down list, with two names, string flags, an optional
 * action type and sequence, and the questions it affects. RollupID optionally points at another
 * option of this same class.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_PiTQuestionDropDown
    {
        public HIFIS_PiTQuestionDropDown()
        {
            this.HIFIS_PiTDropDownAffectedQuestions = new HashSet<HIFIS_PiTDropDownAffectedQuestions>();
        }

        [Key]
        public int QuestionPickListID { get; set; }
        public int QuestionID { get; set; }
        public Nullable<int> RollupID { get; set; }
        public string Name { get; set; }
        public string NameF { get; set; }
        public string ActiveYN { get; set; }
        public string IsRollupToYN { get; set; }
        public string EmptyBehaviourYN { get; set; }
        public string AnsweredBehaviourYN { get; set; }
        public string IsLiveSurveyYN { get; set; }
        public Nullable<short> DropDownActionTypeID { get; set; }
        /// <summary>
        /// Sequence is nullable, so options without one get no ordering from this field.
        /// </summary>
        public Nullable<short> Sequence { get; set; }
        public Nullable<int> LegacyID { get; set; }
        public int PitQuestionDropDownId { get; set; }
        public Nullable<int> Value { get; set; }

        [ForeignKey("QuestionID")]
        public virtual HIFIS_PiTQuestions HIFIS_PiTQuestions { get; set; }
        /// <summary>
        /// This is a self-reference: a null RollupID leaves HIFIS_PiTQuestionDropDown2 empty, and
        /// otherwise it loads the referenced option.
        /// </summary>
        [ForeignKey("RollupID")]
        public virtual HIFIS_PiTQuestionDropDown HIFIS_PiTQuestionDropDown2 { get; set; }
        public virtual ICollection<HIFIS_PiTDropDownAffectedQuestions> HIFIS_PiTDropDownAffectedQuestions { get; set; }
    }
}
