using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class StayTombstone : BaseDataContract
    {
        public StayTombstone()
        {
            StayDetails = new StayDetails();
            Accommodation = new Accommodation();
        }

        [DataMember]
        public StayDetails StayDetails { get; set; }

        [DataMember]
        public Accommodation Accommodation { get; set; }
    }
}
