/*
 * Holds one chosen drop-down value under a question answer, stored as a row per choice. The value
 * is nullable and the class has no navigation properties.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_PiTMuliSelectAnswers
    {
        [Key]
        public int PitMuliSelectAnswerID { get; set; }
        public int PitQuestionAnswerID { get; set; }
        public Nullable<int> DropdownValue { get; set; }
    }
}
