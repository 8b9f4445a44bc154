/*
 * Carries a request for a new user account across the WCF boundary: the requested person's
 * details, the target organization and role, who asked, and the request's state. The constructor
 * pre-fills the two list members, and DataAnnotations attributes mark which members validation
 * insists on.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class AccountRequest
    {
        /// <summary>
        /// Starts both lists empty so code building a request locally can add roles and
        /// organizations without a null check; DataContractSerializer does not run constructors
        /// when deserializing, so a received instance may still hold null lists.
        /// </summary>
        public AccountRequest()
        {
            UserRoles = new List<UserRoleContract>();
            this.Organizations = new List<OrganizationContract>();
        }

        [DataMember]
        public int AccountRequestID { get; set; }

        [Required]
        [DataMember]
        public int RequestStateID { get; set; }

        [DataMember]
        public string RequestStateName { get; set; }

        [Required]
        [DataMember]
        public string UserFirstName { get; set; }

        [Required]
        [DataMember]
        public string UserLastName { get; set; }

        [Required]
        [DataMember]
        public string UserEmail { get; set; }

        [Required]
        [DataMember]
        public short? GenderID { get; set; }

        [Required]
        [DataMember]
        public DateTime? DOB { get; set; }

        [Required]
        [DataMember]
        public string UserPhone { get; set; }

        [Required]
        [DataMember]
        public int OrganizationID { get; set; }

        [Required]
        [DataMember]
        public string RoleName { get; set; }

        [Required]
        [DataMember]
        public int RequesterID { get; set; }

        [DataMember]
        public string RequesterName { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public int UserID { get; set; }

        [DataMember]
        public List<UserRoleContract> UserRoles { get; set; }

        [DataMember]
        public List<OrganizationContract> Organizations { get; set; }
    }
}
