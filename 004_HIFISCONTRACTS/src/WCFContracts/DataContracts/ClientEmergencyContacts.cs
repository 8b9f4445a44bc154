/*
 * Bundles a client's emergency contacts: the existing contact rows in ClientContactList plus the
 * fields for one contact being linked, including a PeopleVitals record for a new person.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientEmergencyContacts : BaseDataContract
    {
        [DataMember]
        public List<ClientContactList> ClientContactList { get; set; }
        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        public int PersonID { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string Comments { get; set; }

        [DataMember]
        public short ClientEmergencyRelationshipTypeID { get; set; }

        [DataMember]
        public PeopleVitals NewPerson { get; set; }

        /// <summary>
        /// DataContractSerializer does not run this constructor, so a received instance has the
        /// list only if the message carried one.
        /// </summary>
        public ClientEmergencyContacts()
        {
            this.ClientContactList = new List<ClientContactList>();
        }
    }
}
