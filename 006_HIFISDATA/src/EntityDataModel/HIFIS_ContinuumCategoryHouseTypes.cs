/*
 * Many-to-many link between continuum categories and house types, keyed on (ContinuumCategoryID,
 * HouseTypeID), so each house type is assigned once per category.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ContinuumCategoryHouseTypes
    {
        [Key, Column(Order = 0)]
        public int ContinuumCategoryID { get; set; }
        [Key, Column(Order = 1)]
        public short HouseTypeID { get; set; }

        /// <summary>
        /// Each key column is also the foreign key for one navigation, so the link row carries no
        /// data beyond the pair.
        /// </summary>
        [ForeignKey("HouseTypeID")]
        public virtual HIFIS_HouseTypes HIFIS_HouseTypes { get; set; }
        [ForeignKey("ContinuumCategoryID")]
        public virtual HIFIS_ContinuumCategories HIFIS_ContinuumCategories { get; set; }
    }
}
