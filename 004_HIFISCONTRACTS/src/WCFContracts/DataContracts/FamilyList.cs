/*
 * One row of a family search result, as listed by FamilySearchList. It holds the row's sequence,
 * the family's group ID and code, and a member's client and person IDs, name, gender text and
 * optional birth date.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class FamilyList
    {
        [DataMember]
        public int Sequence { get; set; }

        [DataMember]
        public int GroupID { get; set; }

        [DataMember]
        public string FamilyCode { get; set; }

        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        public int PersonID { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public string Gender { get; set; }

        [DataMember]
        public DateTime? DOB { get; set; }

    }
}
