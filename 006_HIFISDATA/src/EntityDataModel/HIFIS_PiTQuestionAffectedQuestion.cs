/*
 * Directed link from a question to another question it affects, with both held as plain ints. The
 * surrogate key does not make the pair unique.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_PiTQuestionAffectedQuestion
    {
        [Key]
        public int QuestionAffectedQuestionID { get; set; }
        public int QuestionID { get; set; }
        public int AffectedQuestionID { get; set; }
    }
}
