/*
 * Maps a change in at-risk status for a client, recorded by a case worker, with an optional date.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_RisksOfHomelessness
    {
        [Key]
        public int RiskOfHomelessnessID { get; set; }
        /// <summary>
        /// ClientID has no navigation here.
        /// </summary>
        public int ClientID { get; set; }
        public short AtRiskStatusTypeID { get; set; }
        public int CaseWorkerID { get; set; }
        public Nullable<System.DateTime> DateOfChange { get; set; }

        /// <summary>
        /// AtRiskStatusTypeID is non-nullable, so every row must name a status type.
        /// </summary>
        [ForeignKey("AtRiskStatusTypeID")]
        public virtual HIFIS_AtRiskstatusTypes HIFIS_AtRiskstatusTypes { get; set; }
        /// <summary>
        /// CaseWorkerID resolves to a HIFIS_People row and is required.
        /// </summary>
        [ForeignKey("CaseWorkerID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
    }
}
