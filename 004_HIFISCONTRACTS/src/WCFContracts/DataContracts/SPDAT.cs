/*
 * Defines two filter contracts with the same nullable criteria, SPDATFilter and TurnawayFilters.
 * It also defines PitVolunteerUserProfile, which wraps a UserProfile with a phone number and a
 * create-user flag.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class SPDATFilter
    {
        [DataMember]
        public int? ClientID { get; set; }

        [DataMember]
        public int? OrganizationID { get; set; }

        [DataMember]
        public double? DaysPast { get; set; }

    }

    [DataContract]
    public class TurnawayFilters
    {
        [DataMember]
        public int? ClientID { get; set; }

        [DataMember]
        public int? OrganizationID { get; set; }

        [DataMember]
        public double? DaysPast { get; set; }

    }

    /// <summary>
    /// Marked with both [Serializable] and [DataContract]. DataContractSerializer follows the
    /// [DataMember] markings, while [Serializable] serves other serializers.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PitVolunteerUserProfile
    {
        [DataMember]
        public UserProfile Profile { get; set; }
        [DataMember]
        public string PhoneNumber { get; set; }
        [DataMember]
        public bool CreateUser { get; set; }
    }
}
