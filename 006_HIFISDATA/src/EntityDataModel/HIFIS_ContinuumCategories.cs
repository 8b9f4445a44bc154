/*
 * Entity for one category inside a continuum. Categories are ordered by Sequence, carry an
 * optional roll-up ID, and hold the house types assigned to them in a collection that the
 * constructor starts empty. HIFIS_Continuums lists these rows in its own collection.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ContinuumCategories
    {
        public HIFIS_ContinuumCategories()
        {
            this.HIFIS_ContinuumCategoryHouseTypes = new HashSet<HIFIS_ContinuumCategoryHouseTypes>();
        }

        [Key]
        public int ContinuumCategoryID { get; set; }
        public int ContinuumID { get; set; }
        public string Name { get; set; }
        public short Sequence { get; set; }
        /// <summary>
        /// RollUpID has no navigation; it is a plain nullable ID.
        /// </summary>
        public Nullable<int> RollUpID { get; set; }

        public virtual ICollection<HIFIS_ContinuumCategoryHouseTypes> HIFIS_ContinuumCategoryHouseTypes { get; set; }
    }
}
