namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_User_Rights
    {
        [Key]
        public long UserRightID { get; set; }
        public int UserOrganizationRightsID { get; set; }
        public int RightID { get; set; }
        public string AllowedYN { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }

        /// <summary>
        /// The int key is not nullable, so every right row must point at one
        /// HIFIS_User_Organization_Rights row.
        /// </summary>
        [ForeignKey("UserOrganizationRightsID")]
        public virtual HIFIS_User_Organization_Rights HIFIS_User_Organization_Rights { get; set; }
    }
}
