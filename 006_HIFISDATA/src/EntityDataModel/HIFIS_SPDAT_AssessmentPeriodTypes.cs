/*
 * Maps a lookup row with a short key, two name columns, a byte Stratum and optional RollUpID and
 * OwnerOrgID values. None of these integers is tied to another entity in this class.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_SPDAT_AssessmentPeriodTypes
    {
        [Key]
        public short ID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }
        public byte Stratum { get; set; }
        public Nullable<int> RollUpID { get; set; }
        public Nullable<int> OwnerOrgID { get; set; }
        public string ActiveYN { get; set; }
    }
}
