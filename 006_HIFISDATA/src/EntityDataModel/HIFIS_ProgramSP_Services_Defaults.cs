/*
 * Maps a default flag for each pairing of a service-provider assignment and a program service,
 * keyed by those two ids.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ProgramSP_Services_Defaults
    {
        /// <summary>
        /// This name matches the key of HIFIS_Program_ServiceProviders. DbSet.Find takes this id
        /// first and ProgramServiceID second.
        /// </summary>
        [Key, Column(Order = 0)]
        public int HIFIS_ProgramServiceProviderID { get; set; }
        [Key, Column(Order = 1)]
        public int ProgramServiceID { get; set; }
        public string DefaultYN { get; set; }

        /// <summary>
        /// ProgramServiceID names the HIFIS_Programs_ServiceTypes row.
        /// </summary>
        [ForeignKey("ProgramServiceID")]
        public virtual HIFIS_Programs_ServiceTypes HIFIS_Programs_ServiceTypes { get; set; }
    }
}
