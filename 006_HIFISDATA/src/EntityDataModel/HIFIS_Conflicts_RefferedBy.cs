/*
 * Join entity that links a conflict to a place, keyed on (ConflictID, PlaceID) in that order, so a
 * place is recorded once per conflict; the navigation loads the place.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Conflicts_RefferedBy
    {
        [Key, Column(Order = 0)]
        public int ConflictID { get; set; }
        [Key, Column(Order = 1)]
        public int PlaceID { get; set; }

        [ForeignKey("PlaceID")]
        public virtual HIFIS_Places HIFIS_Places { get; set; }
    }
}
