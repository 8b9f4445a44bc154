/*
 * Entity for an exported turnaway of a client at an organization on a date, with a coded reason,
 * age category and gender and two nullable observed flags.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class EXPORT_Turnaways
    {
        [Key]
        public int ID { get; set; }
        public int ClientID { get; set; }
        public Nullable<int> OrganizationID { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public Nullable<int> ReasonForTurnaway { get; set; }
        public Nullable<int> AgeCategory { get; set; }
        public Nullable<int> Gender { get; set; }
        public Nullable<bool> ObservedAboriginal { get; set; }
        public Nullable<bool> ObservedDisability { get; set; }

        /// <summary>
        /// Every turnaway must point to an EXPORT_Clients row, since ClientID is a plain int.
        /// OrganizationID has no navigation and may be null.
        /// </summary>
        [ForeignKey("ClientID")]
        public virtual EXPORT_Clients EXPORT_Clients { get; set; }
    }
}
