using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Runtime.Serialization;

/// <summary>
/// Declaration of WCF Data Contracts
/// </summary>
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Data Contract class to carry stay/accommodation periods of time related information to and from the WCF Service
    /// </summary>
    [DataContract]
    public class StayPeriodInfo
    {
        /// <summary>
        /// ID in corresponding table Accommodation
        /// </summary>
        [DataMember, Required]
        public long StayID { get; set; }

        /// <summary>
        /// stay start date
        /// </summary>
        [DataMember, Required, DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }

        /// <summary>
        /// stay end date
        /// </summary>
        [DataMember, DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }

        /// <summary>
        /// byproduct recordlink in DTO
        /// </summary>
        [DataMember]
        public string OrgName { get; set; }
    }
}
