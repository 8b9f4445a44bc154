/*
 * Join row that assigns an attribute type to a house. The (HouseID, HouseAttributeTypeID)
 * composite key lets each attribute appear only once per house.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_House_HouseAttributes
    {
        [Key, Column(Order = 0)]
        public int HouseID { get; set; }
        [Key, Column(Order = 1)]
        public short HouseAttributeTypeID { get; set; }
    }
}
