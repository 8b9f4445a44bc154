/*
 * Holds one row of a client's contacts as read back from a stored procedure, mixing the contact
 * person's names, birth date, gender, phone and email with the client's category, group and audit
 * fields. Every property is a DataMember, so DataContractSerializer sends all of them across the
 * WCF boundary, and nothing here computes or checks values. ClientEmergencyContacts collects these
 * rows in its ClientContactList.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    //whilst this is not part of the SQL tables, this is a custom data contract class NOT MEANT for saving but only for selecting values from SP

    
    [DataContract]
    public class ClientContactList : BaseDataContract
    {
        [DataMember]
        public short PeopleEmergencyRelationshipTypeID { get; set; }

        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        public int PersonID { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public string MiddleName { get; set; }

        /// <summary>
        /// Name is carried as its own value and is not built here from FirstName, MiddleName and
        /// LastName.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Aka1 { get; set; }

        [DataMember]
        public DateTime? DOB { get; set; }

        [DataMember]
        public int? GroupTypeId { get; set; }
        [DataMember]
        public string Comments { get; set; }

        [DataMember]
        public string Gender { get; set; }

        [DataMember]
        public string Phone { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string CategoryType { get; set; }

        [DataMember]
        public int GenderID { get; set; }

        [DataMember]
        public int ClientCategoryTypeID { get; set; }
        
        [DataMember]
        public DateTime? DateEntered { get; set; }

        [DataMember]
        public int? LastUpdatedBY { get; set; }
        
        [DataMember]
        public int ClientGroupID { get; set; }


        [DataMember]
        public string TextBody { get; set; }
    }
}
