namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    [DataContract()]
    public class BedCountHistory : BaseDataContract
    {
        public int ID { get; set; }

        public int OrganizationID { get; set; }

        public int BedCount { get; set; }

        public Nullable<int> Overflow { get; set; }

        public System.DateTime DateTimeModified { get; set; }

        public string ActiveYN { get; set; }
    }
}
