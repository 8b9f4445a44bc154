using System;
using System.Runtime.Serialization;


namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Class represents the badtype table
    /// </summary>
    [DataContract]
    public class BandType : BaseDataContract
    {
        /// <summary>
        /// Gets or sets the band type identifier.
        /// </summary>
        [DataMember]
        public Int16 BandTypeID { get; set; }
        /// <summary>
        /// Gets or sets the band type name.
        /// </summary>
        [DataMember]
        public string BandTypeName { get; set; }
        /// <summary>
        /// Gets or sets the legacy identifier.
        /// </summary>
        [DataMember]
        public Int16? LegacyID { get; set; }
        /// <summary>
        /// Gets or sets the name e.
        /// </summary>
        [DataMember]
        public string NameE { get; set; }
        /// <summary>
        /// Gets or sets the name f.
        /// </summary>
        [DataMember]
        public string NameF { get; set; }
        /// <summary>
        /// Gets or sets the active yn.
        /// </summary>
        [DataMember]
        public string ActiveYN { get; set; }
        /// <summary>
        /// Gets or sets the province identifier.
        /// </summary>
        [DataMember]
        public int ProvinceID { get; set; }
    }
}
