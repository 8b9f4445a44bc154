/*
 * Describes one person's membership in a group. It holds the group, the role held, whether the
 * person heads it or is an emergency contact, a service fee, a relationship type, and start and
 * optional end dates.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientGroupContract : BaseDataContract
    {
        [DataMember]
        [Required]
        public int PeopleGroupID { get; set; }

        [DataMember]
        [Required]
        public int GroupID { get; set; }

        [DataMember]
        [Required]
        public int PersonID { get; set; }

        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        [Required]
        public DateTime DateStart { get; set; }

        [DataMember]
        [Required]
        public short GroupRoleTypeID { get; set; }

        /// <summary>
        /// The YN flags are strings, so Required rejects null, empty and whitespace-only text but
        /// accepts any other value. On the int, short, decimal and DateTime members Required never
        /// fails.
        /// </summary>
        [DataMember]
        [Required]
        public string GroupHeadYN { get; set; }

        [DataMember]
        [Required]
        public decimal ServiceFee { get; set; }

        [DataMember]
        [Required]
        public string EmergencyContactYN { get; set; }
        [DataMember]
        public short PeopleRelationshipTypeID { get; set; }

    }
}
