using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System.Runtime.Serialization;
    using HIFIS.CONTRACTS.WCFContracts.HelperClasses;
    using System.ComponentModel.DataAnnotations;
    using HIFIS.CONTRACTS;

    /// <summary>
    /// Used to transmit basic information about a client.
    /// </summary>
    [DataContract]
    public class ClientMeta : BaseDataContract
    {

        /// <summary>
        /// The full name of the client.
        /// </summary>
        [DataMember]
        public string FullName { get; set; }

        /// <summary>
        /// The ID of the client.
        /// </summary>
        [DataMember]
        public int ClientID { get; set; }
    }
}
