/*
 * Carries one role with an Id, a RoleName and two further name strings, NameE and NameF, as a data
 * contract.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ProfileRoles
    {
        [DataMember]
        public int Id { get; set; }
        [DataMember]
        public string RoleName { get; set; }
        [DataMember]
        public string NameF { get; set; }
        [DataMember]
        public string NameE { get; set; }
    }
}
