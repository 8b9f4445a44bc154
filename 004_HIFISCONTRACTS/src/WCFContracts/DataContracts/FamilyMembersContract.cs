/*
 * Describes a client in relation to two families, Family1Members and Family2Members, each with its
 * head and members. It also carries CanJoin and CanCreate flags and the client's own FamilyMember
 * record.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class FamilyMembersContract
    {
        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        public int PersonID { get; set; }

        [DataMember]
        public bool CanJoin { get; set; }
        [DataMember]
        public bool CanCreate { get; set; }

        [DataMember]
        public FamilyMembersListContract Family1Members { get; set; }
        [DataMember]
        public FamilyMembersListContract Family2Members { get; set; }

        [DataMember]
        public FamilyMemberContract FamilyMember { get; set; }




    }
}
