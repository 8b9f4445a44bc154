/*
 * Entity for an exported client indicator: a Type with an optional TypeID and an optional start
 * and end date, tied to one client.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class EXPORT_Indicators
    {
        [Key]
        public int ID { get; set; }
        public int ClientID { get; set; }
        public int Type { get; set; }
        public Nullable<int> TypeID { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }

        /// <summary>
        /// ClientID is a non-nullable int, so every indicator requires its EXPORT_Clients row.
        /// </summary>
        [ForeignKey("ClientID")]
        public virtual EXPORT_Clients EXPORT_Clients { get; set; }
    }
}
