using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Runtime.Serialization;

/// <summary>
/// Declaration of WCF Data Contracts
/// </summary>
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Data Contract class to carry CaseComments related information to and from the WCF Service
    /// extends the Comment DataContract class
    /// </summary>
    [DataContract]
    public class CaseComment : Comment
    {
        /// <summary>
        /// unique ID of the case comment
        /// </summary>
        [DataMember, Required]
        public int CaseCommentID { get; set; }

        /// <summary>
        /// the case the comment is about
        /// </summary>
        [DataMember, Required]
        public int CaseID { get; set; }

        /// <summary>
        /// constructed from the UserID through a lookup
        /// for displaying purposes
        /// </summary>
        [DataMember]
        public string UserName { get; set; }
    }
}
