/*
 * Serializable link between an address, a person and a client, with the date the address took
 * effect and an optional end date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientAddressContract : BaseDataContract
    {
        [DataMember]
        public int ClientAddressID { get; set; }

        [DataMember]
        public int AddressID { get; set; }

        [DataMember]
        public int PersonID { get; set; }

        [DataMember]
        public int ClientID { get; set; }

        /// <summary>
        /// Required cannot fail on a non-nullable DateTime. A value that was never set arrives as
        /// DateTime.MinValue and still passes.
        /// </summary>
        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }

        [DataMember]
        public DateTime? DateEnd { get; set; }
    }
}
