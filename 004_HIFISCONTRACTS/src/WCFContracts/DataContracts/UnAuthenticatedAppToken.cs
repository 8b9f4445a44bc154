using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class UnAuthenticatedAppToken
    {
        [DataMember]
        public string Key { get; set; }
    }
}
