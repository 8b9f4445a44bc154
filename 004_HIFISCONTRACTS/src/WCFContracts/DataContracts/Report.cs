using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Report : BaseDataContract
    {
        /// <summary>
        /// [Required] on a value type always passes, so an ID of 0 and a Type of '\0' are accepted.
        /// </summary>
        [DataMember]
        [Required]
        public int ID { get; set; }

        [DataMember]
        public List<int> ReportCategories { get; set; }

        [DataMember]
        public List<int> ServiceProviders { get; set; }

        [DataMember]
        public bool HasParameters { get; set; }

        [DataMember]
        public Parameter[] ReportParameters { get; set; }

        /// <summary>
        /// Holds the binary data of the report
        /// </summary>
        [DataMember]
        public byte[] Document { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }
        /// <summary>
        /// holds the type of report: 'C' (Crystal Report) or 'A' (ASP.Net ReportViewer)
        /// </summary>
        [DataMember]
        [Required]
        public Char Type { get; set; }

        /// <summary>
        /// Name of Report
        /// </summary>
        [DataMember]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        public string Name { get; set; }
        /// <summary>
        /// File object containg metadata about the file and the actual file content
        /// </summary>
        [DataMember]
        public virtual File File { get; set; }
        ///<summary>
        /// description of report
        /// </summary>
        [DataMember]
        public string Description { get; set; }
        /// <summary>
        /// The date that the report was uploaded
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime DateUploaded { get; set; }

        /// <summary>
        /// Client top (client level) report or not.
        /// </summary>
        [DataMember]
        public bool IsClient { get; set; }

        /// <summary>
        /// Confidential report or not.
        /// </summary>
        [DataMember]
        public bool ConfidentialYN { get; set; }

        /// <summary>
        /// VersionNumber of the record, to be used with Concurrency tokens
        /// </summary>
        [DataMember]
        public Nullable<Int32> VersionNumber { get; set; }

        [DataMember]
        public bool Deleteable { get; set; }

        /// <summary>
        /// DBVersion and VersionNumber are Int32 here, while Document.VersionNumber is a byte. A
        /// value above 255 does not fit when copied across.
        /// </summary>
        [DataMember]
        public Nullable<Int32> DBVersion { get; set; }

        [DataMember]
        public string ReleaseNotes { get; set; }

        [DataMember]
        public bool UpdateAvailable { get; set; }

        [DataMember]
        public Nullable<Guid> GUID { get; set; }

        /// <summary>
        /// Report refers to itself, so a chain of updates nests one Report inside the next, each
        /// carrying its own Document bytes. The chain must end in null, since a loop cannot be
        /// serialized without IsReference.
        /// </summary>
        [DataMember]
        public Report NextUpdReport { get; set; }
    }
}
