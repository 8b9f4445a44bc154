/*
 * Maps a report category type with two name columns and the report links that use it.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ReportCategoriesTypes
    {
        /// <summary>
        /// The collection starts empty, so links can be added to a new category type.
        /// </summary>
        public HIFIS_ReportCategoriesTypes()
        {
            this.HIFIS_Report_ReportCategories = new HashSet<HIFIS_Report_ReportCategories>();
        }

        [Key]
        public int ID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }

        /// <summary>
        /// Placed on a collection, this attribute names the key on the dependent side, so links
        /// match on HIFIS_Report_ReportCategories.ReportCategoryTypeID.
        /// </summary>
        [ForeignKey("ReportCategoryTypeID")]
        public virtual ICollection<HIFIS_Report_ReportCategories> HIFIS_Report_ReportCategories { get; set; }
    }
}
