/*
 * Maps the assignment of an organization as a service provider for a program over a date range.
 * The assignment carries its own funding, bed and rate limits and holds per-service default rows.
 * Both the organization link and the program link are required.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Program_ServiceProviders
    {
        /// <summary>
        /// The defaults collection starts empty, so rows can be added before the assignment is
        /// saved.
        /// </summary>
        public HIFIS_Program_ServiceProviders()
        {
            this.HIFIS_ProgramSP_Services_Defaults = new HashSet<HIFIS_ProgramSP_Services_Defaults>();
        }

        [Key]
        public int HIFIS_ProgramServiceProviderID { get; set; }
        public int OrganizationID { get; set; }
        public int ProgramID { get; set; }
        /// <summary>
        /// DateStart is required, while DateEnd is nullable, so the range may be left without an
        /// end.
        /// </summary>
        public System.DateTime DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public string DefaultYN { get; set; }
        /// <summary>
        /// These limits reuse the column names of HIFIS_Programs but are stored separately; this
        /// class neither copies them from the program nor checks them against it.
        /// </summary>
        public Nullable<decimal> MaxFundingPerPeriod { get; set; }
        public Nullable<int> MaxBedsPerPeriod { get; set; }
        /// <summary>
        /// TimeUnitTypeID has no navigation here, unlike the matching column in HIFIS_Programs.
        /// </summary>
        public Nullable<short> TimeUnitTypeID { get; set; }
        public Nullable<decimal> Rate { get; set; }
        public string Comments { get; set; }

        [ForeignKey("OrganizationID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        [ForeignKey("ProgramID")]
        public virtual HIFIS_Programs HIFIS_Programs { get; set; }
        public virtual ICollection<HIFIS_ProgramSP_Services_Defaults> HIFIS_ProgramSP_Services_Defaults { get; set; }
    }
}
