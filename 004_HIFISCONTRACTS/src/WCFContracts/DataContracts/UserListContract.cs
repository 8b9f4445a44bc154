/*
 * A minimal user entry that pairs a user ID with a full name.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class UserListContract
    {
        [DataMember]
        public int UserID { get; set; }
        [DataMember]
        public string UserFullName { get; set; }
    }
}
