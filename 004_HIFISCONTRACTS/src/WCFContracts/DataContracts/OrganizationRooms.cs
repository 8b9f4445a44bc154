using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Organization rooms data class
    /// </summary>
    [DataContract]
    public class OrganizationRooms
    {
        /// <summary>
        /// The constructor fills Beds with an empty list. Deserialization bypasses it, so a
        /// received room without a Beds element has null instead of an empty collection.
        /// </summary>
        public OrganizationRooms()
        {
            Beds = new List<OrganizationBeds>();
        }

        /// <summary>
        /// Room ID
        /// </summary>
        [DataMember]
        public int RoomID { get; set; }
        /// <summary>
        /// Room Name
        /// </summary>
        [DataMember]
        public string RoomName { get; set; }
        /// <summary>
        /// Organization ID in which the program is located
        /// </summary>
        [DataMember]
        public int OrganizationID { get; set; }
        /// <summary>
        /// Organization Name
        /// </summary>
        [DataMember]
        public string OrganizationName { get; set; }
        /// <summary>
        /// ActiveYN
        /// </summary>
        [DataMember]
        public string ActiveYN { get; set; }
        /// <summary>
        /// Reserved YN
        /// </summary>
        [DataMember]
        public string ReservedYN { get; set; }
        /// <summary>
        /// Beds collection
        /// </summary>
        [DataMember]
        public List<OrganizationBeds> Beds { get; set; }
    }
}
