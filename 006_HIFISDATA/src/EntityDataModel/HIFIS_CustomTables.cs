/*
 * Entity defining a custom table. It holds an active flag, a module type, names, a One2Many
 * setting, layout settings, an optional sequence and audit fields. The constructor starts its
 * three collections empty: the fields in the table, the links that attach its data to records, and
 * the per-organization rows.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_CustomTables
    {
        public HIFIS_CustomTables()
        {
            this.HIFIS_CustomFields = new HashSet<HIFIS_CustomFields>();
            this.HIFIS_CustomLinks = new HashSet<HIFIS_CustomLinks>();
            this.HIFIS_Org_CustomTables = new HashSet<HIFIS_Org_CustomTables>();
        }

        [Key]
        public int CustomTableID { get; set; }
        public string ActiveYN { get; set; }
        public short ModuleTypeID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }
        /// <summary>
        /// One2Many is a plain string, and this class does not restrict its values.
        /// </summary>
        public string One2Many { get; set; }
        public string AutoWidthYN { get; set; }
        /// <summary>
        /// Sequence is nullable, while ModuleTypeID and LayoutTypeID are required shorts that every
        /// row must carry.
        /// </summary>
        public Nullable<short> Sequence { get; set; }
        public short LayoutTypeID { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }

        public virtual ICollection<HIFIS_CustomFields> HIFIS_CustomFields { get; set; }
        public virtual ICollection<HIFIS_CustomLinks> HIFIS_CustomLinks { get; set; }
        public virtual ICollection<HIFIS_Org_CustomTables> HIFIS_Org_CustomTables { get; set; }
    }
}
