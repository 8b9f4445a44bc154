/*
 * Flat row describing one client in a list. It carries both IDs and display text for status,
 * gender, veteran state and aboriginal indicator, plus flags for a profile picture, active
 * bulletins and watch concerns. Only members marked DataMember cross the service boundary, so
 * string companions such as ClientID_S, DOB_S, VeteranState and AboriginalIndicator stay local to
 * the process that sets them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientListItem
    {
        [DataMember]
        public int Sequence { get; set; }
        [DataMember]
        public int ClientID { get; set; }
        /// <summary>
        /// Not a DataMember, so DataContractSerializer neither writes nor reads it, and it is null
        /// on any instance received from the service.
        /// </summary>
        public string ClientID_S { get; set; }
        [DataMember]
        public int PersonID { get; set; }
        [DataMember]
        public String FullName { get; set; }
        [DataMember]
        public Int16? VeteranStateID { get; set; }
        public string VeteranState { get; set; }
        [DataMember]
        public Int16? AboriginalIndicatorID { get; set; }
        public string AboriginalIndicator { get; set; }
        [DataMember]
        public String Gender { get; set; }
        [DataMember]
        public String Status { get; set; }
        [DataMember]
        public Int16 StatusID { get; set; }
        [DataMember]
        public Int16 GenderID { get; set; }
        [DataMember]
        public String Aka1 { get; set; }
        [DataMember]
        public String Aka2 { get; set; }
        /// <summary>
        /// Nullable, so a client with no recorded birth date can still be listed; AproximativeAge
        /// is a separate nullable value.
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DOB { get; set; }
        public string DOB_S { get; set; }
        [DataMember]
        public Int16? AproximativeAge { get; set; }
        [DataMember]
        public String FileNumber { get; set; }
        [DataMember]
        public String CountryOfBirth { get; set; }
        [DataMember]
        public bool HasProfilePic { get; set; }
        [DataMember]
        public bool HasActiveBulletin { get; set; }
        [DataMember]
        public bool HasActiveWatchConcern { get; set; }
        [DataMember]
        public Int16 ClientHousingStatusTypeID { get; set; }
        [DataMember]
        public String ClientHousingStatus { get; set; }
        /// <summary>
        /// No constructor creates this list, so it may be null.
        /// </summary>
        [DataMember]
        public List<Int16> ClientRacialIdentitiesTypeID { get; set; }
    }
}
