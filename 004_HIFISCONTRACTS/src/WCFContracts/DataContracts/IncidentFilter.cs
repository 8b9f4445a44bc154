using System.Runtime.Serialization;


namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Incident filtering class used to return only wanted results, like clients involved, or a yes incident organization (In the case of a multi tenent Organization)
    /// </summary>
    [DataContract]
    public class IncidentFilter
    {
        /// <summary>
        /// Integer of a client ID, used when we say the results must contain a record of a client, either involved or a witness
        /// </summary>
        [DataMember]
        public int? ClientIDInvolvedOrWitness { get; set; }
        /// <summary>
        /// Integer of a client ID, used when we say the results must contain a record of a client, in this case, the client MUST be involved and cant be a witness
        /// </summary>
        [DataMember]
        public int? ClientIDInvolvedOnly { get; set; }
        /// <summary>
        /// Integer of a client ID, used when we say the results must contain a record of a client, in this case, the client MUST only be a witness, and not an involved party
        /// </summary>
        [DataMember]
        public int? ClientIDWitnessOnly { get; set; }
        /// <summary>
        /// Integer of a person ID, used when we say the results must contain a record of a person, either involved or a witness
        /// </summary>
        [DataMember]
        public int? PersonIDInvolvedOrWitness { get; set; }
        /// <summary>
        /// Integer of a person ID, used when we say the results must contain a record of a person, in this case, the person MUST be involved and cant be a witness
        /// </summary>
        [DataMember]
        public int? PersonIDInvolvedOnly { get; set; }
        /// <summary>
        /// Integer of a person ID, used when we say the results must contain a record of a person, in this case, the person MUST only be a witness, and not an involved party
        /// </summary>
        [DataMember]
        public int? PersonIDWitnessOnly { get; set; }
        /// <summary>
        /// OrganizationID for multi-tennent organizations
        /// </summary>
        [DataMember]
        public int? OrganizationID { get; set; }
        /// <summary>
        /// Days Past today to filter results for only past days.Negit is used to filter results for Future days.
        /// </summary>
        [DataMember]
        public double? DaysPast { get; set; }
        
    }
}
