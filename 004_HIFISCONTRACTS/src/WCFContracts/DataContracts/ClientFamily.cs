/*
 * Describes one client's membership in a family or group for WCF transfer. It inherits every
 * vitals field from ClientVitals and adds the group identifiers, start and end dates, role and
 * relationship codes, the family head, and the nested group records.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientFamily : ClientVitals
    {
        [DataMember]
        [Required]
        public int PeopleGroupID { get; set; }

        [DataMember]
        [Required]
        public int GroupID { get; set; }

        [DataMember]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        [Required]
        public DateTime DateStart { get; set; }

        /// <summary>
        /// [Required] makes a null GroupRoleTypeID fail validation, even though the type itself
        /// allows null.
        /// </summary>
        [DataMember]
        [Required]
        public Int16? GroupRoleTypeID { get; set; }

        [DataMember]
        [Required]
        public int FamilyRelationshipTypeID { get; set; }

        [DataMember]
        public bool FamilyStatusSingle { get; set; }

        [DataMember]
        public int FamilyHeadID { get; set; }

        [DataMember]
        public string FamilyHeadName { get; set; }

        [DataMember]
        public ClientGroup PeopleGroupData { get; set; }

        [DataMember]
        public Group GroupData { get; set; }
    }
}
