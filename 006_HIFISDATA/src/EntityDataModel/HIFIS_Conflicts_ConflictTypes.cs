/*
 * Join entity that links a conflict to one conflict type; the ID pair is the composite primary
 * key, so a type appears at most once per conflict.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Conflicts_ConflictTypes
    {
        [Key, Column(Order = 0)]
        public int ConflictID { get; set; }
        [Key, Column(Order = 1)]
        public short ConflictTypeID { get; set; }
    }
}
