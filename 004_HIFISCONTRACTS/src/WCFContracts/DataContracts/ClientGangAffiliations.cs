using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Runtime.Serialization;

/// <summary>
/// Declaration of WCF Data Contracts
/// </summary>
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Data Contract class to carry gang affiliation related information to and from the WCF Service
    /// extends the BaseDataContract class
    /// </summary>
    [DataContract]
    public class ClientGangAffiliations : BaseDataContract
    {
        [DataMember, Required]
        public int GangAffiliationID { get; set; }

        [DataMember, Required]
        public int ClientLifeEventID { get; set; }

        [DataMember]
        public string GangName { get; set; }

        /// <summary>
        /// Despite the YN suffix this is a bool, and Required on a bool never fails; false is
        /// indistinguishable from unset.
        /// </summary>
        [DataMember, Required]
        public bool DirectInvolvementYN { get; set; }

        /// <summary>
        /// Capped at 2000 characters by validation, matching the other comment fields.
        /// </summary>
        [DataMember, StringLength(2000)]
        public string Comments { get; set; }
    }
}
