/*
 * Carries one appointment: its type, client and organization, a required start and an optional
 * end, a description and comments, whether it was followed through, and an optional person and
 * place, each held by ID and by name.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Appointment : BaseDataContract
    {
        [DataMember]
        public int AppointmentID { get; set; }

        [DataMember]
        public short AppointmentTypeID { get; set; }

        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public DateTime StartDateTime { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public bool FollowedThroughYN { get; set; }

        [DataMember]
        public int? PersonID { get; set; }

        [DataMember]
        public int? PlaceID { get; set; }

        [DataMember]
        public string PlaceName { get; set; }

        [DataMember]
        public string PersonFirstName { get; set; }

        [DataMember]
        public string PersonLastName { get; set; }

        /// <summary>
        /// Nullable while StartDateTime is not, so an appointment can have no end. Nothing here
        /// checks that the end comes after the start.
        /// </summary>
        [DataMember]
        public DateTime? EndDateTime { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }
    }
}
