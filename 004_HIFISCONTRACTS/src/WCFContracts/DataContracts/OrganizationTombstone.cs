/*
 * Describes a service provider organization in full. It holds identity and parent, cluster and a
 * join flag, contact details and address, referrer category, services offered, genders served and
 * attributes. It also holds visibility and privacy flags, age thresholds, a custom table label,
 * the concurrent stay setting, provider and clientele types, comments, a cut-off time, an
 * extension and its rooms, plus IDs of organizations to copy mandatory fields and lookups from.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class OrganizationTombstone : BaseDataContract
    {
        /// <summary>
        /// Only Rooms starts as an empty list here. The other lists stay null until set, and
        /// DataContractSerializer does not run this constructor when it deserializes.
        /// </summary>
        public OrganizationTombstone()
        {
            Rooms = new List<OrganizationRooms>();
        }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int? ParentOrganizationID { get; set; }

        [DataMember]
        public short ClusterID { get; set; }

        [DataMember]
        public string Telephone1 { get; set; }

        [DataMember]
        public string Fax { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Web { get; set; }

        [DataMember]
        public Address AddressDetails { get; set; }

        [DataMember]
        public short? ReferrerCategTypeID { get; set; }

        [DataMember]
        public List<short> ServicesOffered { get; set; }

        [DataMember]
        public bool JoinCluster { get; set; }

        [DataMember]
        public string ClusterName { get; set; }

        /// <summary>
        /// The two Copy members hold optional organization IDs and are null when not set.
        /// </summary>
        [DataMember]
        public int? CopyMandatoriesFromSP { get; set; }

        [DataMember]
        public string Active { get; set; }

        [DataMember]
        public int? CopyLookupsFromSP { get; set; }

        [DataMember]
        public List<short> GendersServed { get; set; }

        [DataMember]
        public List<short> OrgAttributes { get; set; }

        [DataMember]
        public bool CanSeeMale { get; set; }

        [DataMember]
        public bool CanSeeFemale { get; set; }

        [DataMember]
        public bool CanSeeYouth { get; set; }

        [DataMember]
        public bool CanSeeChildren { get; set; }

        [DataMember]
        public bool Privacy { get; set; }

        [DataMember]
        public bool BedDisplayExpanded { get; set; }

        /// <summary>
        /// These age thresholds are short values, while Authentication holds its age settings as
        /// int.
        /// </summary>
        [DataMember]
        public short ChildhoodAge { get; set; }

        [DataMember]
        public short YouthAge { get; set; }

        [DataMember]
        public short SeniorAge { get; set; }

        [DataMember]
        public short FamilyHeadAgeMin { get; set; }

        [DataMember]
        public string CustomTableLabelName { get; set; }

        [DataMember]
        public string ParentOrganizationName { get; set; }

        [DataMember]
        public string AllowConcurrentStays { get; set; }

        [DataMember]
        public short? ServiceProviderTypeID { get; set; }

        [DataMember]
        public string Comments { get; set; }

        /// <summary>
        /// CutOffTime is a nullable TimeSpan with no date part, and it is null when unset.
        /// </summary>
        [DataMember]
        public TimeSpan? CutOffTime { get; set; }

        [DataMember]
        public short? TargetClienteleTypeID { get; set; }

        [DataMember]
        public List<OrganizationRooms> Rooms { get; set; }

        [DataMember]
        public int? Extension { get; set; }
    }
}
