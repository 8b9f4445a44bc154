using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Runtime.Serialization;

/// <summary>
/// Declaration of WCF Data Contracts
/// </summary>
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Data Contract class to carry probation event related information to and from the WCF Service
    /// extends the BaseDataContract class
    /// </summary>
    [DataContract]
    public class ClientProbationEvents : BaseDataContract
    {
        [DataMember, Required]
        public int ProbationEventID { get; set; }

        [DataMember, Required]
        public int ClientProbationEventID { get; set; }

        [DataMember]
        public string ClientProbationEventName { get; set; }

        /// <summary>
        /// [Required] on an int accepts 0, so an unset officer id still passes validation.
        /// </summary>
        [DataMember, Required]
        public int ProbationOfficerID { get; set; }

        [DataMember]
        public string ProbationOfficerName { get; set; }

        [DataMember, StringLength(2000)]
        public string Comments { get; set; }

        /// <summary>
        /// NewPerson nests a whole PeopleVitals contract in the same message and may be null.
        /// </summary>
        [DataMember]
        public PeopleVitals NewPerson { get; set; }
    }
}
