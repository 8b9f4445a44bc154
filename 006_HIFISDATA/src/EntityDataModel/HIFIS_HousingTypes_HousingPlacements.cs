/*
 * Links a house type to a placement using its own surrogate key rather than a composite one.
 * HIFIS_HousePlacements holds these rows as a collection.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_HousingTypes_HousingPlacements
    {
        [Key]
        public int HouseTypeHousePlacementID { get; set; }
        public int HousePlacementID { get; set; }
        public short HouseTypeID { get; set; }

        [ForeignKey("HouseTypeID")]
        public virtual HIFIS_HouseTypes HIFIS_HouseTypes { get; set; }
    }
}
