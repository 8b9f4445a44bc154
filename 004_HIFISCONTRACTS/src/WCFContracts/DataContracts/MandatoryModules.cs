/*
 * Models per-organization mandatory field settings as a tree for WCF. MandatoryModules holds two
 * lists of Sections plus organization info, each Sections holds Mandatories, and each Mandatories
 * entry can hold child entries of its own type through ChildOrganizations. Only Mandatories sets
 * up its list in a constructor; the lists in MandatoryModules and Sections stay null until
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class MandatoryModules : BaseDataContract
    {
        #region Properties

        [DataMember]
        public int OrgID { get; set; }

        [DataMember]
        public List<Sections> ClientInformationSections { get; set; }

        [DataMember]
        public List<Sections> ClientManagementSections { get; set; }

        [DataMember]
        public List<OrganizationBasic> OrgInfo { get; set; }

        #endregion
    }

    [DataContract]
    public class Sections : BaseDataContract
    {
        [DataMember]
        public Int16 SectionTypeID { get; set; }

        [DataMember]
        public string SectionName { get; set; }

        [DataMember]
        public List<Mandatories> Mandatories { get; set; }
    }

    [DataContract]
    public class Mandatories : BaseDataContract
    {
        [DataMember]
        public int OrganizationMandatoriesID { get; set; }

        [DataMember]
        [Required]
        public int MandatoriesID { get; set; }

        [DataMember]
        public Int16 ModuleTypeID { get; set; }

        [DataMember]
        public string ModuleName { get; set; }

        /// <summary>
        /// Repeats the section id and name of the enclosing Sections entry so an entry can be read
        /// on its own; nothing here keeps the two in step.
        /// </summary>
        [DataMember]
        public Int16 SectionTypeID { get; set; }

        [DataMember]
        public string SectionName { get; set; }

        [DataMember]
        public Int16? SubSectionTypeID { get; set; }

        [DataMember]
        public string SubSectionName { get; set; }

        [DataMember]
        public string ViewModel { get; set; }

        [DataMember]
        public string FieldName { get; set; }

        [DataMember]
        public string Field { get; set; }

        /// <summary>
        /// Required never fails on a bool, so false passes validation the same as an omitted value.
        /// </summary>
        [DataMember]
        [Required]
        public bool MandatoryYN { get; set; }

        [DataMember]
        public bool DisabledYN { get; set; }

        [DataMember]
        public bool ForcedMandatoryYN { get; set; }

        [DataMember]
        public bool ForcedDisabledYN { get; set; }

        [DataMember]
        public bool IsForcedMandatoryYN { get; set; }

        [DataMember]
        public bool IsForcedDisabledYN { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public string ForcedByOrgName { get; set; }

        [DataMember]
        public int ForcedByOrgID { get; set; }

        [DataMember]
        public List<Mandatories> ChildOrganizations { get; set; }

        public Mandatories()
        {
            // DataContractSerializer does not run this constructor when deserializing, so a
            // received entry whose payload lacks ChildOrganizations has null there, while a newly
            // built one has an empty list.
            ChildOrganizations = new List<Mandatories>();
        }
    }
}
