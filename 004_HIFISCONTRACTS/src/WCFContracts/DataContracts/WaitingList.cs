/*
 * Describes one waiting list sent over WCF: its id, name, type, start date and comments, the
 * client entries on it and the ids of its service providers. DataAnnotations limits apply to some
 * of these fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class WaitingList : BaseDataContract
    {
        [DataMember]
        public Int32 WaitingListID { get; set; }

        [DataMember]
        [StringLength(100)]
        public string WaitingListName { get; set; }

        [DataMember]
        [Required]
        public short WaitingListTypeID { get; set; }

        [DataMember]
        public string WaitingListTypeName { get; set; }

        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime ListDateStart { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string Comments { get; set; }

        [DataMember]
        public List<ClientWaitingList> ClientWaitingLists { get; set; }

        [DataMember]
        public List<int> ServiceProviders { get; set; }

        /// <summary>
        /// DataContractSerializer does not run constructors when it deserializes. These empty lists
        /// therefore only cover objects built in code, and a received list can be null if the
        /// message leaves it out.
        /// </summary>
        public WaitingList()
        {
            ServiceProviders = new List<int>();
            this.ClientWaitingLists = new List<ClientWaitingList>();
        }
    }
}
