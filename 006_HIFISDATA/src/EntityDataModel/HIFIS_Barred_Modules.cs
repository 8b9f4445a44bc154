/*
 * Entity Framework entity for one module a client is barred from within a barred period.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Barred_Modules
    {
        [Key]
        public int BarredModuleID { get; set; }
        /// <summary>
        /// No navigation here; the period side's HIFIS_Barred_Modules collection owns this link.
        /// </summary>
        public int ClientBarredPeriodID { get; set; }
        public short ServiceRestrictionModuleTypeID { get; set; }

        [ForeignKey("ServiceRestrictionModuleTypeID")]
        public virtual HIFIS_ServiceRestrictionsModuleTypes HIFIS_ServiceRestrictionsModuleTypes { get; set; }
    }
}
