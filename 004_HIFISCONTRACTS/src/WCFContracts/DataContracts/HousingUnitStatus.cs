using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Additional parameter object for status, used for sorting
    /// </summary>
    [DataContract]
    public class HousingUnitStatus : BaseDataContract
    {
        /// <summary>
        /// ID of the status
        /// </summary>
        [DataMember]
        public short HousingStatusTypeID { get; set; }
        /// <summary>
        /// Name of the status
        /// </summary>
        [DataMember]
        public string HousingStatusName { get; set; }
        /// <summary>
        /// Date of the status
        /// </summary>
        [DataMember]
        public DateTime StatusDate { get; set; }
        /// <summary>
        /// Date of the status, as a string (It isnt actually a date)
        /// </summary>
        [DataMember]
        public string StatusDateAsString { get; set; }
        
    }
}
