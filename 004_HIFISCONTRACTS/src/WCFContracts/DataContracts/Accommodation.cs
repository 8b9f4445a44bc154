/*
 * Carries one accommodation stay across the service boundary: the stay, service and provider IDs,
 * the room and an optional bed, and the client both by ID and as a read-only vitals object.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Accommodation : BaseDataContract
    {
        [DataMember]
        public long StayID { get; set; }

        [DataMember]
        public int RoomID { get; set; }

        [DataMember]
        public ClientReadOnlyVitals Client { get; set; }

        [DataMember]
        public int? BedID { get; set; }

        [DataMember]
        public int ServiceProviderID { get; set; }

        [DataMember]
        public long ServiceID { get; set; }

        [DataMember]
        public int ClientID { get; set; }
    }
}
