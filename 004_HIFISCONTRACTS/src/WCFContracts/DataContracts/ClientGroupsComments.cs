/*
 * Holds one comment on a group membership, carrying the PeopleGroupID that ClientGroup also
 * exposes, with its text and an optional entry date.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientGroupsComments : BaseDataContract
    {
        [DataMember]
        [Required]
        public int PeopleGroupCommentID { get; set; }

        [DataMember]
        [Required]
        public int PeopleGroupID { get; set; }

        [DataMember]
        public string TextBody { get; set; }
        
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateEntered { get; set; }
    }
}
