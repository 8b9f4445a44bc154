/*
 * Entity Framework entity for a period during which a client is barred, with a required reason, an
 * optional person it was done on behalf of, and child sets of barred modules and organizations.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Client_Barred_Periods
    {
        /// <summary>
        /// Both child sets start empty so modules and organizations can be attached before the
        /// period is saved.
        /// </summary>
        public HIFIS_Client_Barred_Periods()
        {
            this.HIFIS_Barred_Modules = new HashSet<HIFIS_Barred_Modules>();
            this.HIFIS_Organizations_Client_Barred_Periods = new HashSet<HIFIS_Organizations_Client_Barred_Periods>();
        }

        [Key]
        public int ClientBarredPeriodID { get; set; }
        public int ClientID { get; set; }
        public short ReasonBarredTypeID { get; set; }
        public System.DateTime DateStart { get; set; }
        /// <summary>
        /// A null DateEnd keeps the bar in force with no end.
        /// </summary>
        public Nullable<System.DateTime> DateEnd { get; set; }
        public Nullable<int> OnBehalfOfPersonID { get; set; }
        public string Comments { get; set; }

        [ForeignKey("ClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
        [ForeignKey("ReasonBarredTypeID")]
        public virtual HIFIS_ReasonBarredTypes HIFIS_ReasonBarredTypes { get; set; }
        public virtual ICollection<HIFIS_Barred_Modules> HIFIS_Barred_Modules { get; set; }
        public virtual ICollection<HIFIS_Organizations_Client_Barred_Periods> HIFIS_Organizations_Client_Barred_Periods { get; set; }
    }
}
