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
    /// Data Contract class to carry Case related information to and from the WCF Service
    /// extends the Service class
    /// </summary>
    [DataContract]
    public class Case : Service
    {
        /// <summary>
        /// default ctor
        /// </summary>
        public Case()
        {
            // DataContractSerializer does not run constructors when it deserializes. On a received
            // Case, these lists are null if the sender omitted them, and ServiceTypeID holds
            // whatever the message carried, not 38.
            ClientFactors = new List<short>();
            ServiceTypeID = 38; //default to case
            // Every list starts empty, so code that builds a Case locally can call Add without
            // null checks.
            Sessions = new List<CaseSession>();
            CaseDocuments = new List<Document>();
            CaseDocumentsDisplay = new List<DocumentsDisplay>();
            CaseComments = new List<CaseComment>();    
        }

        /// <summary>
        /// unique ID of case
        /// </summary>
        [DataMember]
        public int CaseID { get; set; }

        /// <summary>
        /// open/closed
        /// </summary>
        [DataMember, Required]
        public short CaseStateTypeID { get; set; }

        /// <summary>
        /// Client's target date
        /// </summary>
        [DataMember, DataType(DataType.DateTime)]
        public DateTime? TargetDate { get; set; }

        /// <summary>
        /// OK Discharge, Better Housing, etc
        /// </summary>
        [DataMember, Required]
        public short DesiredOutcomeTypeID { get; set; }

        /// <summary>
        /// lookup name of the desired outcome
        /// </summary>
        [DataMember]
        public string DesiredOutcomeTypeName { get; set; }

        /// <summary>
        /// total time spent in sessions
        /// </summary>
        [DataMember]
        public int TotalExpendedTime { get; set; }

        /// <summary>
        /// the case worker
        /// </summary>
        [DataMember]
        public int CaseWorkerID { get; set; }

        /// <summary>
        /// Display copy of the case worker's name, carried alongside CaseWorkerID; the ID is the
        /// key.
        /// </summary>
        [DataMember]
        public string CaseWorkerFirstName { get; set; }

        [DataMember]
        public string CaseWorkerLastName { get; set; }

        /// <summary>
        /// the client factors that need addressing in this case
        /// </summary>
        [DataMember]
        public List<short> ClientFactors { get; set; }

        /// <summary>
        /// the sessions held in this case
        /// </summary>
        [DataMember]
        public List<CaseSession> Sessions { get; set; }

        /// <summary>
        /// list of document in this case
        /// </summary>
        [DataMember]
        public List<Document> CaseDocuments { get; set; }

        /// <summary>
        /// List of documents in detail
        /// </summary>
        [DataMember]
        public List<DocumentsDisplay> CaseDocumentsDisplay { get; set; }

        /// <summary>
        /// list of comments in this case
        /// </summary>
        [DataMember]
        public List<CaseComment> CaseComments { get; set; }
    }
}
