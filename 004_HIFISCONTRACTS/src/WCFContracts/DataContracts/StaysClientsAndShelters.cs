using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class StaysClientsAndShelters
    {
        public StaysClientsAndShelters()
        {
            StayTombstones = new List<StayTombstone>();
            ShelterTombstones = new List<ShelterTombstone>();
            ClientTombstones = new List<ClientReadOnlyVitals>();
            RoomTombstones = new List<RoomTombstone>();
            BedTombstones = new List<BedTombstone>();
        }

        [DataMember]
        public List<StayTombstone> StayTombstones { get; set; }

        [DataMember]
        public List<ShelterTombstone> ShelterTombstones { get; set; }

        [DataMember]
        public List<ClientReadOnlyVitals> ClientTombstones { get; set; }

        [DataMember]
        public List<RoomTombstone> RoomTombstones { get; set; }

        [DataMember]
        public List<BedTombstone> BedTombstones { get; set; }
    }
}
