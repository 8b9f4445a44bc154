/*
 * Holds the per-organization setting for one HIFIS_Mandatories field as a set of string flags. It
 * has an optional link to the organization recorded in ForcedByOrgID.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Organizations_Mandatories
    {
        [Key]
        public int OrganizationMandatoriesID { get; set; }
        public int OrganizationID { get; set; }
        public int MandatoriesID { get; set; }
        public string MandatoryYN { get; set; }
        public string DisabledYN { get; set; }
        public string ForcedMandatoryYN { get; set; }
        public string ForcedDisabledYN { get; set; }
        public string IsForcedMandatoryYN { get; set; }
        public string IsForcedDisabledYN { get; set; }
        /// <summary>
        /// ForcedByOrgID is nullable, so a row need not name a forcing organization.
        /// HIFIS_Organizations1 is the navigation for it.
        /// </summary>
        public Nullable<int> ForcedByOrgID { get; set; }

        [ForeignKey("MandatoriesID")]
        public virtual HIFIS_Mandatories HIFIS_Mandatories { get; set; }
        /// <summary>
        /// This navigation is the one the InverseProperty on HIFIS_Organizations pairs with its
        /// HIFIS_Organizations_Mandatories collection.
        /// </summary>
        [ForeignKey("OrganizationID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        [ForeignKey("ForcedByOrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations1 { get; set; }
    }
}
