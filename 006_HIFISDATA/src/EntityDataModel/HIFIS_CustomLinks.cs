/*
 * Entity tying a custom table to one record through PrimaryID. PrimaryID has no navigation, so
 * custom values can attach to a row of any kind by table and ID. The custom data collection holds
 * the values and starts empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_CustomLinks
    {
        public HIFIS_CustomLinks()
        {
            this.HIFIS_CustomData = new HashSet<HIFIS_CustomData>();
        }

        [Key]
        public int CustomLinkID { get; set; }
        public int CustomTableID { get; set; }
        public int PrimaryID { get; set; }

        [ForeignKey("CustomTableID")]
        public virtual HIFIS_CustomTables HIFIS_CustomTables { get; set; }
        public virtual ICollection<HIFIS_CustomData> HIFIS_CustomData { get; set; }
    }
}
