/*
 * Maps a questionnaire to an organization by id, with no navigation properties.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Questionnaires_SP
    {
        /// <summary>
        /// The key is this row's own id, so the pair of QuestionnaireID and OrganizationID is not
        /// unique as far as this class goes.
        /// </summary>
        [Key]
        public int QuestionnaireSPID { get; set; }
        public int QuestionnaireID { get; set; }
        public int OrganizationID { get; set; }
    }
}
