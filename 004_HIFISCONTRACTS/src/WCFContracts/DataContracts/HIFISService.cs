using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// One service transaction for a client. The value-type members marked [Required] can never be
    /// null, so that attribute accepts 0 for them.
    /// </summary>
    [DataContract]
    public class HIFISService : BaseDataContract
    {
        #region Properties

        /// <summary>
        /// Unique ID representing this transaction
        /// </summary>
        [DataMember]
        [Required]
        public long ServiceID { get; set; }
        [DataMember]
        public ClientReadOnlyVitals Client { get; set; }

        /// <summary>
        /// ID associated with an entry in the codeServiceType table that contains a code value representing the type of service (Assessment, Placement, etc)
        /// </summary>
        [DataMember]
        [Required]
        public short ServiceTypeID { get; set; }
        /// <summary>
        /// Text paired with ServiceTypeID. It has no validation attributes, so it may be null while
        /// the ID is set.
        /// </summary>
        [DataMember]
        public string ServiceTypeName { get; set; }

        /// <summary>
        /// Geography ID representing the province code of the client's referral source
        /// </summary>
        [DataMember]
        public Int16? FromReferrerGeoID { get; set; }

        /// <summary>
        /// Geography ID representing the province code of the destination referral
        /// </summary>
        [DataMember]
        public Int16? ToReferrerGeoID { get; set; }

        /// <summary>
        /// Datetime representing when the transaction occurred
        /// </summary>
        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }

        /// <summary>
        /// Date representing when the transaction expires
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }

        /// <summary>
        /// ID associated with an entry in the codeServiceReasonType table that represents the reason for the service (Including shelter, incident, lockout, etc.)
        /// </summary>
        [DataMember]
        [Required]
        public short? ReasonForServiceTypeID { get; set; }

        /// <summary>
        /// ReasonForServiceTypeID above is nullable, so [Required] does fail there on null, unlike
        /// the short and int IDs. This name is optional.
        /// </summary>
        [DataMember]
        public String ReasonForServiceTypeName { get; set; }
        /// <summary>
        /// A text representation of who is referring the client to the organization involved with this transaction. 
        /// </summary>
        [DataMember]
        public string ReferredByName { get; set; }

        /// <summary>
        /// Detailed reference to a referral source that is contained in the service provider organization's address book
        /// </summary>
        [DataMember]
        public Int32? FromReferrerPlaceID { get; set; }

        /// <summary>
        /// Name paired with FromReferrerPlaceID. Neither is required.
        /// </summary>
        [DataMember]
        public string FromReferrerPlaceName { get; set; }

        /// <summary>
        /// Detailed reference to an entity that is contained in the organization's address book which represents the next point the client:
        ///  - Referral: It was determined the client needs to be referred to that entity for service
        ///  - Discharge: The client was discharged to that entity
        /// </summary>
        [DataMember]
        public Int32? ToReferrerPlaceID { get; set; }

        /// <summary>
        /// Name paired with ToReferrerPlaceID. Neither is required.
        /// </summary>
        [DataMember]
        public string ToReferrerPlaceName { get; set; }

        /// <summary>
        /// Detailed reference to a class of service provider that referred the client to the service provider organization. 
        /// </summary>
        [DataMember]
        public Int16? FromReferrerCategID { get; set; }

        [DataMember]
        public String FromReferrorCategName { get; set; }
        /// <summary>
        /// Datetime representing the next scheduled appointment for the client
        /// </summary>
        [DataMember]
        public DateTime? NextAppointment { get; set; }

        /// <summary>
        /// A numeric representation of the number of people involved in the service occurrence
        /// </summary>
        [DataMember]
        public Int16? NumberOfPeople { get; set; }
        /// <summary>
        /// Comments related to the client's current housing status or other information related to the client's situation
        /// </summary>
        [DataMember]
        [StringLength(2000)]
        public string Comments { get; set; }

        [DataMember]
        [Required]
        public int OrganizationID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public int? ProgramServiceProviderID { get; set; }

        [DataMember]
        public int? SessionID { get; set; }

        /// <summary>
        /// May be empty. Callers should not count on ordering or uniqueness, since nothing here
        /// enforces either.
        /// </summary>
        [DataMember]
        public List<int> ProgramIDs { get; set; }

        #endregion
        /// <summary>
        /// Only instances built in code get the empty list. DataContractSerializer does not run
        /// constructors, so a received message without ProgramIDs leaves it null.
        /// </summary>
        public HIFISService()
        {
            ProgramIDs = new List<int>();
        }
    }
}
