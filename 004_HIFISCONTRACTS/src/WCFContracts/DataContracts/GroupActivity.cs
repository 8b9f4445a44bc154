/*
 * Describes group activities and their attendees for transport. GroupActivitiesFilter narrows a
 * lookup. GroupActivity is a Service record that owns a list of GroupActivityClient entries and
 * nullable anonymous counts. The two demographics classes hold non-nullable count breakdowns for
 * anonymous and registered attendees. The constructors run only when code creates an object;
 * DataContractSerializer does not call them while deserializing, so members absent from a payload
 * stay null or zero instead of taking these defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class GroupActivitiesFilter
    {
        /// <summary>
        /// All three criteria are nullable, so a caller can leave any of them unset instead of
        /// sending 0.
        /// </summary>
        [DataMember]
        public int? ClientID { get; set; }

        [DataMember]
        public int? OrganizationID { get; set; }

        /// <summary>
        /// This is a double, so a fractional span such as 0.5 days can be given.
        /// </summary>
        [DataMember]
        public double? DaysPast { get; set; }

    }

    [DataContract]
    public class GroupActivity : Service
    {
        /// <summary>
        /// Starts with an empty attendee list and each breakdown count at 0, so code can add
        /// clients or increment counts without null checks. AnonymousCount and ClientCount are not
        /// set here and start as null.
        /// </summary>
        public GroupActivity()
        {
            this.ActivityClients = new List<GroupActivityClient>();
            this.AnonDemoChildYouthCount = 0;
            this.AnonDemoAdultCount = 0;
            this.AnonDemoSeniorCount = 0;
            this.AnonDemoMaleCount = 0;
            this.AnonDemoFemaleCount = 0;
            this.AnonDemoOtherCount = 0;
            this.AnonDemoAboriginalCount = 0;
            this.AnonDemoNonAboriginalCount = 0;
            this.AnonDemoDisabledCount = 0;
            this.AnonDemoNonDisabledCount = 0;
        }


        [DataMember]
        [Required]
        public int GroupActivityID { get; set; }

        [DataMember]
        [Required]
        public short GroupActivityTypeID { get; set; }

        [DataMember]
        public string GroupActivityTypeName { get; set; }


        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string LocationName { get; set; }

        [DataMember]
        public string ReferredFromName { get; set; }

        [DataMember]
        public string ReferredToName { get; set; }

        /// <summary>
        /// A nested Address contract that nothing here creates, so it is null until assigned.
        /// </summary>
        [DataMember]
        public Address OutReachAddress { get; set; }

        /// <summary>
        /// The constructor creates this list but deserialization does not, so a received object
        /// holds null here if the sender omitted it.
        /// </summary>
        [DataMember]
        public List<GroupActivityClient> ActivityClients { get; set; }

        [DataMember]
        public int? DurationMinutes { get; set; }

        [DataMember]
        public int? PlaceID { get; set; }


        [DataMember]
        public int? OwnerOrgID { get; set; }

        /// <summary>
        /// Unlike the breakdown counts below, this and ClientCount stay null even on a freshly
        /// built object, so readers must handle null.
        /// </summary>
        [DataMember]
        public short? AnonymousCount { get; set; }

        [DataMember]
        public short? ClientCount { get; set; } 

        /// <summary>
        /// Nullable shorts, so a count above 32767 does not fit, and a null is distinct from the 0
        /// the constructor sets.
        /// </summary>
        [DataMember]
        public short? AnonDemoChildYouthCount { get; set; }

        [DataMember]
        public short? AnonDemoAdultCount { get; set; }

        [DataMember]
        public short? AnonDemoSeniorCount { get; set; }

        [DataMember]
        public short? AnonDemoMaleCount { get; set; }

        [DataMember]
        public short? AnonDemoFemaleCount { get; set; }

        [DataMember]
        public short? AnonDemoOtherCount { get; set; }

        [DataMember]
        public short? AnonDemoAboriginalCount { get; set; }

        [DataMember]
        public short? AnonDemoNonAboriginalCount { get; set; }

        [DataMember]
        public short? AnonDemoDisabledCount { get; set; }

        [DataMember]
        public short? AnonDemoNonDisabledCount { get; set; }

    }


    [DataContract]
    public class GroupActivityAnonDemographics
    {
        /// <summary>
        /// Zeroes every count. These are plain shorts, so 0 is also their default, and a
        /// deserialized object holds 0 rather than null for any omitted member.
        /// </summary>
        public GroupActivityAnonDemographics()
        {
            this.AnonymousCount = 0;
            this.AnonDemoChildYouthCount = 0;
            this.AnonDemoAdultCount = 0;
            this.AnonDemoSeniorCount = 0;
            this.AnonDemoMaleCount = 0;
            this.AnonDemoFemaleCount = 0;
            this.AnonDemoOtherCount = 0;
            this.AnonDemoAboriginalCount = 0;
            this.AnonDemoNonAboriginalCount = 0;
            this.AnonDemoUnknownAboriginalCount = 0;
            this.AnonDemoDisabledCount = 0;
            this.AnonDemoNonDisabledCount = 0;
        }

        [DataMember]
        public short AnonymousCount { get; set; }

        [DataMember]
        public short AnonDemoChildYouthCount { get; set; }

        [DataMember]
        public short AnonDemoAdultCount { get; set; }

        [DataMember]
        public short AnonDemoSeniorCount { get; set; }

        [DataMember]
        public short AnonDemoMaleCount { get; set; }

        [DataMember]
        public short AnonDemoFemaleCount { get; set; }

        [DataMember]
        public short AnonDemoOtherCount { get; set; }
        [DataMember]
        public short AnonDemoAboriginalCount { get; set; }

        [DataMember]
        public short AnonDemoNonAboriginalCount { get; set; }

        /// <summary>
        /// GroupActivity has no counterpart to this unknown-aboriginal count.
        /// </summary>
        [DataMember]
        public short AnonDemoUnknownAboriginalCount { get; set; }

        [DataMember]
        public short AnonDemoDisabledCount { get; set; }

        [DataMember]
        public short AnonDemoNonDisabledCount { get; set; }
    }



    /// <summary>
    /// One attendee of a group activity, keyed by GroupActivityID and ClientID, and itself a
    /// Service.
    /// </summary>
    [DataContract]
    public class GroupActivityClient : Service
    {
        [DataMember]
        [Required]
        public int GroupActivityID { get; set; }

        [DataMember]
        [Required]
        public int ClientID { get; set; }

        /// <summary>
        /// [Required] on a bool is always met, because false is a value; a missing value
        /// deserializes as false.
        /// </summary>
        [DataMember]
        [Required]
        public bool AttendedYN { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Gender { get; set; }

        [DataMember]
        public DateTime? DOB { get; set; }

        /// <summary>
        /// Carried alongside DOB, but nothing here derives one from the other, so whoever fills the
        /// object sets both.
        /// </summary>
        [DataMember]
        public short? Age { get; set; }
     
    }


    /// <summary>
    /// Matches GroupActivityAnonDemographics member for member with a ClientDemo prefix, but has no
    /// overall total like AnonymousCount.
    /// </summary>
    [DataContract]
    public class GroupActivityClientDemographics
    {
        public GroupActivityClientDemographics()
        {
            this.ClientDemoChildYouthCount = 0;
            this.ClientDemoAdultCount = 0;
            this.ClientDemoSeniorCount = 0;
            this.ClientDemoMaleCount = 0;
            this.ClientDemoFemaleCount = 0;
            this.ClientDemoOtherCount = 0;
            this.ClientDemoAboriginalCount = 0;
            this.ClientDemoNonAboriginalCount = 0;
            this.ClientDemoUnknownAboriginalCount = 0;
            this.ClientDemoDisabledCount = 0;
            this.ClientDemoNonDisabledCount = 0;
        }

        [DataMember]
        public short ClientDemoChildYouthCount { get; set; }

        [DataMember]
        public short ClientDemoAdultCount { get; set; }

        [DataMember]
        public short ClientDemoSeniorCount { get; set; }

        [DataMember]
        public short ClientDemoMaleCount { get; set; }

        [DataMember]
        public short ClientDemoFemaleCount { get; set; }

        [DataMember]
        public short ClientDemoOtherCount { get; set; }
        [DataMember]
        public short ClientDemoAboriginalCount { get; set; }

        [DataMember]
        public short ClientDemoNonAboriginalCount { get; set; }

        [DataMember]
        public short ClientDemoUnknownAboriginalCount { get; set; }

        [DataMember]
        public short ClientDemoDisabledCount { get; set; }

        [DataMember]
        public short ClientDemoNonDisabledCount { get; set; }

      
    }

}
