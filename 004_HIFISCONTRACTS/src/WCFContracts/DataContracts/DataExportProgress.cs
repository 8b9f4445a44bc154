/*
 * Reports an export's progress: its status, an optional upload percent, the number of clients
 * hashed out of the total, and an only-generate flag.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class DataExportProgress
    {
        [DataMember]
        public ExportStatus Status { get; set; }

        [DataMember]
        public short? UploadPercent { get; set; }

        [DataMember]
        public int ClientsHashed { get; set; }

        [DataMember]
        public int TotalClientsToBeHashed { get; set; }

        [DataMember]
        public bool isOnlyGenerate { get; set; }
    }
}
