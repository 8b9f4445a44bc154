using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using System.Runtime.Serialization;

/// <summary>
/// Declaration of WCF Data Contracts
/// </summary>
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Data Contract class to carry CaseSession related information to and from the WCF Service
    /// extends the BaseDataContract class
    /// </summary>
    [DataContract]
    public class CaseSession : BaseDataContract
    {
        /// <summary>
        /// unique ID of case session
        /// </summary>
        [DataMember, Required]
        public int SessionID { get; set; }

        /// <summary>
        /// case ID that the session is held in
        /// </summary>
        [DataMember, Required]
        public int CaseID { get; set; }

        /// <summary>
        /// organization that holds this session
        /// </summary>
        [DataMember, Required]
        public int OrganizationID { get; set; }

        /// <summary>
        /// Organization name
        /// </summary>
        [DataMember]
        public string OrganizationName { get; set; }

        /// <summary>
        /// what was done in this session
        /// </summary>
        [DataMember, Required]
        public short SessionActivityID { get; set; }

        /// <summary>
        /// SessionActivity name
        /// </summary>
        [DataMember]
        public string SessionActivityName { get; set; }

        /// <summary>
        /// case worker that held this session
        /// </summary>
        [DataMember, Required]
        public int CaseWorkerID { get; set; }

        /// <summary>
        /// CaseWorker first name
        /// </summary>
        [DataMember]
        public string CaseWorkerFirstName { get; set; }

        /// <summary>
        /// CaseWorker last name
        /// </summary>
        [DataMember]
        public string CaseWorkerLastName { get; set; }

        /// <summary>
        /// date that session was held
        /// </summary>
        [DataMember, DataType(DataType.DateTime)]
        public DateTime SessionDate { get; set; }

        /// <summary>
        /// was the client present in this session
        /// </summary>
        [DataMember, Required]
        public string ClientPresent { get; set; }

        /// <summary>
        /// was the client accompnied by family in this session
        /// </summary>
        [DataMember, Required]
        public string FamilyPresent { get; set; }

        /// <summary>
        /// Session type name
        /// </summary>
        [DataMember]
        public string SessionTypeName { get; set; }

        /// <summary>
        /// detailed description about what was done in this session
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// the number of minutes spent in this session
        /// </summary>
        [DataMember]
        public int? SessionMinutes { get; set; } 

        /// <summary>
        /// Responsibility type id for client (doesto desire assistance)
        /// </summary>
        [DataMember]
        public short? ResponsibilityTypeID { get; set; }

        /// <summary>
        /// Responsibility type name
        /// </summary>
        [DataMember]
        public string ResponsibilityTypeName { get; set; }

        /// <summary>
        /// Referral Type ID (referred out, referred in, referred withindept and etc)
        /// </summary>
        [DataMember]
        public short? ReferralTypeID { get; set; }

        /// <summary>
        /// Referral Type name
        /// </summary>
        [DataMember]
        public string ReferralTypeName { get; set; }

        /// <summary>
        /// Desired outcome requested for this session/visit
        /// </summary>
        [DataMember]
        public short DesiredOutcomeTypeID { get; set; }

        /// <summary>
        /// Desired outcome requested for this session/visit
        /// </summary>
        [DataMember]
        public string DesiredOutcomeTypeName { get; set; }

        /// <summary>
        /// appointments set in this session
        /// </summary>
        [DataMember]
        public List<SessionAppointment> Appointments { get; set; }

        /// <summary>
        /// comments about this session
        /// </summary>
        [DataMember]
        public List<SessionComment> Comments { get; set; }
    }

    /// <summary>
    /// Data Contract class to carry SessionComments related information to and from the WCF Service
    /// extends the Comment DataContract class
    /// </summary>
    [DataContract]
    public class SessionComment : Comment
    {
        /// <summary>
        /// unique ID of the session comment
        /// </summary>
        [DataMember, Required]
        public int SessionCommentID { get; set; }

        /// <summary>
        /// the session the comment is about
        /// </summary>
        [DataMember, Required]
        public int SessionID { get; set; }

        /// <summary>
        /// constructed from the UserID through a lookup
        /// for displaying purposes
        /// </summary>
        [DataMember]
        public string UserName { get; set; }
    }

    /// <summary>
    /// Data Contract class to carry SessionAppointments related information to and from the WCF Service
    /// extends the BaseDataContract class
    /// </summary>
    [DataContract]
    public class SessionAppointment : BaseDataContract
    {
        /// <summary>
        /// unique ID of linkage-type session appointment
        /// </summary>
        [DataMember, Required]
        public int SessionAppointmentID { get; set; }

        /// <summary>
        /// session ID that the appointment is set in
        /// </summary>
        [DataMember, Required]
        public int SessionID { get; set; }

        /// <summary>
        /// case ID that the session is held in
        /// </summary>
        [DataMember, Required]
        public int CaseID { get; set; }

        /// <summary>
        /// appointment inside this session
        /// </summary>
        [DataMember]
        public Appointment Appointment { get; set; }
    }
}
