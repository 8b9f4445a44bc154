/*
 * Entity for an application tab with NameE and NameF, PositionE and PositionF, a URL,
 * IsClickableYN and ActiveYN texts and an optional RightID.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ApplicationTabs
    {
        [Key]
        public int ApplicationTabID { get; set; }
        /// <summary>
        /// ParentItemID is an optional reference by number only; no navigation property is mapped
        /// for it.
        /// </summary>
        public Nullable<int> ParentItemID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }
        public Nullable<short> PositionE { get; set; }
        public Nullable<short> PositionF { get; set; }
        public string URL { get; set; }
        public string IsClickableYN { get; set; }
        public Nullable<int> RightID { get; set; }
        public string ActiveYN { get; set; }
    }
}
