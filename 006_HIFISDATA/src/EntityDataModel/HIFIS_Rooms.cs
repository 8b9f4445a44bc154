/*
 * Maps a room row for Entity Framework. Each room must belong to one organization through
 * OrganizationID and owns a set of beds. The constructor starts that set empty, so beds can be
 * added to a new room before it is saved.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Rooms
    {
        public HIFIS_Rooms()
        {
            this.HIFIS_Beds = new HashSet<HIFIS_Beds>();
        }

        [Key]
        public int RoomID { get; set; }
        public int OrganizationID { get; set; }
        public string RoomName { get; set; }
        public string ActiveYN { get; set; }
        public string ReservedYN { get; set; }
        /// <summary>
        /// CreatedBy and CreatedDate are nullable, while LastUpdatedBy and LastUpdatedDate are not,
        /// so every insert must set the last-updated pair.
        /// </summary>
        public Nullable<decimal> RoomNo { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }

        [ForeignKey("OrganizationID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        public virtual ICollection<HIFIS_Beds> HIFIS_Beds { get; set; }
    }
}
