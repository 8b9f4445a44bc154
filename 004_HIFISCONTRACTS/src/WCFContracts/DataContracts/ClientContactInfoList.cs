/*
 * Carries one digital contact for a client's person: the contact value, its short type ID and its
 * own ID, with a nullable extension number.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientContactInfoList:BaseDataContract
    {
        [DataMember]
        public int PersonID { get; set; }

        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        public string DigitalContactValue { get; set; }

        [DataMember]
        public short DigitalContactTypeID { get; set; }

        [DataMember]
        public int DigitalContactID { get; set; }

        [DataMember]
        public int? DigitalContactExt { get; set; }       
    }
}
