/*
 * Records a health issue for a client: its type, date span and free-text fields, plus string flags
 * for self-reported, suspected, diagnosed, contagious, editable and shareable. The type link is
 * required, and the owning organization is optional.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_HealthIssues
    {
        [Key]
        public int HealthIssueID { get; set; }
        /// <summary>
        /// ClientID has no navigation here, so the client link is only the raw key.
        /// </summary>
        public int ClientID { get; set; }
        public Nullable<int> OwnerOrgID { get; set; }
        public short HealthIssueTypeID { get; set; }
        public System.DateTime DateFrom { get; set; }
        public Nullable<System.DateTime> DateTo { get; set; }
        public string Description { get; set; }
        public string Symptoms { get; set; }
        public string Medication { get; set; }
        public string Treatment { get; set; }
        public string SelfReportedYN { get; set; }
        public string SuspectedYN { get; set; }
        public string DiagnosedYN { get; set; }
        public string ContagiousYN { get; set; }
        public string EditableYN { get; set; }
        public string ShareYN { get; set; }

        [ForeignKey("HealthIssueTypeID")]
        public virtual HIFIS_HealthIssueTypes HIFIS_HealthIssueTypes { get; set; }
        [ForeignKey("OwnerOrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
    }
}
