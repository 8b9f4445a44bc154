/*
 * Records one dated status for a house. The three-part key (HouseID, HouseStatusTypeID,
 * StatusDate) lets house 12 hold status 3 on two different dates, but rejects a second row with
 * the same three values.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Houses_HouseStatus
    {
        [Key, Column(Order = 0)]
        public int HouseID { get; set; }
        [Key, Column(Order = 1)]
        public short HouseStatusTypeID { get; set; }
        [Key, Column(Order = 2)]
        public System.DateTime StatusDate { get; set; }

        [ForeignKey("HouseStatusTypeID")]
        public virtual HIFIS_HouseStatusTypes HIFIS_HouseStatusTypes { get; set; }
    }
}
