using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Runtime.Serialization;

/// <summary>
/// Declaration of WCF Data Contracts
/// </summary>
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Data Contract class to carry CaseDocument related information to and from the WCF Service
    /// extends the BaseDataContract class
    /// </summary>
    [DataContract]
    public class CaseDocuments : BaseDataContract
    {
        /// <summary>
        /// case ID that the documents belong to
        /// </summary>
        [DataMember, Required]
        public int CaseID { get; set; }

        /// <summary>
        /// List of documents in case
        /// </summary>
        [DataMember]
        public List<Document> Documents { get; set; }
    }
}
