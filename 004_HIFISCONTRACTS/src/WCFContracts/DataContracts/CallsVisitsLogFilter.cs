using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Runtime.Serialization;

/// <summary>
/// Declaration of WCF Data Contracts
/// </summary>
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Contract of CallsVisitsLog Filter
    /// </summary>
    [DataContract]
    public class CallsVisitsLogFilter
    {
        /// <summary>
        /// ClientID key
        /// </summary>
        [DataMember]
        public int? ClientID { get; set; }

        /// <summary>
        /// OrganizationID key
        /// </summary>
        [DataMember]
        public int? OrganizationID { get; set; }

        /// <summary>
        /// Offset in days from today for the log "effective" range - if set to null then ignore this effective range of dates
        /// </summary>
        [DataMember]
        public double? DaysPast { get; set; }
    }
}
