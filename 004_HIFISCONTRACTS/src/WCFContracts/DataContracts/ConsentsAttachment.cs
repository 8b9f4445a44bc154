using System.ComponentModel.DataAnnotations;
using System.ServiceModel;
using HIFIS.ENUMS;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;
    using HIFIS.CONTRACTS.WCFContracts.HelperClasses;

    /// <summary>
    /// Contains data about an attachment embedded in a consent.
    /// </summary>
    [DataContract]
    public class ConsentsAttachment : ConsentsAttachmentDisplay
    {
        /// <summary>
        /// The body of the file.
        /// </summary>
        [DataMember]
        [Required]
        public byte[] Body { get; set; }
    }
}
