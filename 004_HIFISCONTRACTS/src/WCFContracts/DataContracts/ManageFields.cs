/*
 * Describes configurable form fields per organization. Field holds a field's own disabled and
 * mandatory flags, the forced versions of those flags, and a list of ForcedField entries for
 * sub-organizations. MandatoryModuleType pairs a module id with its name.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ForcedField : BaseDataContract
    {
        [DataMember]
        public int MandatoryID { get; set; }

        [DataMember]
        public int OrganizationMandatoryID { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public bool ForcedDisabled { get; set; }

        [DataMember]
        public bool ForcedMandatory { get; set; }

        /// <summary>
        /// Nullable, unlike OrganizationID, so the forcing organization may be absent;
        /// ForcedByOrgName carries its display name.
        /// </summary>
        [DataMember]
        public int? ForcedByOrgID { get; set; }

        [DataMember]
        public string ForcedByOrgName { get; set; }
    }

    [DataContract]
    public class Field : BaseDataContract
    {
        [DataMember]
        public int MandatoryID { get; set; }

        [DataMember]
        public int OrganizationMandatoryID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public bool Disabled { get; set; }

        [DataMember]
        public bool Mandatory { get; set; }

        [DataMember]
        public bool ForcedDisabled { get; set; }

        [DataMember]
        public bool ForcedMandatory { get; set; }

        [DataMember]
        public int? ForcedByOrgID { get; set; }

        [DataMember]
        public string ForcedByOrgName { get; set; }

        /// <summary>
        /// No constructor creates this list, so it is null until filled. Each ForcedField entry
        /// repeats the forced flags for one organization.
        /// </summary>
        [DataMember]
        public List<ForcedField> SubOrganizationFields { get; set; }

        [DataMember]
        public int? SubSectionTypeID { get; set; }
    }

    /// <summary>
    /// A plain contract that does not derive from BaseDataContract and holds only an id and a name.
    /// </summary>
    [DataContract]
    public class MandatoryModuleType
    {
        [DataMember]
        public short ModuleTypeID { get; set; }

        [DataMember]
        public string Name { get; set; }
    }
}
