/*
 * Carries a compact, serializable summary of one service record for WCF transfer: the service, its
 * organization, the client and start date, plus optional referral, headcount and reason values.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class HIFISServiceMini
    {
        [DataMember]
        public long ServiceID { get; set; }
        /// <summary>
        /// Nullable Int16 members can be left unset. Non-nullable members are serialized with their
        /// defaults when unset, such as 0 or DateTime.MinValue.
        /// </summary>
        [DataMember]
        public Int16? FromReferralGeoID { get; set; }
        [DataMember]
        public Int16? ToReferralGeoID { get; set; }
        [DataMember]
        public string OrganizationName { get; set; }
        [DataMember]
        public int OrganizationID { get; set; }
        [DataMember]
        public DateTime DateStart { get; set; }
        [DataMember]
        public Int16? NumberOfPeople { get; set; }
        [DataMember]
        public Int16? ReasonType { get; set; }
        [DataMember]
        public int ClientID { get; set; }
        [DataMember]
        public string ClientFirstName { get; set; }
        [DataMember]
        public string ClientLastName { get; set; }
    }
}
