using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Data contract for the Landlord
    /// </summary>
    [DataContract]
    public class Landlord : BaseDataContract
    {
        /// <summary>
        /// Person ID of the Landlord
        /// </summary>
        [DataMember]
        public int PersonID { get; set; }
        /// <summary>
        /// First Name of the Landlord
        /// </summary>
        [DataMember]
        public string FirstName { get; set; }
        /// <summary>
        /// Last Name of the Landlord
        /// </summary>
        [DataMember]
        public string LastName { get; set; }
        /// <summary>
        /// Gender of the Landlord
        /// </summary>
        [DataMember]
        public short GenderTypeID { get; set; }
        /// <summary>
        /// Number of Units the Landlord owns
        /// </summary>
        [DataMember]
        public int HousingUnitCount { get; set; }
        /// <summary>
        /// Digital Contact info (Phone, Fax, Email, Address)
        /// </summary>
        [DataMember]
        public List<DigitalContact> ContactInfo { get; set; }

    }
}
