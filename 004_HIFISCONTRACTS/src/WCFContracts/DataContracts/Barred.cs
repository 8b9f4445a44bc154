/*
 * Describes one barred period for a client as a data contract. It holds the client with their
 * names and aliases, the organization, the reason type, a start date and an optional end date, and
 * comments. It also carries the lists of selected service providers and module types.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Barred : BaseDataContract
    {
        [DataMember]
        public List<int> SelectedSPs { get; set; }

        [DataMember]
        public int ClientBarredPeriodID { get; set; }

        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        public List<short> ModuleTypes { get; set; }

        [DataMember]
        public string Comments { get; set; }

        /// <summary>
        /// DateEnd is nullable while DateStart is not, so an unset start serializes as
        /// DateTime.MinValue but an unset end is sent as null.
        /// </summary>
        [DataMember]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        public DateTime DateStart { get; set; }

        [DataMember]
        public int? OnBehalfOfPersonID { get; set; }

        [DataMember]
        public short ReasonBarredTypeID { get; set; }

        [DataMember]
        public List<string> SelectedProviderNames { get; set; }

        [DataMember]
        public string Aka1 { get; set; }

        [DataMember]
        public string Aka2 { get; set; }

        [DataMember]
        public string ClientFirstName { get; set; }

        [DataMember]
        public string ClientLastName { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrgName { get; set; }

        [DataMember]
        public int OrganizationClientBarredPeriodID { get; set; }
    }
}
