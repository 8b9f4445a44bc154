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
    /// Data Contract class to carry CallsVisitsLog related information to and from the WCF Service
    /// extends the BaseDataContract class
    /// </summary>
    [DataContract]
    public class CallsVisitsLog : BaseDataContract
    {
        /// <summary>
        /// unique ID (key) of Client contact/event log
        /// </summary>
        [DataMember, Required]
        public long ClientContactEventTypeID { get; set; }

        /// <summary>
        /// Required on a non-nullable int never fails validation, because the value can never be
        /// null. An unset ClientID arrives as 0 and passes; the same applies to every Required int,
        /// short and DateTime member in this class. Only reference types such as OtherPartyName,
        /// Subject and IncomingYN can actually fail Required. ClientFirstName and ClientLastName
        /// are display copies, so callers must not treat them as the source of the client's
        /// identity.
        /// </summary>
        [DataMember, Required]
        public int ClientID { get; set; }

        /// <summary>
        /// contact/event type (e.g. warning/visit)
        /// </summary>
        [DataMember, Required]
        public short ContactEventTypeID { get; set; }

        /// <summary>
        /// from lookup
        /// </summary>
        [DataMember]
        public string ContactEventTypeName { get; set; }

        /// <summary>
        /// organization ID who reported this
        /// </summary>
        [DataMember, Required]
        public int OrganizationID { get; set; }

        /// <summary>
        /// from lookup
        /// </summary>
        [DataMember]
        public string OrganizationName { get; set; }

        /// <summary>
        ///  time/date that Contact/Event happened (e.g. call ended or event occurred)
        /// </summary>
        [DataMember, Required, DataType(DataType.DateTime)]
        public DateTime EventDateTime { get; set; }

        /// <summary>
        /// name of other party in the contact/event
        /// </summary>
        [DataMember, Required, StringLength(50)]
        public string OtherPartyName { get; set; }

        /// <summary>
        /// more details about the contact/event
        /// </summary>
        [DataMember, StringLength(2000)]
        public string Comments { get; set; }

        /// <summary>
        /// how long the call or event lasted
        /// </summary>
        [DataMember]
        public int? DurationMinutes { get; set; }

        /// <summary>
        /// ex-resident yes/no
        /// </summary>
        [DataMember]
        public string ExResidentYN { get; set; }

        /// <summary>
        /// geographic region
        /// </summary>
        [DataMember]
        public short? GeoRegionTypeID { get; set; }

        /// <summary>
        /// (subject name of incident or reason of visit, etc.)
        /// </summary>
        [DataMember, Required]
        public string Subject { get; set; }

        /// <summary>
        /// nature of Contact (request for info, support,  compliant, etc)
        /// </summary>
        [DataMember, Required]
        public short NatureOfContactTypeID { get; set; }

        /// <summary>
        /// incoming call or outgoing call
        /// </summary>
        [DataMember, Required]
        public string IncomingYN { get; set; }

        /// <summary>
        /// client first name- for display purpose
        /// </summary>
        [DataMember]
        public string ClientFirstName { get; set; }

        /// <summary>
        /// client last name- for display purpose
        /// </summary>
        [DataMember]
        public string ClientLastName { get; set; }
    }
}
