/*
 * Entity Framework link entity that targets one bulletin at one organization, using a surrogate
 * key, so the key alone does not stop the same pair from being stored twice.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_BulletinsOrganizations
    {
        [Key]
        public int BulletinOrganizationID { get; set; }
        public int BulletinID { get; set; }
        public int OrganizationID { get; set; }

        [ForeignKey("OrganizationID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
    }
}
