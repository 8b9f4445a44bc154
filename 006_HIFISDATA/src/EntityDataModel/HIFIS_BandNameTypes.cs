/*
 * Lookup entity for a band name held as NameE and NameF, tied to a province by ProvinceID, with an
 * optional LegacyID and an ActiveYN text; its key is a short.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_BandNameTypes
    {
        [Key]
        public short BandTypeID { get; set; }
        public short ProvinceID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }
        public Nullable<short> LegacyID { get; set; }
        public string ActiveYN { get; set; }
    }
}
