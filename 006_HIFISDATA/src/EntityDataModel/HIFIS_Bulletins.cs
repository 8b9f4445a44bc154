/*
 * Entity Framework entity for a bulletin with a required priority type, an optional owning
 * organization and three child collections tying it to organizations, clients and users.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Bulletins
    {
        /// <summary>
        /// Child collections start empty so code can add targets to a new bulletin before it is
        /// saved.
        /// </summary>
        public HIFIS_Bulletins()
        {
            this.HIFIS_BulletinsOrganizations = new HashSet<HIFIS_BulletinsOrganizations>();
            this.HIFIS_Bulletins_Clients = new HashSet<HIFIS_Bulletins_Clients>();
            this.HIFIS_Bulletins_Users = new HashSet<HIFIS_Bulletins_Users>();
        }

        [Key]
        public int BulletinID { get; set; }
        public short BulletinPriorityTypeID { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public System.DateTime DateStart { get; set; }
        /// <summary>
        /// A null DateEnd leaves the bulletin open-ended after DateStart.
        /// </summary>
        public Nullable<System.DateTime> DateEnd { get; set; }
        public Nullable<int> OwnerOrgID { get; set; }
        public Nullable<int> OnBehalfOf { get; set; }
        public int LastUpdatedBy { get; set; }

        [ForeignKey("BulletinPriorityTypeID")]
        public virtual HIFIS_BulletinPriorityTypes HIFIS_BulletinPriorityTypes { get; set; }
        /// <summary>
        /// OwnerOrgID is nullable, so the owning organization navigation is optional.
        /// </summary>
        [ForeignKey("OwnerOrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        /// <summary>
        /// Only HIFIS_Bulletins_Clients declares a navigation back to the bulletin; the
        /// organization and user link classes carry BulletinID as a plain column.
        /// </summary>
        public virtual ICollection<HIFIS_BulletinsOrganizations> HIFIS_BulletinsOrganizations { get; set; }
        public virtual ICollection<HIFIS_Bulletins_Clients> HIFIS_Bulletins_Clients { get; set; }
        public virtual ICollection<HIFIS_Bulletins_Users> HIFIS_Bulletins_Users { get; set; }
    }
}
