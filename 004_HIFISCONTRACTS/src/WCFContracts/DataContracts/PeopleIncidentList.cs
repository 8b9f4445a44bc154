/*
 * Pairs a person's PeopleID with an IncidentID, plus its own PeopleIncidentID, for WCF transfer.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class PeopleIncidentList : BaseDataContract
    {
        [DataMember]
        public int PeopleIncidentID { get; set; }

        [DataMember]
        public int PeopleID { get; set; }

        [DataMember]
        public int IncidentID { get; set; }
    }
}
