/*
 * Gives one service entry point for cases and the records under them: case comments, documents,
 * sessions, session comments, session appointments and dropdown lists. Every method hands its
 * arguments straight to CaseManagementBusinessRules and returns its result unchanged, and writes
 * come back as WCFValidationResult. Because br is an expression-bodied property, each call builds
 * a fresh rules object over UnitOfWork, so nothing is held on the rules side between calls. The
 * class is internal, so only code in the same assembly can name it directly.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System;
using System.Collections.Generic;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Web;

namespace HIFIS.DOMAIN.BusinessServices {
    internal class CaseManagementService : BaseService, ICaseManagementService {
        /// <summary>
        /// This property is public but rebuilt on each read, so two reads of br within one method
        /// would give two separate rules objects.
        /// </summary>
        public CaseManagementBusinessRules br => new CaseManagementBusinessRules(UnitOfWork);

        #region Cases

        public Case GetCase(int caseID, Authentication authentication) {
            return br.GetCase(caseID, authentication);
        }

        /// <summary>
        /// OrgFilter defaults to false and is passed through as given, and the rules layer decides
        /// what it restricts.
        /// </summary>
        public List<Case> GetCases(Authentication authentication, CaseFilter filters, bool OrgFilter = false) {
            return br.GetCases(authentication, filters, OrgFilter);
        }

        /// <summary>
        /// In this paged variant, pagination is forwarded along with the filter, and the rules
        /// layer returns a PagedList instead of a full list.
        /// </summary>
        public PagedList<Case> GetPagedList(Authentication authentication, CaseFilter filter, Pagination pagination) {
            return br.GetPagedList(authentication, filter, pagination);
        }

        /// <summary>
        /// Returns the matching cases themselves, while GetPastTargetDateCount below returns an int
        /// for a filter and takes no OrgFilter.
        /// </summary>
        public List<Case> GetCasesPastTargetDate(Authentication authentication, CaseFilter filters, bool OrgFilter = false) {
            return br.GetCasesPastTargetDate(authentication, filters, OrgFilter);
        }

        public int GetPastTargetDateCount(Authentication authentication, CaseFilter filter) {
            return br.GetPastTargetDateCount(authentication, filter);
        }

        /// <summary>
        /// Insert and Update here map to the rules layer's plain Insert and Update, while the other
        /// record kinds below use prefixed names such as InsertCaseComment.
        /// </summary>
        public WCFValidationResult InsertCase(Case hifisCase, Authentication authentication) {
            return br.Insert(hifisCase, authentication);
        }

        public WCFValidationResult UpdateCase(Case hifisCase, Authentication authentication) {
            return br.Update(hifisCase, authentication);
        }

        #endregion

        #region Case Comments

        public CaseComment GetCaseComment(int caseCommentID, Authentication authentication) {
            return br.GetCaseComment(caseCommentID, authentication);
        }

        /// <summary>
        /// Comments are listed by the owning caseID, while single reads and removes use
        /// caseCommentID.
        /// </summary>
        public List<CaseComment> GetListCaseComment(int caseID, Authentication authentication) {
            return br.GetListCaseComment(caseID, authentication);
        }

        public WCFValidationResult InsertCaseComment(CaseComment comment, Authentication authentication) {
            return br.InsertCaseComment(comment, authentication);
        }

        public WCFValidationResult UpdateCaseComment(CaseComment comment, Authentication authentication) {
            return br.UpdateCaseComment(comment, authentication);
        }

        public WCFValidationResult RemoveCaseComment(int caseCommentID, Authentication authentication) {
            return br.RemoveCaseComment(caseCommentID, authentication);
        }

        #endregion

        #region Case Documents

        /// <summary>
        /// Documents have only insert and remove in this service, with no get or update entry
        /// point.
        /// </summary>
        public WCFValidationResult InsertCaseDocument(CaseDocuments wcf, Authentication authentication) {
            return br.InsertCaseDocument(wcf, authentication);
        }

        public WCFValidationResult RemoveCaseDocument(int caseDocumentID, Authentication authentication) {
            return br.RemoveCaseDocument(caseDocumentID, authentication);
        }
        #endregion

        #region Case Session

        /// <summary>
        /// Forwards to SelectSession, which is the rules layer's name for reading a single session.
        /// </summary>
        public CaseSession GetSession(int sessionID, Authentication authentication) {
            return br.SelectSession(sessionID, authentication);
        }

        public List<CaseSession> GetListSession(int caseID, Authentication authentication) {
            return br.GetListSession(caseID, authentication);
        }

        /// <summary>
        /// This list is keyed by clientID and a date, not a caseID, and forwards to
        /// GetListWithinSevenDays. Any date range is applied in the rules layer.
        /// </summary>
        public List<CaseSession> GetListSessionWithinSevenDays(int clientID, DateTime date, Authentication authentication) {
            return br.GetListWithinSevenDays(clientID, date, authentication);
        }

        public WCFValidationResult InsertSession(CaseSession session, Authentication authentication) {
            return br.InsertSession(session, authentication);
        }

        public WCFValidationResult UpdateSession(CaseSession session, Authentication authentication) {
            return br.UpdateSession(session, authentication);
        }

        public WCFValidationResult RemoveSession(int SessionID, Authentication authentication) {
            return br.RemoveSession(SessionID, authentication);
        }

        #endregion

        #region Session Comments

        /// <summary>
        /// Session comments are listed by sessionID, one level below case comments, which are
        /// listed by caseID.
        /// </summary>
        public List<SessionComment> GetListSessionComment(int sessionID, Authentication authentication) {
            return br.GetListSessionComment(sessionID, authentication);
        }

        public SessionComment GetSessionComment(int sessionCommentID, Authentication authentication) {
            return br.GetSessionComment(sessionCommentID, authentication);
        }

        public WCFValidationResult InsertSessionComment(SessionComment comment, Authentication authentication) {
            return br.InsertSessionComment(comment, authentication);
        }

        public WCFValidationResult UpdateSessionComment(SessionComment comment, Authentication authentication) {
            return br.UpdateSessionComment(comment, authentication);
        }

        public WCFValidationResult RemoveSessionComment(int sessionCommentID, Authentication authentication) {
            return br.RemoveSessionComment(sessionCommentID, authentication);
        }
        

        #endregion

        #region Session Appointments
        public SessionAppointment GetSessionAppointment(int sessionAppointmentID, Authentication authentication) {
            return br.GetSessionAppointment(sessionAppointmentID, authentication);
        }

        /// <summary>
        /// Appointments are listed by the owning sessionID.
        /// </summary>
        public List<SessionAppointment> GetListSessionAppointment(int sessionID, Authentication authentication) {
            return br.GetListSessionAppointment(sessionID, authentication);
        }

        public WCFValidationResult InsertSessionAppointment(SessionAppointment appointment, Authentication authentication) {
            return br.InsertSessionAppointment(appointment, authentication);
        }

        public WCFValidationResult UpdateSessionAppointment(SessionAppointment appointment, Authentication authentication) {
            return br.UpdateSessionAppointment(appointment, authentication);
        }

        /// <summary>
        /// Remove forwards to DeleteSessionAppointment, which uses a different verb on the rules
        /// side.
        /// </summary>
        public WCFValidationResult RemoveSessionAppointment(int appointmentID, Authentication authentication) {
            return br.DeleteSessionAppointment(appointmentID, authentication);
        }

        /// <summary>
        /// Dropdown lists come back as ListItem values. This one takes no goal, while
        /// GetListDropdownSessionActivity below takes a goalID of type short.
        /// </summary>
        public List<ListItem> GetListDropdownGeneralSessionActivity(Authentication authentication) {
            return br.GetListDropdownGeneralSessionActivity(authentication);
        }

        public List<ListItem> GetListDropdownSessionActivity(short goalID, Authentication authentication) {
            return br.GetListDropdownSessionActivity(goalID, authentication);
        }
        /// <summary>
        /// withinDate is nullable and passed as given, so a null date reaches the rules layer
        /// unchanged. Authentication is the second argument here, unlike its position in the other
        /// methods.
        /// </summary>
        public List<ListItem> GetListDropdownFactor(int clientID, Authentication authentication, DateTime? withinDate) {
            return br.GetListDropdownFactor(clientID, authentication, withinDate);
        }

    }
    #endregion
}
