/*
 * Maps a service type offered under a program, keyed by its own id.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Programs_ServiceTypes
    {
        /// <summary>
        /// The key is a single id, not the pair of ProgramID and ServiceTypeID.
        /// </summary>
        [Key]
        public int ProgramServiceID { get; set; }
        public int ProgramID { get; set; }
        public short ServiceTypeID { get; set; }
    }
}
