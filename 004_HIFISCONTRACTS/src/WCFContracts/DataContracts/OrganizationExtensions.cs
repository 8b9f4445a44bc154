/*
 * Carries an organization's extension settings over WCF: an identifier, an optional Int16 Overflow
 * value, and YN string flags for the groups served and the bed types offered.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Organization extensions data class
    /// </summary>
    [DataContract]
    public class OrganizationExtensions
    {
        [DataMember]
        public Int32 OrganizationExtensionID { get; set; }
        /// <summary>
        /// Nullable, so an unset overflow serializes as null rather than 0.
        /// </summary>
        [DataMember]
        public Nullable<Int16> Overflow { get; set; }
        [DataMember]
        public String ServesMaleSYN { get; set; }
        [DataMember]
        public String ServesFemaleSYN { get; set; }
        [DataMember]
        public String ServesOthersYN { get; set; }
        [DataMember]
        public String EmergencyBedsYN { get; set; }
        [DataMember]
        public String TransitionalBedsYN { get; set; }
        [DataMember]
        public String ServesFamiliesYN { get; set; }

    }
}
