using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Runtime.Serialization;

/// <summary>
/// Declaration of WCF Data Contracts
/// </summary>
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Data Contract class to carry CaseClientFactor related information to and from the WCF Service
    /// extends the BaseDataContract class
    /// </summary>
    [DataContract]
    public class CaseClientFactor : BaseDataContract
    {
        /// <summary>
        /// unique ID of case-client factor
        /// </summary>
        [DataMember, Required]
        public int CaseClientFactorID { get; set; }

        /// <summary>
        /// casein which the client factor 
        /// </summary>
        [DataMember, Required]
        public int CaseID { get; set; }

        /// <summary>
        /// the client factor the case addresses
        /// </summary>
        [DataMember, Required]
        public int ClientFactorID { get; set; }
    }
}
