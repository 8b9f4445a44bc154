/*
 * Records one data export run. It holds the user, whether the run was automatic, the export type,
 * start and end times, success, size, the last progress status reached and any error text.
 */
using System;
using System.Runtime.Serialization;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class DataExportInfo : BaseDataContract
    {
        [DataMember]
        public int? UserId { get; set; }

        [DataMember]
        public bool AutoExport { get; set; }

        [DataMember]
        public DataExportTypes ExportType { get; set; }

        [DataMember]
        public DateTime ExportDateTimeStart { get; set; }

        [DataMember]
        public bool Success { get; set; }

        [DataMember]
        public long? Size { get; set; }

        /// <summary>
        /// LastExportProgress is a nullable ExportStatus, so a run with no recorded progress sends
        /// null.
        /// </summary>
        [DataMember]
        public ExportStatus? LastExportProgress { get; set; }

        [DataMember]
        public string Error { get; set; }

        [DataMember]
        public DateTime? ExportDateTimeEnd { get; set; }

        [DataMember]
        public string User { get; set; }
    }
}
