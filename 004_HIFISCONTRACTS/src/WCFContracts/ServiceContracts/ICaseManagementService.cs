/*
 * Declares the WCF contract for case management, covering cases, their sessions, session
 * appointments, case documents, and comments on both cases and sessions. Lists are addressed by
 * the parent's ID (caseID for sessions and case comments, sessionID for appointments and session
 * comments), and single reads and removals use the record's own ID. Writes answer with
 * WCFValidationResult, and every operation takes an Authentication.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface ICaseManagementService
    {
        [OperationContract]
        Case GetCase(int caseID, Authentication authentication);

        /// <summary>
        /// OrgFilter defaults to false. The default reaches only callers compiled against this
        /// interface, not WCF-generated proxies.
        /// </summary>
        [OperationContract]
        List<Case> GetCases(Authentication authentication, CaseFilter filters, bool OrgFilter = false);

        /// <summary>
        /// Unlike GetCases, the paged read has no OrgFilter parameter and returns a PagedList
        /// shaped by the Pagination argument.
        /// </summary>
        [OperationContract]
        PagedList<Case> GetPagedList(Authentication authentication, CaseFilter filter, Pagination pagination);

        [OperationContract]
        List<Case> GetCasesPastTargetDate(Authentication authentication, CaseFilter filters, bool OrgFilter= false);

        /// <summary>
        /// Returns only a count for the filter. It is the counterpart of GetCasesPastTargetDate,
        /// which returns the cases themselves.
        /// </summary>
        [OperationContract]
        int GetPastTargetDateCount(Authentication authentication, CaseFilter filter);

        [OperationContract]
        List<CaseSession> GetListSessionWithinSevenDays(int clientID, DateTime date, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertCase(Case hifisCase, Authentication authentication);
        /// <summary>
        /// Inserting and updating a case both send the whole Case object and answer with a
        /// WCFValidationResult, not a Case.
        /// </summary>
        [OperationContract]
        WCFValidationResult UpdateCase(Case hifisCase, Authentication authentication);
        [OperationContract]
        List<ListItem> GetListDropdownGeneralSessionActivity(Authentication authentication);
        /// <summary>
        /// The activity list is keyed by an Int16 goal ID, while the general session activity list
        /// takes no key.
        /// </summary>
        [OperationContract]
        List<ListItem> GetListDropdownSessionActivity(Int16 goalID, Authentication authentication);
        /// <summary>
        /// withinDate is optional and nullable, so callers compiled against the interface pass null
        /// when they omit it.
        /// </summary>
        [OperationContract]
        List<ListItem> GetListDropdownFactor(int clientID, Authentication authentication, DateTime? withinDate = null);
        [OperationContract]
        WCFValidationResult InsertSession(CaseSession session, Authentication authentication);
        [OperationContract]
        WCFValidationResult UpdateSession(CaseSession session, Authentication authentication);
        [OperationContract]
        List<CaseSession> GetListSession(int caseID, Authentication authentication);
        [OperationContract]
        CaseSession GetSession(int sessionID, Authentication authentication);
        [OperationContract]
        List<SessionAppointment> GetListSessionAppointment(int SessionID, Authentication authentication);
        [OperationContract]
        SessionAppointment GetSessionAppointment(int sessionAppointmentID, Authentication authentication);
        /// <summary>
        /// Session appointments are inserted and updated as whole SessionAppointment objects but
        /// removed by ID alone, as are sessions, comments and case documents.
        /// </summary>
        [OperationContract]
        WCFValidationResult InsertSessionAppointment(SessionAppointment appointment, Authentication authentication);
        [OperationContract]
        WCFValidationResult UpdateSessionAppointment(SessionAppointment appointment, Authentication authentication);
        [OperationContract]
        WCFValidationResult RemoveSession(int SessionID, Authentication authentication);
        [OperationContract]
        WCFValidationResult RemoveSessionAppointment(int AppointmentID, Authentication authentication);
        /// <summary>
        /// Case documents have only insert and remove here, with no read or update operation.
        /// </summary>
        [OperationContract]
        WCFValidationResult InsertCaseDocument(CaseDocuments wcf, Authentication authentication);
        [OperationContract]
        WCFValidationResult RemoveCaseDocument(int caseDocumentID, Authentication authentication);
        [OperationContract]
        List<CaseComment> GetListCaseComment(int caseID, Authentication authentication);
        [OperationContract]
        CaseComment GetCaseComment(int caseCommentID, Authentication authentication);
        [OperationContract]
        WCFValidationResult InsertCaseComment(CaseComment comment, Authentication authentication);
        [OperationContract]
        WCFValidationResult UpdateCaseComment(CaseComment comment, Authentication authentication);
        [OperationContract]
        WCFValidationResult RemoveCaseComment(int caseCommentID, Authentication authentication);
        [OperationContract]
        List<SessionComment> GetListSessionComment(int sessionID, Authentication authentication);
        [OperationContract]
        SessionComment GetSessionComment(int sessionCommentID, Authentication authentication);
        [OperationContract]
        WCFValidationResult InsertSessionComment(SessionComment comment, Authentication authentication);
        [OperationContract]
        WCFValidationResult UpdateSessionComment(SessionComment comment, Authentication authentication);
        [OperationContract]
        WCFValidationResult RemoveSessionComment(int sessionCommentID, Authentication authentication);
    }
}
