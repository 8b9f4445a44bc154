/*
 * Links one drop-down option, through QuestionPickListID, to a question it affects. QuestionID is
 * a plain int with no navigation.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_PiTDropDownAffectedQuestions
    {
        [Key]
        public int DropDownAffectedQuestionID { get; set; }
        public int QuestionPickListID { get; set; }
        public int QuestionID { get; set; }

        [ForeignKey("QuestionPickListID")]
        public virtual HIFIS_PiTQuestionDropDown HIFIS_PiTQuestionDropDown { get; set; }
    }
}
