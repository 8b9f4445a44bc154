/*
 * Bundles a file's name, MIME type, size and raw bytes for WCF transfer.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// The uploaded/returned Data Contract
    /// </summary>
    [DataContract]
    public sealed class File
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string MimeType { get; set; }
        /// <summary>
        /// Size is set on its own and is not computed from ByteArray's length.
        /// </summary>
        [DataMember]
        public int Size { get; set; }
        [DataMember]
        public byte[] ByteArray { get; set; }
    }
}
