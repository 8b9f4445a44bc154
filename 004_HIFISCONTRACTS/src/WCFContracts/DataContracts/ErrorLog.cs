/*
 * Describes one error log file: its name, size, last modified time and its full contents as a
 * single string.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ErrorLog
    {
        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public long FileSize { get; set; }

        [DataMember]
        public DateTime LastModified { get; set; }

        [DataMember]
        public string Contents { get; set; }
    }
}
