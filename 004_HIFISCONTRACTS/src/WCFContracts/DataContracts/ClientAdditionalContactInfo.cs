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
    /// Data Contract class to carry PeopleContactInfo related information to and from the WCF Service
    /// (to carry all contact info between client and their related emergency contacts
    /// extends the BaseDataContract class
    /// </summary>
    [DataContract]
    public class ClientAdditionalContactInfo : BaseDataContract
    {
        /// <summary>
        /// The list is created in the constructor for local use, but a deserialized instance skips
        /// the constructor and may have it null.
        /// </summary>
        [DataMember]
        public List<ClientContactInfoList> ClientAdditionalContactInfoList { get; set; }

        /// <summary>
        /// A single name for the whole set of contact entries.
        /// </summary>
        [DataMember]
        public string PersonFullName { get; set; }

        public ClientAdditionalContactInfo()
        {
            ClientAdditionalContactInfoList = new List<ClientContactInfoList>();
        }
    }
}
