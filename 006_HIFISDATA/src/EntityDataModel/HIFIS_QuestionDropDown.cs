/*
 * Maps one drop-down choice for a question, with two name columns and an active flag.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_QuestionDropDown
    {
        [Key]
        public int QuestionPickListID { get; set; }
        /// <summary>
        /// QuestionID is required, and the inverse collection is
        /// HIFIS_Questions.HIFIS_QuestionDropDown.
        /// </summary>
        public int QuestionID { get; set; }
        public string Name { get; set; }
        public string NameF { get; set; }
        public string ActiveYN { get; set; }

        [ForeignKey("QuestionID")]
        public virtual HIFIS_Questions HIFIS_Questions { get; set; }
    }
}
