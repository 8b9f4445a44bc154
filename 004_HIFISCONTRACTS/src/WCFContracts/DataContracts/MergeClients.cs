/*
 * Names the two clients of a merge as a To and From pair, each with a client ID, a person ID and a
 * display name; validation marks only the two client IDs as required.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class MergeClients : BaseDataContract
    {
        [Required]
        [DataMember]
        public int ToClientID { get; set; }

        [Required]
        [DataMember]
        public int FromClientID { get; set; }

        [DataMember]
        public int ToPersonID { get; set; }

        [DataMember]
        public int FromPersonID { get; set; }

        [DataMember]
        public string ToClientName { get; set; }

        [DataMember]
        public string FromClientName { get; set; }
    }
}
