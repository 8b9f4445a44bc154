using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Bulletin-clients linkage record
    /// </summary>
    [DataContract]
    public class BulletinsClient
    {
        /// <summary>
        /// Relation unique key
        /// </summary>
        [DataMember, Required]
        public int BulletinClientID { get; set; }
        /// <summary>
        /// Client unique key
        /// </summary>
        [DataMember, Required]
        public int ClientID { get; set; }
        /// <summary>
        /// Client's first name
        /// </summary>
        [DataMember]
        public string FirstName { get; set; }
        /// <summary>
        /// Client's last name
        /// </summary>
        [DataMember]
        public string LastName { get; set; }
        /// <summary>
        /// Bulletin's unique key
        /// </summary>
        [DataMember, Required]
        public int BulletinID { get; set; }
    }

}
