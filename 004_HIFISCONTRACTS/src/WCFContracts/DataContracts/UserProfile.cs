/*
 * Models a system user for both WCF and binary serialization: account state flags, identity and
 * contact details, password-reset data, and the organizations, roles, report categories and rights
 * attached to the user. Members tagged [DataMember] cross the WCF boundary, while the untagged
 * ones, such as the current culture, current organization, rights and route, are dropped by
 * DataContractSerializer. UserRight and Right describe the rights, and UserRoleContract pairs a
 * role GUID with its name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using System.Runtime.Serialization;
using System.ServiceModel;
using System.Linq;


namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Represents a user of the system.
    /// </summary>
    /// <remarks>
    /// <para>A user is typically a service provider or administrator.
    /// </para>
    /// </remarks>
    [Serializable]
    [DataContract]
    public class UserProfile : BaseDataContract
    {
        /// <summary>
        /// Leaves every list and the dictionary null; callers must allocate them before adding
        /// items.
        /// </summary>
        public UserProfile()
        {
        }

        [DataMember]
        public bool ActiveYN { get; set; }

        [DataMember]
        public bool ConcurrentYN { get; set; }

        [DataMember]
        public bool AllowMultipleLogin { get; set; }

        [DataMember]
        public bool IsLockedOut { get; set; }

        [DataMember]
        public bool HasAuthenticationToken { get; set; }

        [DataMember]
        public int UserID { get; set; }

        [DataMember]
        public int? PersonID { get; set; }

        [DataMember]
        [Required]
        public short CultureTypeID { get; set; }

        [DataMember]
        [Required]
        public short GenderTypeID { get; set; }

        [DataMember]
        public string RoleNameE { get; set; }

        [DataMember]
        public string RoleNameF { get; set; }

        [DataMember]
        public DateTime LastLogin { get; set; }
                
        /// <summary>
        /// Validation requires both names and limits each to 100 characters; they also feed
        /// FullName.
        /// </summary>
        [DataMember]
        [StringLength(100)]
        [Required]
        public string UserFirstName { get; set; }

        [DataMember]
        [StringLength(100)]
        [Required]
        public string UserLastName { get; set; }

        [DataMember]
        [StringLength(100)]
        public string UserName { get; set; }

        [DataMember]
        public string UserCache { get; set; }

        [DataMember]
        [StringLength(256)]
        public string EmailAddress { get; set; }

        [DataMember]
        [StringLength(64)]
        public string SecurityKey { get; set; }

        [DataMember]
        public string MetaDataSearch { get; set; }

        /// <summary>
        /// Because DOB is nullable, [Required] makes validation fail when no date is supplied.
        /// </summary>
        [DataMember]
        [Required]
        public DateTime? DOB { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public string MembershipProviderID { get; set; }
        
        /// <summary>
        /// PasswordResetExpiry and PasswordResetGuid are non-nullable, so an unset profile carries
        /// the type defaults rather than null, and code must compare against those defaults to
        /// detect that no reset was set up.
        /// </summary>
        [DataMember]
        public DateTime PasswordResetExpiry { get; set; }

        [DataMember]
        public Guid PasswordResetGuid { get; set; }
        
        [DataMember]
        public DateTime LastPasswordChangedDate { get; set; }

     
        [DataMember]
        public Dictionary<int, string> ServiceProviders { get; set; }


        [DataMember]
        public int? DefaultOrganizationId { get; set; }

        [DataMember]
        public string DefaultOrganizationName { get; set; }
         
        [DataMember]
        public List<short> SelectedRoles { get; set; }

        [DataMember]
        public List<int> ReportCategories { get; set; }

        [DataMember]
        public List<int> UserOrganizations { get; set; }

        /// <summary>
        /// This and the members below it lack [DataMember], so a WCF call loses them and the
        /// receiver sees null, zero or other defaults; [Serializable] still keeps the stored ones
        /// under binary serialization.
        /// </summary>
        public List<string> UserOrganizationsEncrypted { get; set; }

        public List<UserRight> UserRights { get; set; }

        public List<UserRight> GlobalUserRights { get; set; }
        
        /// <summary>
        /// Built on each read as last name, comma, first name: UserLastName "X" and UserFirstName
        /// "Y" give "X, Y"; null parts concatenate as empty, so both null give ", ".
        /// </summary>
        public string FullName
        {
            get { return UserLastName + ", " + UserFirstName; }
        }

        public string CurrentCulture { get; set; }
        
        public int CurrentOrgID { get; set; }

        // MVC Route URI string
        public string RouteUri { get; set; }

        public object CurrentUserCode { get; set; }

        public int TimezoneOffset { get; set; }
    }

    /// <summary>
    /// Represents a right held by a user.
    /// </summary>
    [Serializable]
    [DataContract]
    public class UserRight
    {
        [DataMember]
        public long UserRightID { get; set; }
        [DataMember]
        public int RightID { get; set; }
        [DataMember]
        public int UserID { get; set; }
        /// <summary>
        /// AllowedYN and CanEdit are separate flags; nothing here makes CanEdit depend on
        /// AllowedYN.
        /// </summary>
        [DataMember]
        public bool AllowedYN { get; set; }

        [DataMember]
        public bool CanEdit { get; set; }
    }

    /// <summary>
    /// Represents data from the Rights table.
    /// </summary>
    /// <remarks>
    /// Used to populate a user profile's user rights
    /// </remarks>
    [DataContract]
    public class Right : BaseDataContract
    {
        [DataMember]
        public int RightID { get; set; }
        [DataMember]
        public int? OrgID { get; set; }
        [DataMember]
        public string NameE { get; set; }
        [DataMember]
        public string NameF { get; set; }
        [DataMember]
        public string DescriptionE { get; set; }
        [DataMember]
        public string DescriptionF { get; set; }
        [DataMember]
        public int? ParentRightID { get; set; }
        /// <summary>
        /// SubRights nests child Right objects, so rights form a tree; ParentRightID is a separate
        /// value and is not checked against that nesting.
        /// </summary>
        [DataMember]
        public List<Right> SubRights { get; set; }
        [DataMember]
        public short? DomainServiceTypeID { get; set; }
        [DataMember]
        public string DomainServiceTypeNameE { get; set; }
        [DataMember]
        public string DomainServiceTypeNameF { get; set; }
        [DataMember]
        public short? DomainOperationTypeID { get; set; }
        [DataMember]
        public string DomainOperationNameE { get; set; }
        [DataMember]
        public string DomainOperationNameF { get; set; }
    }

    /// <summary>
    /// Pairs a role GUID with its name; AccountRequest keeps a list of these in UserRoles.
    /// </summary>
    [DataContract]
    public class UserRoleContract
    {
        [DataMember]
        public Guid RoleID { get; set; }

        [DataMember]
        public string RoleName { get; set; }
    }

}
