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
    /// Data Contract class to carry bail event related information to and from the WCF Service
    /// extends the BaseDataContract class
    /// </summary>
    [DataContract]
    public class ClientBailEvents : BaseDataContract
    {
        /// <summary>
        /// Both IDs are Required ints and so always pass validation; 0 is accepted.
        /// </summary>
        [DataMember, Required]
        public int BailEventID { get; set; }

        [DataMember, Required]
        public int ClientLifeEventID { get; set; }

        /// <summary>
        /// Nullable, so a bail event can carry no curfew; the value is a time span, not a date.
        /// </summary>
        [DataMember]
        public TimeSpan? Curfew { get; set; }

        [DataMember]
        public short? RiskTypeID { get; set; }

        /// <summary>
        /// Longer text fails StringLength validation, which these contracts apply at 2000
        /// characters.
        /// </summary>
        [DataMember, StringLength(2000)]
        public string Comments { get; set; }
    }
}
