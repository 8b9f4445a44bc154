namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System.Runtime.Serialization;
    using HIFIS.CONTRACTS.WCFContracts.HelperClasses;

    /// <summary>
    /// Class contains values that are used as a filter when getting list of Consents for the Consents form. If value has no default then all possibles options will be considered for filter.
    /// </summary>
    [DataContract]
    public class ConsentsFilter
    {
        /// <summary>
        /// ID of client which consent will be displayed.
        /// </summary>
        [DataMember]
        public int? ClientID { get; set; }

        /// <summary>
        /// Consent ID.
        /// </summary>
        [DataMember]
        public int? ConsentID { get; set; }

        /// <summary>
        /// Organization ID.
        /// </summary>
        [DataMember]
        public int? OrganizationID { get; set; }
    }
}
