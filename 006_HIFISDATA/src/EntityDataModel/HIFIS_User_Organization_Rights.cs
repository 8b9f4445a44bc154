/*
 * Maps a rights grant that may point at a user membership and a template, both through nullable
 * IDs. It holds the templates that point back at it and its user rights rows, both started empty
 * by the constructor.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_User_Organization_Rights
    {
        public HIFIS_User_Organization_Rights()
        {
            this.HIFIS_Template_Rights = new HashSet<HIFIS_Template_Rights>();
            this.HIFIS_User_Rights = new HashSet<HIFIS_User_Rights>();
        }

        [Key]
        public int UserOrganizationRightsID { get; set; }
        public Nullable<int> UserOrganizationID { get; set; }
        public Nullable<int> TemplateRightsID { get; set; }
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }

        [ForeignKey("UserOrganizationID")]
        public virtual HIFIS_User_Organization HIFIS_User_Organization { get; set; }
        /// <summary>
        /// HIFIS_Template_Rights1 follows TemplateRightsID. This is a separate relationship from
        /// the HIFIS_Template_Rights collection, which InverseProperty ties to the template's own
        /// UserOrganizationRightsID link.
        /// </summary>
        [ForeignKey("TemplateRightsID")]
        public virtual HIFIS_Template_Rights HIFIS_Template_Rights1 { get; set; }
        [InverseProperty("HIFIS_User_Organization_Rights")]
        public virtual ICollection<HIFIS_Template_Rights> HIFIS_Template_Rights { get; set; }
        public virtual ICollection<HIFIS_User_Rights> HIFIS_User_Rights { get; set; }
    }
}
