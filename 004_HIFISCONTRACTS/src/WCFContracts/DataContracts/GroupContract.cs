/*
 * Describes a group used as a family elsewhere in these contracts. It holds the group's code,
 * type, active member count, a display name, start and optional end dates, and the IDs of its
 * head.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class GroupContract : BaseDataContract
    {
        [DataMember]
        public int GroupID { get; set; }
        [DataMember]
        public string GroupCode { get; set; }
        [DataMember]
        public short GroupTypeID { get; set; }
        [DataMember]
        public int ActiveMembers { get; set; }

        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }


        /// <summary>
        /// Both head IDs are nullable, so a group may have no head recorded.
        /// </summary>
        [DataMember]
        public int? GroupHeadClientID { get; set; }

        [DataMember]
        public int? GroupHeadPersonID { get; set; }
    }
}
