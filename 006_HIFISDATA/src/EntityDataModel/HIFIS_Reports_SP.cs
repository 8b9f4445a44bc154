/*
 * Maps a report to an organization with audit columns, keyed by that pair.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Reports_SP
    {
        /// <summary>
        /// The key order makes DbSet.Find take (ReportID, OrgID), for example Find(7, 3), and a
        /// report pairs with an organization at most once.
        /// </summary>
        [Key, Column(Order = 0)]
        public int ReportID { get; set; }
        [Key, Column(Order = 1)]
        public int OrgID { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }
    }
}
