/*
 * Maps a session activity type lookup row together with its per-organization rows in
 * HIFIS_SessionActivitiesTypes_SP. The ForeignKey attribute on the collection names LookupID on
 * those rows as the column that points back at this type's ID, which is why both are short.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_SessionActivitiesTypes
    {
        public HIFIS_SessionActivitiesTypes()
        {
            this.HIFIS_SessionActivitiesTypes_SP = new HashSet<HIFIS_SessionActivitiesTypes_SP>();
        }

        [Key]
        public short ID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }
        public byte Stratum { get; set; }
        public Nullable<int> RollUpID { get; set; }
        public Nullable<int> OwnerOrgID { get; set; }
        public string ActiveYN { get; set; }
        public Nullable<short> DesiredOutcomeTypeID { get; set; }

        [ForeignKey("LookupID")]
        public virtual ICollection<HIFIS_SessionActivitiesTypes_SP> HIFIS_SessionActivitiesTypes_SP { get; set; }
    }
}
