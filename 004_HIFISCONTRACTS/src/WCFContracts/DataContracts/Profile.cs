/*
 * Carries one user profile record: an optional Guid UserId, an int ID, a full name, and the
 * profile properties held as two strings.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Profile
    {
        [DataMember]
        public Guid? UserId { get; set; }
        [DataMember]
        public string PropertyNames { get; set; }
        [DataMember]
        public string PropertyValuesString { get; set; }
        [DataMember]
        public string FullName { get; set; }
        [DataMember]
        public int ID { get; set; }
    }
}
