/*
 * Link entity with its own ArmyServiceVeteranAttributesID key, pairing a service period with a
 * veteran attribute type by number only; it has no navigation properties.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ArmyServicePeriods_VeternsAttributeTypes
    {
        [Key]
        public int ArmyServiceVeteranAttributesID { get; set; }
        public int ArmyServicePeriodID { get; set; }
        public short VeteranAttributeTypeID { get; set; }
    }
}
