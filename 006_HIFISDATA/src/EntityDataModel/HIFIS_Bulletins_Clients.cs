/*
 * Entity Framework link entity joining a bulletin to a client; both foreign keys are required and
 * each has a navigation, so EF can load either side from this row.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Bulletins_Clients
    {
        [Key]
        public int BulletinClientID { get; set; }
        public int BulletinID { get; set; }
        public int ClientID { get; set; }

        [ForeignKey("BulletinID")]
        public virtual HIFIS_Bulletins HIFIS_Bulletins { get; set; }
        [ForeignKey("ClientID")]
        public virtual HIFIS_Clients HIFIS_Clients { get; set; }
    }
}
