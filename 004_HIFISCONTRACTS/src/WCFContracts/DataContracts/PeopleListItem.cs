/*
 * Defines two serializable types for listing people. PeoplePagedList pairs a total row count and
 * the last order-by field and direction with a list of PeopleListItem entries. Each entry is a
 * flat summary of one person: name, gender, birth date or approximate age, and role names and IDs.
 */
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Runtime.Serialization;
using HIFIS.CONTRACTS.WCFContracts.MessageContracts;
using HIFIS.ENUMS.CommonClasses;
using System;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Paged list of people
    /// </summary>
    [DataContract]
    public class PeoplePagedList
    {
        /// <summary>
        /// Total rows found
        /// </summary>
        [DataMember]
        public int TotalRowsFound { get; set; }

        /// <summary>
        /// Nullable, so a list built without ordering sends null instead of the enum's default
        /// value.
        /// </summary>
        [DataMember]
        public OrderByPeopleList? LastSelectedOrderBy { get; set; }

        [DataMember]
        public OrderByDirection? LastOrderByDirection { get; set; }

        [DataMember]
        public List<PeopleListItem> SelectedPeople { get; set; }
    }

    /// <summary>
    /// Person entry of a people list
    /// </summary>
    [DataContract]
    public class PeopleListItem
    {
        [DataMember]
        public int Sequence { get; set; }

        [DataMember]
        public int PersonID { get; set; }

        [DataMember]
        public int UserID { get; set; }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public string Gender { get; set; }

        [DataMember]
        public short GenderID { get; set; }

        [DataMember]
        public string Aka1 { get; set; }

        /// <summary>
        /// Both DOB and AproximativeAge may be null, so a person can have neither.
        /// </summary>
        [DataMember]
        public DateTime? DOB { get; set; }

        [DataMember]
        public short? AproximativeAge { get; set; }

        /// <summary>
        /// Roles and RolesID are separate lists, and nothing here keeps them the same length or
        /// order.
        /// </summary>
        [DataMember]
        public List<string> Roles { get; set; }

        [DataMember]
        public List<short> RolesID { get; set; }

        [DataMember]
        public string ActiveYN { get; set; }
    }
}
