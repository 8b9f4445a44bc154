/*
 * Entity for a continuum: a name, an owner organization ID and a continuum type, plus its
 * categories, which the constructor starts as an empty set.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Continuums
    {
        public HIFIS_Continuums()
        {
            this.HIFIS_ContinuumCategories = new HashSet<HIFIS_ContinuumCategories>();
        }

        [Key]
        public int ContinuumID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// OwnerOrganizationID is a required plain int with no navigation, so the owning
        /// organization has to be loaded separately by this ID.
        /// </summary>
        public int OwnerOrganizationID { get; set; }
        public short ContinuumTypeID { get; set; }

        public virtual ICollection<HIFIS_ContinuumCategories> HIFIS_ContinuumCategories { get; set; }
    }
}
