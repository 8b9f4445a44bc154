/*
 * Describes a room in a shelter. It holds its ID, name, shelter ID and name, an active flag string
 * and bed count, and the optional NumberOfRoomsToAdd and StartIndex values.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class RoomTombstone : BaseDataContract
    {
        [DataMember]
        public int BedCount { get; set; }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public int ShelterID { get; set; }

        [DataMember]
        public string ShelterName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string ActiveYN { get; set; }

        [DataMember]
        public int? NumberOfRoomsToAdd { get; set; }

        [DataMember]
        public int? StartIndex { get; set; }
    }
}
