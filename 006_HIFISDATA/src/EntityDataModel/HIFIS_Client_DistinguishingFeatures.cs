/*
 * Entity Framework entity describing one distinguishing feature of a client by type and free text;
 * ClientID has no navigation here, only the feature type does.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Client_DistinguishingFeatures
    {
        [Key]
        public int ClientDistinguishingFeatureID { get; set; }
        public int ClientID { get; set; }
        public short DistinguishingFeatureTypeID { get; set; }
        public string Description { get; set; }

        [ForeignKey("DistinguishingFeatureTypeID")]
        public virtual HIFIS_DistinguishingFeatureTypes HIFIS_DistinguishingFeatureTypes { get; set; }
    }
}
