/*
 * Represents an organization with an optional parent of the same class, a required cluster, an
 * optional address, string flags, age thresholds, a cut-off time and comments. The constructor
 * sets seven child collections, from digital contacts to rooms and user links, to empty HashSets.
 * A new organization can therefore take children before it is saved. The mandatory-settings
 * collection needs explicit pairing because those rows reference organizations twice.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Organizations
    {
        public HIFIS_Organizations()
        {
            this.HIFIS_DigitalContacts = new HashSet<HIFIS_DigitalContacts>();
            this.HIFIS_Organization_GenderTypes = new HashSet<HIFIS_Organization_GenderTypes>();
            this.HIFIS_Organization_OrgAttributeTypes = new HashSet<HIFIS_Organization_OrgAttributeTypes>();
            this.HIFIS_Organization_ServicesOffered = new HashSet<HIFIS_Organization_ServicesOffered>();
            this.HIFIS_Organizations_Mandatories = new HashSet<HIFIS_Organizations_Mandatories>();
            this.HIFIS_Rooms = new HashSet<HIFIS_Rooms>();
            this.HIFIS_User_Organization = new HashSet<HIFIS_User_Organization>();
        }

        [Key]
        public int OrganizationID { get; set; }
        /// <summary>
        /// This is a nullable self-reference: null marks an organization with no parent.
        /// HIFIS_Organizations2 is the navigation that resolves it.
        /// </summary>
        public Nullable<int> ParentOrganizationID { get; set; }
        /// <summary>
        /// ClusterID is a required short, so every organization row carries a cluster link.
        /// </summary>
        public short ClusterID { get; set; }
        public Nullable<int> AddressID { get; set; }
        public string Name { get; set; }
        public string ActiveYN { get; set; }
        public string AllowConcurrentStaysYN { get; set; }
        public string PointOfServiceYN { get; set; }
        public string PrivacyYN { get; set; }
        public string CanSeeMaleYN { get; set; }
        public string CanSeeFemaleYN { get; set; }
        public string CanSeeYouthYN { get; set; }
        public string CanSeeChildrenYN { get; set; }
        public string BedViewExpandedYN { get; set; }
        /// <summary>
        /// These are non-nullable shorts, so a new instance holds 0 for each age value until it is
        /// set.
        /// </summary>
        public short ChildhoodAge { get; set; }
        public short YouthAge { get; set; }
        public short SeniorAge { get; set; }
        public short FamilyHeadAgeMin { get; set; }
        public string CustomTablesName { get; set; }
        public Nullable<short> ServiceProviderTypeID { get; set; }
        public Nullable<short> TargetClienteleTypeID { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// CutOffTime is a nullable TimeSpan, so an organization may have no cut-off time stored.
        /// </summary>
        public Nullable<System.TimeSpan> CutOffTime { get; set; }
        public Nullable<int> LastUpdatedBy { get; set; }
        public byte[] HifisRowVersion { get; set; }

        [ForeignKey("ParentOrganizationID")]
        public virtual HIFIS_Organizations HIFIS_Organizations2 { get; set; }
        [ForeignKey("ClusterID")]
        public virtual HIFIS_Cluster HIFIS_Cluster { get; set; }
        [ForeignKey("AddressID")]
        public virtual HIFIS_Addresses HIFIS_Addresses { get; set; }
        public virtual ICollection<HIFIS_DigitalContacts> HIFIS_DigitalContacts { get; set; }
        public virtual ICollection<HIFIS_Organization_GenderTypes> HIFIS_Organization_GenderTypes { get; set; }
        public virtual ICollection<HIFIS_Organization_OrgAttributeTypes> HIFIS_Organization_OrgAttributeTypes { get; set; }
        public virtual ICollection<HIFIS_Organization_ServicesOffered> HIFIS_Organization_ServicesOffered { get; set; }
        /// <summary>
        /// HIFIS_Organizations_Mandatories references this class through both OrganizationID and
        /// ForcedByOrgID. InverseProperty binds this collection to its OrganizationID navigation,
        /// so rows that only name this organization as ForcedByOrgID do not appear here.
        /// </summary>
        [InverseProperty("HIFIS_Organizations")]
        public virtual ICollection<HIFIS_Organizations_Mandatories> HIFIS_Organizations_Mandatories { get; set; }
        public virtual ICollection<HIFIS_Rooms> HIFIS_Rooms { get; set; }
        public virtual ICollection<HIFIS_User_Organization> HIFIS_User_Organization { get; set; }
    }
}
