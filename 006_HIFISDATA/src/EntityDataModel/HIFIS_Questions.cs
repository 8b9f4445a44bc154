/*
 * Maps a questionnaire question with its number, two wording columns, type and active flag, and
 * collects the question's answers and drop-down choices. Both the type link and the questionnaire
 * link are required.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Questions
    {
        /// <summary>
        /// Both collections start empty, so answers and choices can be added to a new question.
        /// </summary>
        public HIFIS_Questions()
        {
            this.HIFIS_QuestionAnswered = new HashSet<HIFIS_QuestionAnswered>();
            this.HIFIS_QuestionDropDown = new HashSet<HIFIS_QuestionDropDown>();
        }

        [Key]
        public int QuestionID { get; set; }
        public int QuestionnaireID { get; set; }
        /// <summary>
        /// QuestionNo is a byte, so numbers run from 0 to 255.
        /// </summary>
        public byte QuestionNo { get; set; }
        public string Question { get; set; }
        public string QuestionF { get; set; }
        public short QuestionTypeID { get; set; }
        public string ActiveYN { get; set; }

        /// <summary>
        /// QuestionTypeID is non-nullable, which makes this link required.
        /// </summary>
        [ForeignKey("QuestionTypeID")]
        public virtual HIFIS_QuestionTypes HIFIS_QuestionTypes { get; set; }
        [ForeignKey("QuestionnaireID")]
        public virtual HIFIS_Questionnaires HIFIS_Questionnaires { get; set; }
        /// <summary>
        /// HIFIS_QuestionAnswered carries QuestionID but declares no navigation back here.
        /// </summary>
        public virtual ICollection<HIFIS_QuestionAnswered> HIFIS_QuestionAnswered { get; set; }
        public virtual ICollection<HIFIS_QuestionDropDown> HIFIS_QuestionDropDown { get; set; }
    }
}
