/*
 * Links a FollowUp header to a client house record by its ID.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class FollowUpHousingHistory
    {
        [DataMember]
        public FollowUp FollowUpHeader { get; set; }

        [DataMember]
        public int ClientHouseID { get; set; }
    }
}
