/*
 * Maps a turnaway under a required service, with a required reason type and time. It owns a set of
 * client rows, which the constructor starts empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Turnaways
    {
        public HIFIS_Turnaways()
        {
            this.HIFIS_Clients_Turnaways = new HashSet<HIFIS_Clients_Turnaways>();
        }

        [Key]
        public int TurnawayID { get; set; }
        public long ServiceID { get; set; }
        /// <summary>
        /// PrimaryClientID and AnonymousID are both nullable and each has its own navigation. As
        /// far as this class goes, a turnaway can name a client, an anonymous record, both or
        /// neither.
        /// </summary>
        public Nullable<int> PrimaryClientID { get; set; }
        public Nullable<int> AnonymousID { get; set; }
        public System.DateTime EffectiveDateAndTime { get; set; }
        public int OnBehalfOfID { get; set; }
        public short ReasonsForTurnawayTypeID { get; set; }

        [ForeignKey("ServiceID")]
        public virtual HIFIS_Services HIFIS_Services { get; set; }
        [ForeignKey("PrimaryClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
        [ForeignKey("AnonymousID")]
        public virtual HIFIS_Anonymous HIFIS_Anonymous { get; set; }
        [ForeignKey("ReasonsForTurnawayTypeID")]
        public virtual HIFIS_ReasonsForTurnawayTypes HIFIS_ReasonsForTurnawayTypes { get; set; }
        public virtual ICollection<HIFIS_Clients_Turnaways> HIFIS_Clients_Turnaways { get; set; }
    }
}
