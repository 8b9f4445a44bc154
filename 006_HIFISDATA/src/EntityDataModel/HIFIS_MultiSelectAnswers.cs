/*
 * Holds one selected value of a multi-select answer, stored as a row per choice under
 * QuestionAnsweredID. DropdownValue may be null.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_MultiSelectAnswers
    {
        [Key]
        public int MultiSelectAnswerID { get; set; }
        public int QuestionAnsweredID { get; set; }
        public Nullable<int> DropdownValue { get; set; }
    }
}
