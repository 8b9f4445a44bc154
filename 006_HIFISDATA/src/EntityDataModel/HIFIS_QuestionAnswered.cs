/*
 * Maps one answer in a client questionnaire. It stores the reply in typed value columns and holds
 * the answer's multi-select rows. The answer must belong to a client questionnaire, while its
 * question is held here only as an id.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_QuestionAnswered
    {
        /// <summary>
        /// The multi-select collection starts empty, so choices can be attached to a new answer.
        /// </summary>
        public HIFIS_QuestionAnswered()
        {
            this.HIFIS_MultiSelectAnswers = new HashSet<HIFIS_MultiSelectAnswers>();
        }

        [Key]
        public int QuestionAnsweredID { get; set; }
        public int ClientQuestionnaireID { get; set; }
        /// <summary>
        /// No navigation is declared for QuestionID here, even though HIFIS_Questions keeps a
        /// collection of these answers.
        /// </summary>
        public int QuestionID { get; set; }
        /// <summary>
        /// Every value column is optional, and this class does not say which one a given answer
        /// fills.
        /// </summary>
        public string TextValue { get; set; }
        public Nullable<decimal> NumericValue { get; set; }
        public Nullable<System.DateTime> DateValue { get; set; }
        public Nullable<int> DropdownValue { get; set; }
        public string YNValue { get; set; }

        [ForeignKey("ClientQuestionnaireID")]
        public virtual HIFIS_ClientQuestionnaires HIFIS_ClientQuestionnaires { get; set; }
        public virtual ICollection<HIFIS_MultiSelectAnswers> HIFIS_MultiSelectAnswers { get; set; }
    }
}
