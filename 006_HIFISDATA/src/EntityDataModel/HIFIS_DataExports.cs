/*
 * Entity logging one data export run. It records who started the run, whether it was automatic,
 * its type, start and optional end times, last progress, success flag, size and error text, plus
 * audit fields. InitiatedBy is nullable and backs the user profile navigation, so a run with no
 * initiator has no profile.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_DataExports
    {
        [Key]
        public int DataExportID { get; set; }
        public Nullable<int> InitiatedBy { get; set; }
        public string AutoExportYN { get; set; }
        public int ExportTypeID { get; set; }
        public System.DateTime ExportDateTimeStart { get; set; }
        /// <summary>
        /// ExportDateTimeEnd is nullable, so a run can be stored before its end time is known.
        /// </summary>
        public Nullable<System.DateTime> ExportDateTimeEnd { get; set; }
        public Nullable<int> LastExportProgress { get; set; }
        public string SuccessYN { get; set; }
        /// <summary>
        /// ExportSize is a nullable long, which allows sizes beyond the int range.
        /// </summary>
        public Nullable<long> ExportSize { get; set; }
        public string Error { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<int> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedDate { get; set; }

        [ForeignKey("InitiatedBy")]
        public virtual HIFIS_UserProfiles HIFIS_UserProfiles { get; set; }
    }
}
