using HIFIS.CONTRACTS.WCFContracts.MessageContracts;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Message data class
    /// </summary>
    [DataContract]
    public class Message : BaseDataContract
    {
        /// <summary>
        /// Constructor to define Recepients as List
        /// </summary>
        public Message()
        {
            // After construction Recipients is an empty list, never null. DataContractSerializer
            // does not call this constructor, so a received message that leaves out Recipients has
            // null here. Check for that before iterating. Recipients is virtual, so a derived type
            // can change this behaviour. [Required] on MessageID and MessagePriorityTypeID does
            // not reject 0, because both are value types.
            Recipients = new List<UserProfile>();
        }
        
        /// <summary>
        /// Message ID
        /// </summary>
        [DataMember]
        [Required]
        public Int64 MessageID { get; set; }
        
        /// <summary>
        /// Message Sender
        /// </summary>
        [DataMember]
        public UserProfile Sender { get; set; }

        /// <summary>
        /// Client regarding which message is to be sent. For e.g. Think of Client Alert.
        /// </summary>
        [DataMember]
        public PeopleVitals ClientRegarding { get; set; }
        
        /// <summary>
        /// Message Recepients, it will be comma seperated or could be passed as collection
        /// </summary>
        [DataMember]
        public virtual List<UserProfile> Recipients { get; set; }
        
        /// <summary>
        /// Message Subject
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(200)]
        public string MessageSubject { get; set; }
        
        /// <summary>
        /// Message Body
        /// </summary>
        [DataMember]
        public string MessageBody { get; set; }

        /// <summary>
        /// Message Priority Type Identifier. Use lookup API to populate this dropdown like other lookups.
        /// LookupTypeID = 18 (_MessagePriorityType_SEL)
        /// </summary>
        [DataMember]
        [Required]
        public short MessagePriorityTypeID { get; set; }
        
        /// <summary>
        /// Message Priority Type Description. It will be in both languages.
        /// </summary>
        [DataMember]
        public string MessagePriorityName { get; set; }

        /// <summary>
        /// DateTime when the message is deleted by the receipient
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateTimeDeleted { get; set; }

        /// <summary>
        /// DateTime when the message was opened and read by the message Recepient
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateTimeRead { get; set; }

        /// <summary>
        /// DateTime Message was sent. This value is populated automatically as message is sent.
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateTimeSent { get; set; }

        /// <summary>
        /// SaveMessage (_MessageNotifications_INS_UPD) is to be called to save this message to be sent at a pre-defined time.
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DeliverOn { get; set; }
    }
}
