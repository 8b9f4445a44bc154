using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Runtime.Serialization;

/// <summary>
/// Declaration of WCF Data Contracts
/// </summary>
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Data Contract class to carry Client comments related information to and from the WCF Service
    /// extends the BaseDataContract class
    /// </summary>
    [DataContract]
    public class ClientComment : BaseDataContract
    {
        /// <summary>
        /// Unique ID of the client's comment
        /// </summary>
        [DataMember, Required]
        public int ClientCommentsID { get; set; }

        /// <summary>
        /// Predefined comment type e.g. general, dischargeinfo, other specific values
        /// </summary>
        [DataMember, Required]
        public int ClientCommentTypeID { get; set; } // lookup table for comments types

        /// <summary>
        /// Client ID that the comments belongs to
        /// </summary>
        [DataMember, Required]
        public int ClientID { get; set; }

        /// <summary>
        /// Text body of current comment (read-only)
        /// </summary>
        [DataMember]
        public string CommentBody { get; set; } // the bulk of field

        /// <summary>
        /// text body of comments to be added in raw, historical data kept in DB
        /// </summary>
        [DataMember, StringLength(2000)]
        public string NewComment { get; set; }
    }
}
