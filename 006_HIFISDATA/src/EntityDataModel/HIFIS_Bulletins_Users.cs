/*
 * Entity Framework row for a bulletin addressed to one user, tracking acknowledgement as a string
 * flag; it has no navigation properties, so related rows must be queried by ID.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Bulletins_Users
    {
        [Key]
        public int BulletinUserID { get; set; }
        public int BulletinID { get; set; }
        public int UserID { get; set; }
        public string AcknowledgedYN { get; set; }
        public int LastUpdatedBy { get; set; }
    }
}
