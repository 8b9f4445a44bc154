/*
 * One client row for a coordinated access list. It holds name, age, gender, household type and
 * name, housing type, and the organization of the current stay. It also gives the most recent
 * interaction by module and time, day counts since last activity, for the current episode and over
 * a lifetime, and the triage and full acuity scores.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class CoordinatedAccess
    {
        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public short? CurrentAge { get; set; }

        [DataMember]
        public short GenderTypeID { get; set; }

        /// <summary>
        /// The day counts and scores are nullable, so a client without that data sends null rather
        /// than zero.
        /// </summary>
        [DataMember]
        public int? SinceLastActivityDays { get; set; }

        [DataMember]
        public int HouseholdTypeID { get; set; }

        [DataMember]
        public string HouseholdName { get; set; }

        [DataMember]
        public short? HousingTypeID { get; set; }

        [DataMember]
        public string StayOrganizationName { get; set; }

        [DataMember]
        public int? StayOrganizationID { get; set; }

        [DataMember]
        public short? RecentInteractionModuleTypeID { get; set; }

        [DataMember]
        public DateTime? RecentInteractionDateTime { get; set; }

        [DataMember]
        public int? CurrentEpisodeDays { get; set; }

        [DataMember]
        public int? LifetimeHomelessDays { get; set; }

        [DataMember]
        public int? AcuityTriageScore { get; set; }

        [DataMember]
        public int? AcuityFullAssessmentScore { get; set; }
    }
}
