/*
 * Maps a link row between a user and a report category type; the two IDs together form the key, so
 * a user holds each category at most once.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_User_ReportCategories
    {
        /// <summary>
        /// Column Order puts UserID first in the composite key, which sets the order key values
        /// take in a lookup by key.
        /// </summary>
        [Key, Column(Order = 0)]
        public int UserID { get; set; }
        [Key, Column(Order = 1)]
        public int ReportCategoryTypeID { get; set; }

        [ForeignKey("ReportCategoryTypeID")]
        public virtual HIFIS_ReportCategoriesTypes HIFIS_ReportCategoriesTypes { get; set; }
    }
}
