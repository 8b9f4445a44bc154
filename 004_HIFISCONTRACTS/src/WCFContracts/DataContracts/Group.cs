/*
 * Carries a service group record through WCF serialization: its ID, the head client and person, a
 * code, role and type identifiers, and a start date with an optional end date. Required and
 * DataType attributes mark what validation expects.
 */
using HIFIS.CONTRACTS.WCFContracts.MessageContracts;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Group Data Contract
    /// Maintains the adding and modification of Service Group
    /// </summary>
    [DataContract]
    public class Group : BaseDataContract
    {
        /// <summary>
        /// Required never fails on a non-nullable Int32, because a default 0 is still a value
        /// rather than null.
        /// </summary>
        [DataMember]
        [Required]
        public Int32 GroupID { get; set; }
        [DataMember]
        public Int32 GroupHeadClientID { get; set; }
        [DataMember]
        public Int32 GroupHeadPersonID { get; set; }
        [DataMember]
        public String GroupCode { get; set; }
        [DataMember]
        [Required]
        public Int32 GroupRoleID { get; set; }
        [DataMember]
        [Required]
        public Int16 GroupTypeID { get; set; }
        /// <summary>
        /// Nullable, so a group with no end date serializes as null, unlike the required DateStart.
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }
        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }
    }
}
