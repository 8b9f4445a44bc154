using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Runtime.Serialization;

/// <summary>
/// Declaration of WCF Data Contracts
/// </summary>
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Contract of chore Filter
    /// </summary>
    [DataContract]
    public class ChoresFilter
    {
        /// <summary>
        /// Nullable, so a filter can leave the client unset; neither member is Required.
        /// </summary>
        [DataMember]
        public int? ClientID { get; set; }

        [DataMember]
        public int? OrganizationID { get; set; }
    }
}
