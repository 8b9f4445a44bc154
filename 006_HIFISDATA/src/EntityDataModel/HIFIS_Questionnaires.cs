/*
 * Maps a questionnaire with two name columns, an optional owner organization and audit columns. It
 * gathers the questionnaire's client questionnaires, service-provider rows and questions. All
 * three collections start empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Questionnaires
    {
        /// <summary>
        /// All three collections start empty, so children can be added to a new questionnaire.
        /// </summary>
        public HIFIS_Questionnaires()
        {
            this.HIFIS_ClientQuestionnaires = new HashSet<HIFIS_ClientQuestionnaires>();
            this.HIFIS_Questionnaires_SP = new HashSet<HIFIS_Questionnaires_SP>();
            this.HIFIS_Questions = new HashSet<HIFIS_Questions>();
        }

        [Key]
        public int QuestionnaireID { get; set; }
        public Nullable<int> OwnerOrgID { get; set; }
        public string Name { get; set; }
        public string NameF { get; set; }
        public string ActiveYN { get; set; }
        /// <summary>
        /// These audit fields are non-nullable, and nothing in this class stamps them.
        /// </summary>
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }

        [ForeignKey("OwnerOrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        public virtual ICollection<HIFIS_ClientQuestionnaires> HIFIS_ClientQuestionnaires { get; set; }
        public virtual ICollection<HIFIS_Questionnaires_SP> HIFIS_Questionnaires_SP { get; set; }
        /// <summary>
        /// Each question's required QuestionnaireID and its navigation point back here.
        /// </summary>
        public virtual ICollection<HIFIS_Questions> HIFIS_Questions { get; set; }
    }
}
