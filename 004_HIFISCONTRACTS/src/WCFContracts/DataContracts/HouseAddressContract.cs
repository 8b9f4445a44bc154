/*
 * Links an AddressID to a HouseID over a date range, with HouseAddressID as the key.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class HouseAddressContract : BaseDataContract
    {
        //PK
        [DataMember]
        public int HouseAddressID { get; set; }


        [DataMember]
        public int AddressID { get; set; }


        [DataMember]
        public int HouseID { get; set; }


        [Required]
        [DataMember]
        public DateTime DateStart { get; set; }

        /// <summary>
        /// DateEnd is nullable, so a link can stay open-ended, while DateStart always holds a
        /// value.
        /// </summary>
        [DataMember]
        public DateTime? DateEnd { get; set; }

    }
}
