/*
 * Entity Framework audit entity recording a dated value for one client field type, with required
 * client and field type links plus created and updated stamps.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ClientHistoryChanges
    {
        [Key]
        public int ClientHistoryChanges { get; set; }
        public int ClientID { get; set; }
        public System.DateTime DateOfChange { get; set; }
        public short FieldTypeID { get; set; }
        public string Value { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }
        public int LastUpdatedBy { get; set; }

        [ForeignKey("ClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
        [ForeignKey("FieldTypeID")]
        public virtual HIFIS_ClientHistory_FieldTypes HIFIS_ClientHistory_FieldTypes { get; set; }
    }
}
