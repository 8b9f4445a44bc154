/*
 * Maps a report to a category type as a two-part key.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Report_ReportCategories
    {
        /// <summary>
        /// The key order makes DbSet.Find take (ReportID, ReportCategoryTypeID), and each such pair
        /// can appear only once.
        /// </summary>
        [Key, Column(Order = 0)]
        public int ReportID { get; set; }
        [Key, Column(Order = 1)]
        public int ReportCategoryTypeID { get; set; }

        /// <summary>
        /// This is a required link to the report through ReportID.
        /// </summary>
        [ForeignKey("ReportID")]
        public virtual HIFIS_Reports HIFIS_Reports { get; set; }
    }
}
