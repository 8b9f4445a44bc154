/*
 * Entity Framework entity for a contributing factor recorded on a client, with required client and
 * factor type links and optional start and end dates.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Client_ContributingFactor
    {
        [Key]
        public int ClientContributingFactorID { get; set; }
        public int ClientID { get; set; }
        public short ContributingTypeID { get; set; }
        /// <summary>
        /// Both dates are nullable, so a factor can be recorded without any period.
        /// </summary>
        public Nullable<System.DateTime> DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public string Comments { get; set; }

        [ForeignKey("ClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
        [ForeignKey("ContributingTypeID")]
        public virtual HIFIS_ContributingFactorTypes HIFIS_ContributingFactorTypes { get; set; }
    }
}
