/*
 * Maps a program with its type, owner, rate, period limits and date range. It gathers the
 * program's fixed costs, service-provider assignments and service types. All three collections
 * start empty, and each child row points back through a ProgramID column.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Programs
    {
        /// <summary>
        /// All three collections start empty, so children can be added to a new program.
        /// </summary>
        public HIFIS_Programs()
        {
            this.HIFIS_ProgramFixedCosts = new HashSet<HIFIS_ProgramFixedCosts>();
            this.HIFIS_Program_ServiceProviders = new HashSet<HIFIS_Program_ServiceProviders>();
            this.HIFIS_Programs_ServiceTypes = new HashSet<HIFIS_Programs_ServiceTypes>();
        }

        [Key]
        public int ProgramID { get; set; }
        /// <summary>
        /// OwnerOrgID is nullable, so the owner-organization link below is optional.
        /// </summary>
        public Nullable<int> OwnerOrgID { get; set; }
        public short ProgramTypeID { get; set; }
        public string Name { get; set; }
        public string Comments { get; set; }
        public string ActiveYN { get; set; }
        /// <summary>
        /// TimeUnitTypeID, Rate and both limits are nullable, and this class lets a rate be set
        /// without a time unit.
        /// </summary>
        public Nullable<short> TimeUnitTypeID { get; set; }
        public Nullable<decimal> Rate { get; set; }
        public Nullable<decimal> MaxFundingPerPeriod { get; set; }
        public Nullable<int> MaxBedsPerPeriod { get; set; }
        /// <summary>
        /// The start date is required, while ProgramDateEnd may be left empty.
        /// </summary>
        public System.DateTime ProgramDateStart { get; set; }
        public Nullable<System.DateTime> ProgramDateEnd { get; set; }

        [ForeignKey("OwnerOrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        /// <summary>
        /// ProgramTypeID is non-nullable, so every program must have a type.
        /// </summary>
        [ForeignKey("ProgramTypeID")]
        public virtual HIFIS_ProgramTypes HIFIS_ProgramTypes { get; set; }
        [ForeignKey("TimeUnitTypeID")]
        public virtual HIFIS_TimeUnitTypes HIFIS_TimeUnitTypes { get; set; }
        public virtual ICollection<HIFIS_ProgramFixedCosts> HIFIS_ProgramFixedCosts { get; set; }
        public virtual ICollection<HIFIS_Program_ServiceProviders> HIFIS_Program_ServiceProviders { get; set; }
        /// <summary>
        /// HIFIS_Programs_ServiceTypes carries ProgramID but declares no navigation back here.
        /// </summary>
        public virtual ICollection<HIFIS_Programs_ServiceTypes> HIFIS_Programs_ServiceTypes { get; set; }
    }
}
