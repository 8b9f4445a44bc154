using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Bulletin-organizations linkage record
    /// </summary>
    [DataContract]
    public class BulletinsOrganizations
    {
        /// <summary>
        /// Relation unique key
        /// </summary>
        [DataMember, Required]
        public int BulletinOrganizationID { get; set; }
        /// <summary>
        /// Bulletin's unique key
        /// </summary>
        [DataMember, Required]
        public int BulletinID { get; set; }
        /// <summary>
        /// Organization unique key
        /// </summary>
        [DataMember, Required]
        public int OrganizationID { get; set; }
        /// <summary>
        /// Organization's english name
        /// </summary>
        [DataMember]
        public string NameE { get; set; }
        /// <summary>
        /// Organization's french name
        /// </summary>
        [DataMember]
        public string NameF { get; set; }
        /// <summary>
        /// Organization's name
        /// </summary>
        [DataMember]
        public string OrgName { get; set; }
    }

}
