using System;
using System.Runtime.Serialization;
using HIFIS.CONTRACTS.WCFContracts.HelperClasses;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Contains data about a historical change to a client record.
    /// </summary>
    [DataContract]
    public class ClientHistoryChange : BaseDataContract
    {

        /// <summary>
        /// The ID of the change history entry.
        /// </summary>
        [DataMember]
        public int ClientHistoryChanges { get; set; }

        /// <summary>
        /// The ID of the client that was changed.
        /// </summary>
        [DataMember]
        public int ClientID { get; set; }

        /// <summary>
        /// The client's full name.
        /// </summary>
        [DataMember]
        public string ClientName { get; set; }

        /// <summary>
        /// The ID of the field that was changed.
        /// </summary>
        [DataMember]
        public short FieldTypeID { get; set; }

        /// <summary>
        /// The name of the field that was changed.
        /// </summary>
        [DataMember]
        public string FieldTypeName { get; set; }

        /// <summary>
        /// The old value of the field.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        public string Value { get; set; }

        /// <summary>
        /// The date at which the field was changed.
        /// </summary>
        [DataMember]
        public DateTime DateOfChange { get; set; }
    }
}
