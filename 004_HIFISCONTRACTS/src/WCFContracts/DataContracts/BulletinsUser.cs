using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Bulletin-users linkage record
    /// </summary>
    [DataContract]
    public class BulletinsUser
    {
        /// <summary>
        /// Relation unique key
        /// </summary>
        [DataMember, Required]
        public int BulletinUserID { get; set; }
        /// <summary>
        ///  Bulletin's unique key
        /// </summary>
        [DataMember, Required]
        public int BulletinID { get; set; }
        /// <summary>
        /// User unique key
        /// </summary>
        [DataMember, Required]
        public int UserID { get; set; }
        /// <summary>
        /// Is user acknowledged bulletin y/n
        /// </summary>
        [DataMember, Required]
        public string AcknowledgedYN { get; set; }
    }

}
