/*
 * Maps a stored report with its type, name, MIME type, binary body, version details and audit
 * columns. It gathers the report's category links and per-organization rows. Both collections
 * start empty, and OwnerOrgID is kept as an id with no navigation.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Reports
    {
        /// <summary>
        /// Both collections start empty, so links can be added before the report is saved.
        /// </summary>
        public HIFIS_Reports()
        {
            this.HIFIS_Report_ReportCategories = new HashSet<HIFIS_Report_ReportCategories>();
            this.HIFIS_Reports_SP = new HashSet<HIFIS_Reports_SP>();
        }

        [Key]
        public int ReportID { get; set; }
        public int OwnerOrgID { get; set; }
        public string ReportType { get; set; }
        public string ConfidentialYN { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string MIMEType { get; set; }
        /// <summary>
        /// FileSizeBytes is an int, so it tops out just above two billion bytes; this class does
        /// not set it from Body.Length.
        /// </summary>
        public int FileSizeBytes { get; set; }
        public Nullable<System.DateTime> DateUploaded { get; set; }
        /// <summary>
        /// As a scalar column, Body comes back with the entity on every full load, unlike the
        /// virtual collections.
        /// </summary>
        public byte[] Body { get; set; }
        public Nullable<System.Guid> GUID { get; set; }
        public Nullable<int> DBVersion { get; set; }
        public Nullable<int> VersionNumber { get; set; }
        public string ReleaseNotes { get; set; }
        /// <summary>
        /// The audit columns are non-nullable and are not stamped here.
        /// </summary>
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }

        public virtual ICollection<HIFIS_Report_ReportCategories> HIFIS_Report_ReportCategories { get; set; }
        public virtual ICollection<HIFIS_Reports_SP> HIFIS_Reports_SP { get; set; }
    }
}
