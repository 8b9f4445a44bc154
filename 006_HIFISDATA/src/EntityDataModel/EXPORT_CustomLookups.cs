/*
 * Entity for an exported lookup entry with NameEnglish and NameFrench texts, identified by Type
 * and an optional TypeID, with an optional RollupTypeID and no navigation properties.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class EXPORT_CustomLookups
    {
        [Key]
        public int ID { get; set; }
        public int Type { get; set; }
        public Nullable<int> TypeID { get; set; }
        public Nullable<int> RollupTypeID { get; set; }
        public string NameEnglish { get; set; }
        public string NameFrench { get; set; }
    }
}
