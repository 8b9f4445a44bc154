using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Runtime.Serialization;

/// <summary>
/// Declaration of WCF Data Contracts
/// </summary>
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Data Contract of a generic Bulletins Filter
    /// </summary>
    [DataContract]
    public class BulletinFilter
    {
        /// <summary>
        /// BulletinFilter does not derive from BaseFilters, so ClientID, OrganizationID and
        /// DaysPast are declared again here with their own meaning.
        /// </summary>
        public BulletinFilter()
        {
            // DataContractSerializer skips constructors, so a received filter that omits
            // GetServiceProviders holds false, not this default.
            GetServiceProviders = true;
        }

        /// <summary>
        /// ClientID key - if requested searching by client bulletins
        /// </summary>
        [DataMember]
        public int? ClientID { get; set; }

        /// <summary>
        /// OrganizationID key - if requested searching own by organization/worker
        /// </summary>
        [DataMember]
        public int? OrganizationID { get; set; }

        /// <summary>
        /// To request bulletins as open only
        /// </summary>
        [DataMember]
        public bool? GetOpenOnly { get; set; }

        /// <summary>
        /// To request bulletins associated service providers
        /// </summary>
        [DataMember]
        public bool GetServiceProviders { get; set; }

        /// <summary>
        /// To request all bulletins
        /// </summary>
        [DataMember]
        public bool? ShowAll { get; set; }

        /// <summary>
        /// Offset in days from today for bulletins "effective" range - if set to null then ignore this effective range of dates
        /// </summary>
        [DataMember]
        public double? DaysPast { get; set; }

        /// <summary>
        /// ID (SortType) for the sort order of the bulletin list 
        /// </summary>

        [DataMember]
        public short? BulletinsListSortTypeID { get; set; }
    }
}
