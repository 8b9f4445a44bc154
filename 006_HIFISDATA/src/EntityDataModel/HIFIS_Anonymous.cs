/*
 * Entity for a person recorded without identity: presumed aboriginal and observed disability as
 * text, gender and age category codes, and optional numbers of children and adults. It also holds
 * the turnaways and diversions that refer to it.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Anonymous
    {
        /// <summary>
        /// Starts both collections empty for a new row.
        /// </summary>
        public HIFIS_Anonymous()
        {
            this.HIFIS_Turnaways = new HashSet<HIFIS_Turnaways>();
            this.HIFIS_Diversions = new HashSet<HIFIS_Diversions>();
        }

        [Key]
        public int AnonymousID { get; set; }
        public string PresumedAboriginalYN { get; set; }
        public string ObservedDisability { get; set; }
        public short GenderTypeID { get; set; }
        public short AgeCategoryTypeID { get; set; }
        public Nullable<short> NoOfChildren { get; set; }
        public Nullable<short> NoOfAdults { get; set; }

        public virtual ICollection<HIFIS_Turnaways> HIFIS_Turnaways { get; set; }
        public virtual ICollection<HIFIS_Diversions> HIFIS_Diversions { get; set; }
    }
}
