/*
 * Maps the link between a service and a program service provider, with its own surrogate key and
 * optional start and end dates. Nothing in this class stops the same pair from appearing in more
 * than one row. Each link owns its payments, and the constructor starts that set empty so payments
 * can be added before the first save.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Services_SP_Programs
    {
        public HIFIS_Services_SP_Programs()
        {
            this.HIFIS_Services_Programs_Payment = new HashSet<HIFIS_Services_Programs_Payment>();
        }

        [Key]
        public long ServicesSPProgramsID { get; set; }
        public long ServiceID { get; set; }
        public int ProgramServiceProviderID { get; set; }
        public Nullable<System.DateTime> DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }

        [ForeignKey("ProgramServiceProviderID")]
        public virtual HIFIS_Program_ServiceProviders HIFIS_Program_ServiceProviders { get; set; }
        [ForeignKey("ServiceID")]
        public virtual HIFIS_Services HIFIS_Services { get; set; }
        public virtual ICollection<HIFIS_Services_Programs_Payment> HIFIS_Services_Programs_Payment { get; set; }
    }
}
