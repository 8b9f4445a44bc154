/*
 * Carries one person's place in a group across the WCF boundary. It holds the group, role, client,
 * person and relationship ids, display text such as name, role, gender and relationship, and the
 * membership dates.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class FamilyMemberContract : BaseDataContract
    {
        [DataMember]
        public int PeopleGroupID { get; set; }

        [DataMember]
        public int GroupRoleTypeID { get; set; }
        [DataMember]
        public int GroupID { get; set; }
        [DataMember]
        public int ClientID { get; set; }
        [DataMember]
        public int PersonID { get; set; }
        [DataMember]
        public string PartOfHouseHoldYN { get; set; }
        [DataMember]
        public string PeopleFamilyMember { get; set; }
        [DataMember]
        public int Sequence { get; set; }
        [DataMember]
        public string FullName { get; set; }
        [DataMember]
        public string Role { get; set; }
        [DataMember]
        public DateTime? DOB { get; set; }
        /// <summary>
        /// Unlike DOB and DateEnd, this date is not nullable, so an unset start is sent as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime DateStart { get; set; }
        [DataMember]
        public DateTime? DateEnd { get; set; }
        [DataMember]
        public string Gender { get; set; }
        [DataMember]
        public int RelationshipTypeID { get; set; }
        [DataMember]
        public string Relationship { get; set; }

        /// <summary>
        /// Reads as false when the sender leaves it out.
        /// </summary>
        [DataMember]
        public bool HiddenClient { get; set; }
    }
}
