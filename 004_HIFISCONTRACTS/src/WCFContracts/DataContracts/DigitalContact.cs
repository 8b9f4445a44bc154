/*
 * Describes one digital contact value with its type id and name, an optional extension, and
 * nullable OrganizationID and PersonID, as a data contract derived from BaseDataContract.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class DigitalContact : BaseDataContract
    {
        [DataMember]
        public int DigitalContactID { get; set; }

        [DataMember]
        public int? OrganizationID { get; set; }

        [DataMember]
        public int? PersonID { get; set; }

        [DataMember]
        public string DigitalContactValue { get; set; }

        //FK, required
        [DataMember]
        public short DigitalContactTypeID { get; set; }

        [DataMember]
        public string DigitalContactTypeName { get; set; }

        /// <summary>
        /// The extension is a nullable int, so it holds digits only and drops leading zeros.
        /// </summary>
        [DataMember]
        public int? DigitalContactExt { get; set; }
    }
}
