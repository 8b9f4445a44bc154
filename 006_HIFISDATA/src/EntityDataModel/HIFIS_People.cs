/*
 * Models a person with three name parts, two aliases, a required gender type, an optional date of
 * birth and stored age, and an optional region. It also holds search text, an active flag and
 * audit fields. Ten child collections start as empty HashSets, so a new person can be given
 * related rows before saving. They cover clients, groups, contacts, houses, cars, identification,
 * group links, language links, roles and user profiles.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_People
    {
        public HIFIS_People()
        {
            this.HIFIS_Clients = new HashSet<HIFIS_Clients>();
            this.HIFIS_Groups = new HashSet<HIFIS_Groups>();
            this.HIFIS_DigitalContacts = new HashSet<HIFIS_DigitalContacts>();
            this.HIFIS_Houses = new HashSet<HIFIS_Houses>();
            this.HIFIS_PeopleCars = new HashSet<HIFIS_PeopleCars>();
            this.HIFIS_PeopleIdentification = new HashSet<HIFIS_PeopleIdentification>();
            this.HIFIS_People_Groups = new HashSet<HIFIS_People_Groups>();
            this.HIFIS_People_Languages = new HashSet<HIFIS_People_Languages>();
            this.HIFIS_People_PeopleRoles = new HashSet<HIFIS_People_PeopleRoles>();
            this.HIFIS_UserProfiles = new HashSet<HIFIS_UserProfiles>();
        }

        [Key]
        public int PersonID { get; set; }
        public short ClusterID { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Aka1 { get; set; }
        public string Aka2 { get; set; }
        public short GenderTypeID { get; set; }
        public Nullable<System.DateTime> DOB { get; set; }
        /// <summary>
        /// This is a string flag kept beside DOB, not a bool.
        /// </summary>
        public string DOBDateFirmYN { get; set; }
        /// <summary>
        /// CurrentAge is stored as its own nullable value beside DOB, and nothing in this class
        /// keeps the two in step.
        /// </summary>
        public Nullable<short> CurrentAge { get; set; }
        public Nullable<short> GeoRegionTypeID { get; set; }
        public string MetaDataSearch { get; set; }
        public string ActiveYN { get; set; }
        /// <summary>
        /// The audit fields are non-nullable, so a new instance holds 0 and DateTime.MinValue until
        /// they are assigned.
        /// </summary>
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }

        [ForeignKey("GenderTypeID")]
        public virtual HIFIS_GenderTypes HIFIS_GenderTypes { get; set; }
        [ForeignKey("GeoRegionTypeID")]
        public virtual HIFIS_GeoRegionTypes HIFIS_GeoRegionTypes { get; set; }
        public virtual ICollection<HIFIS_Clients> HIFIS_Clients { get; set; }
        /// <summary>
        /// Both HIFIS_Groups and HIFIS_People_Groups map here. The latter is the link row that
        /// carries role, dates and fee.
        /// </summary>
        public virtual ICollection<HIFIS_Groups> HIFIS_Groups { get; set; }
        public virtual ICollection<HIFIS_DigitalContacts> HIFIS_DigitalContacts { get; set; }
        public virtual ICollection<HIFIS_Houses> HIFIS_Houses { get; set; }
        public virtual ICollection<HIFIS_PeopleCars> HIFIS_PeopleCars { get; set; }
        public virtual ICollection<HIFIS_PeopleIdentification> HIFIS_PeopleIdentification { get; set; }
        public virtual ICollection<HIFIS_People_Groups> HIFIS_People_Groups { get; set; }
        public virtual ICollection<HIFIS_People_Languages> HIFIS_People_Languages { get; set; }
        public virtual ICollection<HIFIS_People_PeopleRoles> HIFIS_People_PeopleRoles { get; set; }
        public virtual ICollection<HIFIS_UserProfiles> HIFIS_UserProfiles { get; set; }
    }
}
