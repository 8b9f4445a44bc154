/*
 * Maps a user account. It may link to a person, a culture type and a default organization, and it
 * holds login and password-reset columns. It owns the user's organization memberships and report
 * category rows, and the constructor starts both as empty sets.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_UserProfiles
    {
        public HIFIS_UserProfiles()
        {
            this.HIFIS_User_Organization = new HashSet<HIFIS_User_Organization>();
            this.HIFIS_User_ReportCategories = new HashSet<HIFIS_User_ReportCategories>();
        }

        [Key]
        public int UserID { get; set; }
        public string UserName { get; set; }
        public string UserFirstName { get; set; }
        public string UserLastName { get; set; }
        public Nullable<int> PersonID { get; set; }
        public string UserGuid { get; set; }
        /// <summary>
        /// AccountTypeID and GenderTypeID have no navigation in this class, unlike
        /// UserCultureTypeID, so they are read as raw values.
        /// </summary>
        public short AccountTypeID { get; set; }
        public Nullable<short> UserCultureTypeID { get; set; }
        public Nullable<short> GenderTypeID { get; set; }
        public string ActiveYN { get; set; }
        public string MultipleLoginYN { get; set; }
        public string SecurityKey { get; set; }
        public string EmailAddress { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// DefaultOrganizationID is optional, and a null value leaves HIFIS_Organizations null.
        /// </summary>
        public Nullable<int> DefaultOrganizationID { get; set; }
        /// <summary>
        /// PasswordResetGUID and PasswordResetExpiryDate are both nullable and set independently,
        /// and nothing in this class keeps them in step.
        /// </summary>
        public Nullable<System.Guid> PasswordResetGUID { get; set; }
        public Nullable<System.DateTime> PasswordResetExpiryDate { get; set; }
        public byte[] HifisRowVersion { get; set; }

        [ForeignKey("PersonID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        [ForeignKey("UserCultureTypeID")]
        public virtual HIFIS_UserCultureTypes HIFIS_UserCultureTypes { get; set; }
        [ForeignKey("DefaultOrganizationID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        public virtual ICollection<HIFIS_User_Organization> HIFIS_User_Organization { get; set; }
        public virtual ICollection<HIFIS_User_ReportCategories> HIFIS_User_ReportCategories { get; set; }
    }
}
