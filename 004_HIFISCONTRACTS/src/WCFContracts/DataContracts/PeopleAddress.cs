using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System;
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// People Address Data Class
    /// </summary>
    [DataContract]
    public class PeopleAddress : BaseDataContract
    {
        /// <summary>
        /// People Address ID - local identifier
        /// </summary>
        [DataMember]
        public int PeopleAddressID { get; set; }
        /// <summary>
        /// Person ID
        /// </summary>
        [DataMember]
        public int PersonID { get; set; }
        /// <summary>
        /// Address ID
        /// </summary>
        [DataMember]
        public int AddressID { get; set; }
        /// <summary>
        /// Date Start
        /// </summary>
        [DataMember]
        public DateTime DateStart { get; set; }
        /// <summary>
        /// Date end
        /// </summary>
        [DataMember]
        public DateTime? DateEnd { get; set; }
        /// <summary>
        /// Address Data Class
        /// </summary>
        [DataMember]
        public Address Address { get; set; }
    }
}
