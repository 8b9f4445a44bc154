using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Organization Beds Data Class
    /// </summary>
    [DataContract]
    public class OrganizationBeds
    {
        /// <summary>
        /// Bed ID
        /// </summary>
        [DataMember]
        public int BedID { get; set; }
        /// <summary>
        /// Bed Name
        /// </summary>
        [DataMember]
        public string BedName { get; set; }
        /// <summary>
        /// Room ID of the bed
        /// </summary>
        [DataMember]
        public int RoomID { get; set; }
        /// <summary>
        /// Bed status type ID
        /// </summary>
        [DataMember]
        public short BedStatusTypeID { get; set; }
        /// <summary>
        /// ActiveYN
        /// </summary>
        [DataMember]
        public string ActiveYN { get; set; }
        /// <summary>
        /// Active store as local variable
        /// </summary>
        [DataMember]
        public string ActiveYNStatus { get; set; }
        /// <summary>
        /// Overflow YN
        /// </summary>
        [DataMember]
        public string OverflowYN { get; set; }
        /// <summary>
        /// Mobile YN
        /// </summary>
        [DataMember]
        public string MobileYN { get; set; }
        /// <summary>
        /// Reserved YN
        /// </summary>
        [DataMember]
        public string ReservedYN { get; set; }
    }
}
