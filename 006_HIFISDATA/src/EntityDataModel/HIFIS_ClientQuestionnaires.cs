/*
 * Entity Framework entity for one questionnaire given to a client, with required client and
 * questionnaire links, an optional organization and the set of answered questions.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ClientQuestionnaires
    {
        /// <summary>
        /// The answers collection starts empty so answers can be added before the first save.
        /// </summary>
        public HIFIS_ClientQuestionnaires()
        {
            this.HIFIS_QuestionAnswered = new HashSet<HIFIS_QuestionAnswered>();
        }

        [Key]
        public int ClientQuestionnaireID { get; set; }
        public int ClientID { get; set; }
        public int QuestionnaireID { get; set; }
        public Nullable<int> OrgID { get; set; }
        /// <summary>
        /// Nullable, so a row can exist with no DateAnswered.
        /// </summary>
        public Nullable<System.DateTime> DateAnswered { get; set; }

        [ForeignKey("ClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
        [ForeignKey("QuestionnaireID")]
        public virtual HIFIS_Questionnaires HIFIS_Questionnaires { get; set; }
        [ForeignKey("OrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        public virtual ICollection<HIFIS_QuestionAnswered> HIFIS_QuestionAnswered { get; set; }
    }
}
