/*
 * Describes a reservation for a primary client and the people with them at an organization, with
 * its date, requesting agency, referrer, status and an optional room and bed. Family members
 * appear both as ClientsFamilyIDs and as ClientsFamily objects. Nothing here keeps those two lists
 * or NumberOfPeople in step. The class has no constructor, so both lists start null unless
 * assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Reservation : BaseDataContract
    {
        [Required]
        [DataMember]
        //PK
        public int ReservationID { get; set; }

        // The primary client associated with this reservation
        [Required]
        [DataMember]
        //FK
        public int PrimaryClientID { get; set; }

        [DataMember]
        public string PrimaryClientFirstName { get; set; }

        [DataMember]
        public string PrimaryClientLastName { get; set; }

        [DataMember]
        /// <summary>
        /// A list of foreign keys for all clients associated with this reservation
        /// </summary>
        public List<int> ClientsFamilyIDs { get; set; }

        [DataMember]
        public List<ClientReadOnlyVitals> ClientsFamily { get; set; }

        [DataMember]
        public long ServiceID { get; set; }

        // Number of people in this reservation
        [Required]
        [DataMember]
        public short NumberOfPeople { get; set; }

        /// <summary>
        /// DateOfReservation is a non-nullable DateTime, so an unset value serializes as
        /// DateTime.MinValue rather than being omitted.
        /// </summary>
        [Required]
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime DateOfReservation { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [Required]
        [DataMember]
        public short RequestingAgencyTypeID { get; set; }

        [DataMember]
        public string RequestingAgencyTypeName { get; set; }

        [DataMember]
        public string ReferredByName { get; set; }

        /// <summary>
        /// The referrer type ids are nullable, while RequestingAgencyTypeID and StatusTypeID always
        /// carry a value.
        /// </summary>
        [DataMember]
        public short? ReferrerOrgTypeID { get; set; }

        [DataMember]
        public short? ReferrerCategTypeID { get; set; }

        [DataMember]
        public string ReferrerCategTypeName { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string Description { get; set; }

        [Required]
        [DataMember]
        public short StatusTypeID { get; set; }

        /// <summary>
        /// RoomID and BedID are nullable, so a reservation can exist with no room or bed assigned.
        /// </summary>
        [DataMember]
        public int? RoomID { get; set; }

        [DataMember]
        public int? BedID { get; set; }

    }
}
