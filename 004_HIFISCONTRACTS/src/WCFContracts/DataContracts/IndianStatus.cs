using System;
using System.Runtime.Serialization;
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Indian Status class
    /// </summary>
    [DataContract]
    public class IndianStatus : BaseDataContract
    {
        #region Properties

        /// <summary>
        /// Gets or sets the indian status identifier.
        /// </summary>
        [DataMember]
        public int IndianStatusID { get; set; }

        /// <summary>
        /// Gets or sets the treaty number.
        /// </summary>
        [DataMember]
        public string TreatyNumber { get; set; }

        /// <summary>
        /// Gets or sets the province identifier.
        /// </summary>
        [DataMember]
        public Int16? ProvinceID { get; set; }

        /// <summary>
        /// Gets or sets the type of the band name.
        /// </summary>
        [DataMember]
        public Int16? BandNameType { get; set; }

        /// <summary>
        /// Gets or sets the type of the home reserve.
        /// </summary>
        [DataMember]
        public Int16? HomeReserveType { get; set; }
        /// <summary>
        /// Clients identifier
        /// </summary>
        [DataMember]
        public int ClientID { get; set; }

        #endregion
    }
}
