using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class OrganizationBasic : BaseDataContract
    {
        /// <summary>
        /// Deserialization does not run this constructor, so ChildOrganizations is non-null only
        /// for objects created in code.
        /// </summary>
        public OrganizationBasic()
        {
            this.ChildOrganizations = new List<OrganizationBasic>();
        }

        [DataMember]
        //PK
        public int OrganizationID { get; set; }

        [DataMember]
        public string Name { get; set; }


        /// <summary>
        /// Shows if the organization can be selected in the service provider list by any client. 
        /// If Organization type is community program, shelters or a hospital
        /// </summary>
        [DataMember]
        public bool IsServiceProvider { get; set; }
        /// <summary>
        /// Shows if the organization is Active or Not True == Active/ False == Inactive
        /// </summary>
        [DataMember]
        public string Active { get; set; }

        /// <summary>
        /// Nesting the same type forms a tree. References are not preserved, so a cycle cannot be
        /// serialized.
        /// </summary>
        [DataMember]
        public List<OrganizationBasic> ChildOrganizations { get; set; }


    }
}
