using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Unlike the other contracts here, this does not derive from BaseDataContract, so none of that
    /// base type's members are sent.
    /// </summary>
    [DataContract]
    public class MessageNotification
    {
        /// <summary>
        /// First new message for user.
        /// </summary>
        [DataMember]
        public MessageBasicDetails NewMessage { get; set; }

        [DataMember]
        public bool MultipleNew { get; set; }

        /// <summary>
        /// Number of messages that have never been read.
        /// </summary>
        [DataMember]
        public int NumberOfUnread { get; set; }

        /// <summary>
        /// Number of new messages that user has not yet seen.
        /// </summary>
        [DataMember]
        public int NumberOfNew { get; set; }
    }
}
