/*
 * Carries one bed-count record for an organization across the WCF boundary. Only members marked
 * DataMember are serialized, so a new property needs that attribute to reach the other side.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    [DataContract()]
    public class BedCountHistory : BaseDataContract
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public int BedCount { get; set; }

        [DataMember]
        public Nullable<int> Overflow { get; set; }

        [DataMember]
        public System.DateTime DateTimeModified { get; set; }

        [DataMember]
        public string ActiveYN { get; set; }
    }
}
