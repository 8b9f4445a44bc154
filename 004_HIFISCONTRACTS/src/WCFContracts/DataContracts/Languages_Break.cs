/*
 * Defines a language record whose members are all private, so only DataContractSerializer, which
 * includes private DataMember properties, reads and writes them.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Languages Data Contract
    /// </summary>
    [DataContract]
    public class Languages_Break : BaseDataContract
    {
        public Languages_Break()
        {
            // Deserialization does not run this constructor, so ID is either the incoming value or
            // 0.
            ID = 0;
        }

        [DataMember]
        private int LanguageUsageTypeID { get; set; }

        [DataMember]
        private int ID { get; set; }

        [DataMember]
        private string NameE { get; set; }

        [DataMember]
        private string NameF { get; set; }

        [DataMember]
        private string ActiveYN { get; set; }
    }
}
