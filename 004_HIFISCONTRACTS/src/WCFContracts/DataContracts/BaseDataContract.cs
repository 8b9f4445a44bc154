/*
 * Base class for the data contracts. Each derived contract inherits and serializes the creation
 * and last-update user IDs, names and dates, and a row version byte array.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class BaseDataContract
    {
        [DataMember]
        public int? CreatedBy { get; set; }

        [DataMember]
        public string CreatedByName { get; set; }

        [DataMember]
        public DateTime? CreatedDate { get; set; }

        [DataMember]
        public int? LastUpdatedBy { get; set; }

        [DataMember]
        public string LastUpdatedByName { get; set; }

        [DataMember]
        public DateTime? LastUpdatedDate { get; set; }

        [DataMember]
        public byte[] HifisRowVersion { get; set; }
    }
}
