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
    /// Data Contract class to carry PeopleLifeEvents related information to and from the WCF Service
    /// extends the BaseDataContract class
    /// </summary>
    [DataContract]
    public class PeopleLifeEvents : BaseDataContract
    {
        /// <summary>
        /// unique ID of the life event that has happened to the client
        /// </summary>
        [DataMember, Required]
        public int PeopleLifeEventID { get; set; }

        /// <summary>
        /// ClientID has no [Required] while PersonID does. It reads 0 when the sender omits it.
        /// </summary>
        [DataMember]
        public int ClientID { get; set; }

        /// <summary>
        /// the person this client life event belongs to
        /// </summary>
        [DataMember, Required]
        public int PersonID { get; set; }

        /// <summary>
        /// what kind of life event this is
        /// </summary>
        [DataMember, Required]
        public short LifeEventTypeID { get; set; }

        /// <summary>
        /// lifeEventType lookup for displaying purposes
        /// </summary>
        [DataMember]
        public string LifeEventName { get; set; }

        /// <summary>
        /// Date of the started of life event
        /// </summary>
        [DataMember, Required, DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }

        /// <summary>
        /// Date of the end of life event
        /// </summary>
        [DataMember, DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }

        /// <summary>
        /// holds the Legal details
        /// </summary>
        [DataMember]
        public ClientLegalEvents Legal { get; set; }

        /// <summary>
        /// holds the probation details
        /// </summary>
        [DataMember]
        public ClientProbationEvents Probation { get; set; }

        /// <summary>
        /// holds the bail details
        /// </summary>
        [DataMember]
        public ClientBailEvents Bail { get; set; }

        /// <summary>
        /// Gang, Legal, Probation and Bail are nested contracts serialized inside the life event,
        /// and any of them may be null, so check before use. A new detail type needs its own
        /// [DataMember] property here to reach the wire.
        /// </summary>
        [DataMember]
        public ClientGangAffiliations Gang { get; set; }
    }
}
