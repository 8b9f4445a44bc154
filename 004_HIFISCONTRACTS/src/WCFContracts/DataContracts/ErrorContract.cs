/*
 * Carries an error message and the time it was created back to a caller.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ErrorContract
    {
        [DataMember]
        public DateTime DateCreated { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
