/*
 * Lookup row for a home reserve type with NameE and NameF names, an optional legacy id and a
 * required ProvinceID held as a bare key.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_HomeReserveTypes
    {
        [Key]
        public short HomeReserveTypeID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }
        public Nullable<short> LegacyID { get; set; }
        public short ProvinceID { get; set; }
    }
}
