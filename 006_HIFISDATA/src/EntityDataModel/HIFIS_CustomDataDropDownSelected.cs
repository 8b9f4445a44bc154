/*
 * Join entity recording one selected lookup item for a custom data value, keyed on (CustomDataID,
 * CustomLookUpID). An item can be selected once per value, while one value can have several items
 * selected.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_CustomDataDropDownSelected
    {
        [Key, Column(Order = 0)]
        public int CustomDataID { get; set; }
        [Key, Column(Order = 1)]
        public short CustomLookUpID { get; set; }

        [ForeignKey("CustomLookUpID")]
        public virtual HIFIS_CustomLookUps HIFIS_CustomLookUps { get; set; }
    }
}
