/*
 * Extends one client barred period to an organization. Unlike the composite-key join rows, this
 * class uses its own surrogate key, so the key does not make the period and organization pair
 * unique.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Organizations_Client_Barred_Periods
    {
        [Key]
        public int OrganizationClientBarredPeriodID { get; set; }
        public int ClientBarredPeriodID { get; set; }
        public int OrganizationID { get; set; }

        [ForeignKey("ClientBarredPeriodID")]
        public virtual HIFIS_Client_Barred_Periods HIFIS_Client_Barred_Periods { get; set; }
        [ForeignKey("OrganizationID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
    }
}
