/*
 * Entity recording a client at an encampment, with a still-present flag and audit fields. It has
 * its own EncampmentsClientID key instead of a composite one, so this mapping allows the same
 * EncampmentID and ClientID pair to occur in more than one row.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Encampments_Clients
    {
        [Key]
        public int EncampmentsClientID { get; set; }
        /// <summary>
        /// EncampmentID has no navigation on this side; HIFIS_Encampments holds these rows in its
        /// collection.
        /// </summary>
        public int EncampmentID { get; set; }
        public int ClientID { get; set; }
        public string StillPresentYN { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }

        [ForeignKey("ClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
    }
}
