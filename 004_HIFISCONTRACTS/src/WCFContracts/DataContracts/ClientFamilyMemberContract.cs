/*
 * Extends a group membership record with the vitals of the family head and of this member, plus
 * the family group itself.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientFamilyMemberContract : ClientGroupContract
    {
        [DataMember]
        public PeopleVitals FamilyHead { get; set; }

        [DataMember]
        public PeopleVitals FamilyMember { get; set; }

        [DataMember]
        public GroupContract Family { get; set; }
    }
}
