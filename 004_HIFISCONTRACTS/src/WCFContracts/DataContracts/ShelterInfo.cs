/*
 * Describes a shelter organization: name, building and postal address, phone with an optional
 * numeric extension, email and website, four flags for which groups it can see, and an optional
 * cut-off time of day.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// ShelterInfo
    /// </summary>
    [DataContract]
    public class ShelterInfo: BaseDataContract
    {
        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public string BuildingName { get; set; }

        [DataMember]
        public string Unit { get; set; }

        [DataMember]
        public string AddressLn1 { get; set; }

        [DataMember]
        public string AddressLn2 { get; set; }

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string Province { get; set; }

        [DataMember]
        public string PostalCode { get; set; }

        [DataMember]
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Extension is a nullable int, so leading zeros in an extension cannot be kept, and null
        /// means no extension is recorded.
        /// </summary>
        [DataMember]
        public int? Extension { get; set; }

        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// The four CanSee flags are independent booleans. A shelter may set any combination of
        /// them, including none.
        /// </summary>
        [DataMember]
        public bool CanSeeMales { get; set; }

        [DataMember]
        public bool CanSeeFemales { get; set; }

        [DataMember]
        public bool CanSeeYouth { get; set; }

        [DataMember]
        public bool CanSeeChildren { get; set; }

        /// <summary>
        /// The cut-off is a time of day held as a nullable TimeSpan, and null means none is
        /// recorded.
        /// </summary>
        [DataMember]
        public TimeSpan? CutOffTime { get; set; }

        [DataMember]
        public string WebSite { get; set; }



    }

}
