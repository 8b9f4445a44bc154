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
    /// Data Contract class to carry PeopleLegalEvents related information to and from the WCF Service
    /// extends the BaseDataContract class
    /// </summary>
    [DataContract]
    public class ClientLegalEvents : BaseDataContract
    {
        /// <summary>
        /// [Required] and [StringLength] are DataAnnotations checks run by a validator, not by the
        /// serializer, so an over-long Charge or Comments still deserializes. On a non-nullable int
        /// such as LegalEventID, [Required] is met even by 0. PardonedYN and ConvictedYN are bool,
        /// although other contracts use the YN suffix for string flags.
        /// </summary>
        [DataMember, Required]
        public int LegalEventID { get; set; }

        /// <summary>
        /// Unique ID of legal events
        /// </summary>
        [DataMember, Required]
        public int ClientLegalEventID { get; set; }

        /// <summary>
        /// detailed Description of the legal event
        /// </summary>
        [DataMember]
        public string ClientLegalEventName { get; set; }

        /// <summary>
        /// Criminal charge - maybe held within HIFIS DB
        /// </summary>
        [DataMember, StringLength(1000)]
        public string Charge { get; set; }

        /// <summary>
        /// Charge # (or police report #)
        /// </summary>
        [DataMember, StringLength(50)]
        public string ChargeNumber { get; set; }

        /// <summary>
        /// Crime classification (Domestic assault, sex assault, theft, etc)
        /// </summary>
        [DataMember, StringLength(50)]
        public string ChargeType { get; set; }

        /// <summary>
        /// Date of offence
        /// </summary>
        [DataMember, DataType(DataType.DateTime)]
        public DateTime? DateOffence { get; set; }

        /// <summary>
        /// Date of criminal charge
        /// </summary>
        [DataMember, DataType(DataType.DateTime)]
        public DateTime? DateCharge { get; set; }

        /// <summary>
        /// Has client been pardoned - yes/no
        /// </summary>
        [DataMember]
        public bool PardonedYN { get; set; }

        /// <summary>
        /// Criminal charges convicted?  Yes/No
        /// </summary>
        [DataMember]
        public bool ConvictedYN { get; set; }

        /// <summary>
        /// Client's comments text
        /// </summary>
        [DataMember, StringLength(2000)]
        public string Comments { get; set; }
    }
}
