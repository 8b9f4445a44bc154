/*
 * Groups one family's GroupContract, the vitals of its head and its member list into one
 * serializable unit.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class FamilyMembersListContract
    {
        [DataMember]
        public GroupContract Family { get; set; }
        [DataMember]
        public PeopleVitals FamilyHead { get; set; }
        [DataMember]
        public List<FamilyMemberContract> FamilyMembers { get; set; }
    }
}
