using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Runtime.Serialization;

/// <summary>
/// Declaration of WCF Data Contracts
/// </summary>
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Data Contract class to carry PeopleRisk related information to and from the WCF Service
    /// extends the BaseDataContract class
    /// </summary>
    [DataContract]
    public class ClientRisks : BaseDataContract
    {
        /// <summary>
        /// unique ID of the risk
        /// </summary>
        [DataMember, Required]
        public int RiskOfHomelessnessID { get; set; }

        /// <summary>
        /// the person who is at risk
        /// </summary>
        [DataMember, Required]
        public int ClientID { get; set; }

        /// <summary>
        /// level of being at risk of homelessness
        /// </summary>
        [DataMember, Required]
        public short AtRiskStatusTypeID { get; set; }

        /// <summary>
        /// the name of the at risk status type, for UI purpose
        /// </summary>
        [DataMember]
        public string RiskName { get; set; }

        /// <summary>
        /// the case worker or organization that has adjusted the risk status of this client
        /// </summary>
        [DataMember, Required]
        public int CaseWorkerID { get; set; }

        /// <summary>
        /// the case worker or organization's name (resolved on the server!) for display purposes
        /// </summary>
        [DataMember]
        public string CaseWorkerName { get; set; }

        /// <summary>
        /// date of when the risk has been created or changed
        /// </summary>
        [DataMember, Required, DataType(DataType.DateTime)]
        public DateTime DateOfChange { get; set; }
    }
}
