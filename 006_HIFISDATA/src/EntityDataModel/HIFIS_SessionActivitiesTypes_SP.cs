/*
 * Maps one activity type's entry for one organization. The composite key allows one row per
 * LookupID and OrgID pair, and Sequence is optional.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_SessionActivitiesTypes_SP
    {
        [Key, Column(Order = 0)]
        public short LookupID { get; set; }
        [Key, Column(Order = 1)]
        public int OrgID { get; set; }
        public Nullable<short> Sequence { get; set; }
    }
}
