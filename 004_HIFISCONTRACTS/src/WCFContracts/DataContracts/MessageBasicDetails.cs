using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class MessageBasicDetails : BaseDataContract
    {
        [DataMember]
        [Required]
        public long MessageID { get; set; }

        /// <summary>
        /// The name of the person that sent the message.
        /// </summary>
        [DataMember]
        public string SenderName { get; set; }

        /// <summary>
        /// [Required] rejects null, empty and whitespace-only subjects, and StringLength caps them
        /// at 200 characters.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(200)]
        public string MessageSubject { get; set; }

        /// <summary>
        /// An Int16 is never null, so [Required] accepts 0 here. The priority name below is
        /// optional.
        /// </summary>
        [DataMember]
        [Required]
        public Int16 MessagePriorityTypeID { get; set; }

        /// <summary>
        /// The priority of the message.
        /// Values can be: 'normal', 'low', or 'high'.
        /// </summary>
        [DataMember]
        public string MessagePriorityName { get; set; }

        /// <summary>
        /// The date/time that the message was created.
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateTimeSent { get; set; }
    }
}
