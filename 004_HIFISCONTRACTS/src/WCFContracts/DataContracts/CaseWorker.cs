/*
 * Carries a case worker's user identifier and first and last name as one serializable data
 * contract.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    
    public class CaseWorker : BaseDataContract
    {
        [DataMember]
        public Guid UserID { get; set; }
        [DataMember]
        public string FirstName { get; set; }
        [DataMember]
        public string LastName { get; set; }
    }
}
