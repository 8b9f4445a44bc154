using System;
using System.Runtime.Serialization;
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// HomeReserveType
    /// </summary>
    [DataContract]
    public class HomeReserveType : BaseDataContract
    {
        /// <summary>
        /// Gets or sets the home reserve type identifier.
        /// </summary>
        [DataMember]
        public Int16 HomeReserveTypeID { get; set; }
        /// <summary>
        /// Gets or sets the name of the home reserve.
        /// </summary>
        [DataMember]
        public string HomeReserveName { get; set; }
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
        public Int16 ProvinceID { get; set; }
    }
}
