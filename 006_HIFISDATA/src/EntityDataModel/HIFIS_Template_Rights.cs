/*
 * Maps a rights template that may be owned by an organization. It holds its rights rows and report
 * categories in sets that the constructor starts empty.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Template_Rights
    {
        public HIFIS_Template_Rights()
        {
            this.HIFIS_Template_Rights_SP = new HashSet<HIFIS_Template_Rights_SP>();
            this.HIFIS_Template_ReportCategories = new HashSet<HIFIS_Template_ReportCategories>();
        }

        [Key]
        public int TemplateRightsID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ActiveYN { get; set; }
        public Nullable<int> OwnerOrgID { get; set; }
        public int UserOrganizationRightsID { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }

        [ForeignKey("OwnerOrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        /// <summary>
        /// This class and HIFIS_User_Organization_Rights are linked twice: once by this class's
        /// UserOrganizationRightsID and once by that class's TemplateRightsID. InverseProperty
        /// pairs this reference with that class's HIFIS_Template_Rights collection, so the two
        /// relationships are not confused.
        /// </summary>
        [ForeignKey("UserOrganizationRightsID")]
        [InverseProperty("HIFIS_Template_Rights")]
        public virtual HIFIS_User_Organization_Rights HIFIS_User_Organization_Rights { get; set; }
        public virtual ICollection<HIFIS_Template_Rights_SP> HIFIS_Template_Rights_SP { get; set; }
        public virtual ICollection<HIFIS_Template_ReportCategories> HIFIS_Template_ReportCategories { get; set; }
    }
}
