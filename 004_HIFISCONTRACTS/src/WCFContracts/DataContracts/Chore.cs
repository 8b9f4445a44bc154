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
    /// Data Contract class to carry Chore related information to and from the WCF Service
    /// extends the BaseDataContract class
    /// </summary>
    [DataContract]
    public class Chore : BaseDataContract
    {
        /// <summary>
        /// Organization Id - KEY (for the WorkHistory Report)
        /// </summary>
        [DataMember]
        public int OrganizationID { get; set; }
        /// <summary>
        /// unique ID of service chore
        /// </summary>
        [DataMember, Required]
        public int ChoreID { get; set; }
        /// <summary>
        /// object ID of the client
        /// </summary>
        [DataMember, Required]
        public int ClientID { get; set; }
        /// <summary>
        /// chore type - stay or appointment
        /// </summary>
        [DataMember, Required]
        public short ChoreTypeID { get; set; }
        /// <summary>
        /// chore start date
        /// </summary>
        [DataMember, Required, DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }
        /// <summary>
        /// chore end date
        /// </summary>
        [DataMember, DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }
        /// <summary>
        /// chore time spent so far (in minutes)
        /// </summary>
        [DataMember]
        public int? MinutesToDate { get; set; }
        /// <summary>
        /// string description of the chore
        /// </summary>
        [DataMember, StringLength(250)]
        public string Description { get; set; }
        /// <summary>
        /// if this chore is a stay, these properties are in effect
        /// </summary>
        [DataMember]
        public StayPeriodInfo Stay { get; set; }
    }
}
