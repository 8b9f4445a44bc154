/*
 * Entity Framework entity for a row of organization bed counts, with an overflow flag, the time of
 * change and an ActiveYN text.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class EXPORT_BedCountHistory
    {
        [Key]
        public int ID { get; set; }
        public Nullable<int> OrganizationID { get; set; }
        public Nullable<int> BedCount { get; set; }
        public Nullable<bool> Overflow { get; set; }
        public Nullable<System.DateTime> ModifiedDateTime { get; set; }
        public string ActiveYN { get; set; }

        /// <summary>
        /// OrganizationID is nullable, so this navigation stays null for rows without an
        /// organization.
        /// </summary>
        [ForeignKey("OrganizationID")]
        public virtual EXPORT_Organizations EXPORT_Organizations { get; set; }
    }
}
