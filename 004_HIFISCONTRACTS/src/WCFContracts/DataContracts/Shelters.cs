using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Shelters
    {
        public Shelters()
        {
            ShelterTombstones = new List<ShelterTombstone>();
            RoomTombstones = new List<RoomTombstone>();
            BedTombstones = new List<BedTombstone>();
        }

        [DataMember]
        public List<ShelterTombstone> ShelterTombstones { get; set; }

        [DataMember]
        public List<RoomTombstone> RoomTombstones { get; set; }

        [DataMember]
        public List<BedTombstone> BedTombstones { get; set; }

        [DataMember]
        public int RoomCount { get; set; }

        [DataMember]
        public int BedCount { get; set; }
    }
}
