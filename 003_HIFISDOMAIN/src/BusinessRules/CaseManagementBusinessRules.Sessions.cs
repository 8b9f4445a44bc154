using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class CaseManagementBusinessRules
    {
        /// <summary>
        /// find a single session from the UoW DB with a given ID
        /// </summary>
        /// <param name="sessionID">the id of the session to find in the db</param>
        /// <returns>CaseSession with corresponding info from the db</returns>
        internal CaseSession SelectSession(int sessionID, Authentication authentication)
        {
            var sessionRepo = new DataRepository<HIFIS_Sessions>(this.UnitOfWork);

            // This instance is replaced by the mapper result below and never used.
            CaseSession ws = new CaseSession();
            //find a session given the ID
            HIFIS_Sessions ef = sessionRepo.GetByID(sessionID);
            //build the data contract with the DB data
            ws = SessionMapper.ToWCF(ef, authentication);

            return ws;
        }
        /// <summary>
        /// get all sessions relating to a given caseID
        /// </summary>
        /// <param name="caseID">the caseID relating to the sessions</param>
        /// <param name="authentication"></param>
        /// <returns>list of Case Sessions in data contract form</returns>
        public List<CaseSession> GetListSession(int caseID, Authentication authentication)
        {
            var sessionRepo = new DataRepository<HIFIS_Sessions>(this.UnitOfWork);

            // The case filter runs in the query. Mapping happens in memory after ToList, because a
            // call to the mapper with authentication cannot be translated by the query provider.
            return sessionRepo.Get()
                .Where(cs => cs.CaseID == caseID)
                .ToList()
                .Select(ef => SessionMapper.ToWCF(ef, authentication)).ToList();
        }
        /// <summary>
        /// Get all sessions from the UoW DB within the prescribed date range(1 week before and 1 week after the given date)
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="date">currently set to end date of Goaldata</param>
        /// <param name="authentication"></param>
        /// <returns>List of Sessions within date range in data contract form</returns>
        public List<CaseSession> GetListWithinSevenDays(int clientID, DateTime date, Authentication authentication)
        {
            var sessionRepo = new DataRepository<HIFIS_Sessions>(this.UnitOfWork);

            // Both bounds are exclusive. For a date at noon on day 10, sessions strictly after
            // noon on day 3 and strictly before noon on day 17 qualify. A session exactly seven
            // days away is left out.
            DateTime MAX_DATE = date.AddDays(7);
            DateTime MIN_DATE = date.AddDays(-7);

            // Only sessions of the current organization count. The given client must be the first
            // client service on the session's case marked PrimaryClientYN "Y", and the case must
            // have CaseStateTypeID 1.
            return sessionRepo.Get(cs => cs.OrganizationID == authentication.CurrentOrgID)
                .Where(cs => cs.HIFIS_Cases.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().ClientID == clientID && cs.SessionDateTime < MAX_DATE && cs.SessionDateTime > MIN_DATE && cs.HIFIS_Cases.CaseStateTypeID == 1)
                .ToList()
                .Select(cs => SessionMapper.ToWCF(cs, authentication)).ToList();
        }
        /// <summary>
        /// update an existing session
        /// </summary>
        /// <param name="caseSession">the session to be updated with the given WCF data contract</param>
        /// <param name="authentication"></param>
        /// <returns>a valiadtion result as to whether or not this transaction was successful with details as to why</returns>
        public WCFValidationResult UpdateSession(CaseSession caseSession, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            var caseRepo = new DataRepository<HIFIS_Cases>(this.UnitOfWork);
            var sessionRepo = new DataRepository<HIFIS_Sessions>(this.UnitOfWork);

            if (DataObjectValidator.TryValidate(caseSession, ref validationResult))
            {
                try
                {
                    int caseID = caseSession.CaseID;
                    int sessionOrderID = caseSession.SessionID;

                    // The case's LastUpdatedBy records who edited the session. It is saved in the
                    // same SaveChanges as the session.
                    HIFIS_Cases caseEF = caseRepo.GetByID(caseID);
                    caseEF.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;

                    // The contract values are written onto the session entity already loaded by id
                    // rather than a new one, so the existing row is updated.
                    HIFIS_Sessions ef = SessionMapper.ToEF(caseSession, sessionRepo.GetByID(sessionOrderID), authentication);

                    sessionRepo.Update(ef);
                    caseRepo.Update(caseEF);

                    UnitOfWork.SaveChanges();

                    // The id returned is the one sent in the request, not one read back from the
                    // database.
                    validationResult.ObjectID = sessionOrderID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }
        /// <summary>
        /// add a new session to the database
        /// </summary>
        /// <param name="caseSession">case session with new values to be added to UoW db</param>
        /// <param name="authentication"></param>
        /// <returns>a valiadtion result as to whether or not this transaction was successful with details as to why</returns>
        internal WCFValidationResult InsertSession(CaseSession caseSession, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            var caseRepo = new DataRepository<HIFIS_Cases>(this.UnitOfWork);
            var sessionRepo = new DataRepository<HIFIS_Sessions>(this.UnitOfWork);

            if (DataObjectValidator.TryValidate(caseSession, ref validationResult))
            {
                try
                {
                    // Adding a session marks its case as last updated by the current user.
                    HIFIS_Cases caseEF = caseRepo.GetByID(caseSession.CaseID);
                    caseEF.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;

                    HIFIS_Sessions ef = SessionMapper.ToEF(caseSession, authentication);

                    caseRepo.Update(caseEF);
                    sessionRepo.Add(ef);

                    // Client ids are collected from every client service of the session's case.
                    // Their states are updated only after the save succeeds.
                    var clientIDs = ef.HIFIS_Cases.HIFIS_Services.HIFIS_Client_Services.Select(c => c.ClientID).ToList();

                    UnitOfWork.SaveChanges();

                    Helper.UpdateClientState(clientIDs, this.UnitOfWork);

                    // SessionID is only known after SaveChanges has assigned the key.
                    validationResult.ObjectID = ef.SessionID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }

            return validationResult;
        }
        /// <summary>
        /// delete the session that matches the given id
        /// </summary>
        /// <param name="pSessionID">the id of the session to be deleted</param>
        /// <param name="authentication"></param>
        /// <returns>
        /// returns a valiadtion result as to whether or not this transaction was successful with details as to why
        /// </returns>
        internal WCFValidationResult RemoveSession(int pSessionID, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            var sessionRepo = new DataRepository<HIFIS_Sessions>(this.UnitOfWork);

            //find the session to remove
            HIFIS_Sessions ef = sessionRepo.GetByID(pSessionID);

            // An unknown session id leads to no save. The result comes back as it was constructed.
            if (ef != null)
            {
                try
                {
                    // A session that still has appointments is kept. The caller gets the message
                    // key "msgSessionAppointmentExists" with the InsertError code.
                    if(ef.HIFIS_Session_Appointments.Count > 0)
                    {
                        validationResult.ValidationMessages.Add("msgSessionAppointmentExists");
                        validationResult.ValidationResultCode = ValidationResultCode.InsertError;
                    }
                    else
                    {
                        //remove the session and save the changes
                        sessionRepo.Remove(ef);
                        // NoError and the ObjectID are set only once this save has returned.
                        UnitOfWork.SaveChanges();
                        validationResult.ValidationResultCode = ValidationResultCode.NoError;
                        validationResult.ObjectID = pSessionID;
                    }


                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }



            return validationResult;
        }
        /// <summary>
        /// find a session comment from the db with given commentID
        /// </summary>
        /// <param name="sessionCommentID"></param>
        /// <param name="authentication"></param>
        /// <returns>a session comment with data from the UoW db in data contract format</returns>
        internal SessionComment GetSessionComment(int sessionCommentID, Authentication authentication)
        {
            var caseRepo = new DataRepository<HIFIS_SessionComments>(this.UnitOfWork);
            HIFIS_SessionComments ef = caseRepo.GetByID(sessionCommentID);

            // The mapper is handed the session comment row loaded by id. A missing id passes null
            // on to it.
            return CaseCommentMapper.ToWCF(ef, authentication);
        }
        /// <summary>
        /// get a list of session comments from the db relating to the given session id
        /// </summary>
        /// <param name="sessionID"></param>
        /// <param name="authentication"></param>
        /// <returns>List of SessionComments in dataContract form relating to this session id in the UoW DB</returns>
        internal List<SessionComment> GetListSessionComment(int sessionID, Authentication authentication)
        {
            var commentRepo = new DataRepository<HIFIS_SessionComments>(this.UnitOfWork);

            // The filter goes through the session navigation in the query. Mapping happens in
            // memory after ToList.
            return commentRepo.Get(sc => sc.HIFIS_Sessions.SessionID == sessionID).ToList().Select(ef => CaseCommentMapper.ToWCF(ef, authentication)).ToList();
        }
        /// <summary>
        /// Insert a session comment into the UoW DB.
        /// </summary>
        /// <param name="comment">session comment data contract with new data for insert</param>
        /// <param name="authentication"></param>
        /// <returns>a validation result class detailing whether or not the method succeeded, with details if it failed</returns>
        internal WCFValidationResult InsertSessionComment(SessionComment comment, Authentication authentication)
        {
            //validation result to be returned at the end of the method
            WCFValidationResult validationResult = new WCFValidationResult(false);

            var commentRepo = new DataRepository<HIFIS_Comments>(this.UnitOfWork);
            var sessionRepo = new DataRepository<HIFIS_Sessions>(this.UnitOfWork);

            if (DataObjectValidator.TryValidate(comment, ref validationResult))
            {
                try
                {
                    //record LastUpdatedBy in the session relating to the comment
                    HIFIS_Sessions caseSessionEF = sessionRepo.GetByID(comment.SessionID);
                    caseSessionEF.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;

                    // The mapper builds the comment entity for the session from the contract. Its
                    // key exists only after SaveChanges.
                    HIFIS_Comments hifCommentEF = CaseCommentMapper.InsertSessionCommentToEF(comment, authentication);

                    //commit to db
                    sessionRepo.Update(caseSessionEF);

                    //commit to the db
                    commentRepo.Add(hifCommentEF);
                    // The session update and the new comment are committed together.
                    UnitOfWork.SaveChanges();
                    //add the comment id to the validation result
                    validationResult.ObjectID = hifCommentEF.CommentsID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }
        /// <summary>
        /// Update an existing session comment in the UoW DB. The caseSessionID relating to the comment is found in the comment data contract
        /// </summary>
        /// <param name="comment">Session comment data contract with fields for updating and caseSessionID</param>
        /// <param name="authentication"></param>
        /// <returns>a validaiton result as to whether the function succeded and further details if it failed</returns>
        internal WCFValidationResult UpdateSessionComment(SessionComment comment, Authentication authentication)
        {
            //validation result to be returned at the end of the method
            WCFValidationResult validationResult = new WCFValidationResult(false);

            var commentRepo = new DataRepository<HIFIS_Comments>(this.UnitOfWork);
            var sessionRepo = new DataRepository<HIFIS_Sessions>(this.UnitOfWork);

            if (DataObjectValidator.TryValidate(comment, ref validationResult))
            {
                try
                {
                    //get IDs, set LastUpdateBy, retrieve required EF Objects
                    int caseSessionID = comment.SessionID;
                    // Two different ids come from the contract. The comment row is loaded by
                    // CommentID, while SessionCommentID is what ends up in the result.
                    int sessionCommentId = comment.SessionCommentID;
                    HIFIS_Sessions caseSessionEF = sessionRepo.GetByID(caseSessionID);

                    // The session and the comment row both get LastUpdatedBy from the same user
                    // lookup.
                    caseSessionEF.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;


                    //Update the existing session comment
                    HIFIS_Comments hifCommentEF = commentRepo.GetByID(comment.CommentID);
                    hifCommentEF.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;
                    hifCommentEF.CommentBody = comment.CommentBody;
                    hifCommentEF.Subject = comment.Subject;

                    //commit the changes back to the database
                    commentRepo.Update(hifCommentEF);

                    // Both the session's LastUpdatedBy and the comment edits are committed by this
                    // call.
                    UnitOfWork.SaveChanges();

                    //id of the session comment now being written about in the validation result
                    validationResult.ObjectID = sessionCommentId;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }
        /// <summary>
        /// find the session comment with the given ID and remove it from the UoW db.
        /// </summary>
        /// <param name="commentID">ID of the moment to be removed</param>
        /// <param name="authentication"></param>
        /// <returns>value that shows whether the transaction succeeded or not</returns>
        internal WCFValidationResult RemoveSessionComment(int commentID, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);

            var commentRepo = new DataRepository<HIFIS_Comments>(this.UnitOfWork);
            var sessionCommentRepo = new DataRepository<HIFIS_SessionComments>(this.UnitOfWork);

            HIFIS_Comments ef = commentRepo.GetByID(commentID);

            // An unknown comment id leads to no removal. The result comes back as it was
            // constructed.
            if (ef != null)
            {
                try
                {
                    //remove the Session Comment
                    sessionCommentRepo.RemoveAll(sc => sc.CommentsID == commentID);

                    //remove the comment
                    commentRepo.Remove(ef);

                    //commit changes back to the database
                    this.UnitOfWork.SaveChanges();

                    //update the validation result code and check if it sucoeeded
                    validationResult.ValidationResultCode = ValidationResultCode.NoError;
                    // NoError and the id are set only once the save has returned.
                    validationResult.ObjectID = commentID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }
        /// <summary>
        /// Retrieve a session appointment given an ID
        /// </summary>
        /// <param name="sessionAppointmentID">session appointment ID to be sued to find the correct session appointment in the DB</param>
        /// <param name="authentication"></param>
        /// <returns>A single session appointment in data contract form</returns>
        internal SessionAppointment GetSessionAppointment(int sessionAppointmentID, Authentication authentication)
        {
            //local reference for datarepository
            var sessionAppointmentRepo = new DataRepository<HIFIS_Session_Appointments>(this.UnitOfWork);

            //get session appointment by id
            HIFIS_Session_Appointments sessionAppointment = sessionAppointmentRepo.GetByID(sessionAppointmentID);

            //convert to wcf and return
            return SessionMapper.ToWCF(sessionAppointment, authentication);
        }
        /// <summary>
        /// Retrieve a list session appointments associated with a given session
        /// </summary>
        /// <param name="sessionID">session ID to be used to find existing session in the DB</param>
        /// <param name="authentication"></param>
        /// <returns>List of session appointments asociated with a session in the data contract format</returns>
        public List<SessionAppointment> GetListSessionAppointment(int sessionID, Authentication authentication)
        {
            var appointmentRepo = new DataRepository<HIFIS_Session_Appointments>(this.UnitOfWork);
            // The session filter is applied before ToList. Mapping happens in memory afterwards.
            return appointmentRepo.Get()
                .Where(s => s.SessionID == sessionID).ToList()
                .Select(ef => SessionMapper.ToWCF(ef, authentication)).ToList();
        }
        /// <summary>
        /// insert a session appointment into the unitofwork db
        /// </summary>
        /// <param name="appointment"></param>
        /// <param name="authentication"></param>
        /// <returns>validation result code</returns>
        internal WCFValidationResult InsertSessionAppointment(SessionAppointment appointment, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            var caseRepo = new DataRepository<HIFIS_Cases>(this.UnitOfWork);
            var appointmentRepo = new DataRepository<HIFIS_Appointments>(this.UnitOfWork);

            if (DataObjectValidator.TryValidate(appointment, ref validationResult))
            {
                try
                {
                    // Adding an appointment marks the case as last updated by the current user.
                    HIFIS_Cases caseEF = caseRepo.GetByID(appointment.CaseID);
                    caseEF.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;

                    HIFIS_Appointments ef = SessionMapper.ToEF(appointment, authentication);

                    caseRepo.Update(caseEF);
                    appointmentRepo.Add(ef);
                    UnitOfWork.SaveChanges();

                    // AppointmentID is only known after SaveChanges has assigned the key.
                    validationResult.ObjectID = ef.AppointmentID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }
        /// <summary>
        /// update a session appointment into the unitofwork db
        /// </summary>
        /// <param name="appointment"></param>
        /// <param name="authentication"></param>
        /// <returns>validation result code</returns>

        public WCFValidationResult UpdateSessionAppointment(SessionAppointment appointment, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            var caseRepo = new DataRepository<HIFIS_Cases>(this.UnitOfWork);
            var appointmentRepo = new DataRepository<HIFIS_Appointments>(this.UnitOfWork);
            var sessionAppointmentRepo = new DataRepository<HIFIS_Session_Appointments>(this.UnitOfWork);

            if (DataObjectValidator.TryValidate(appointment, ref validationResult))
            {
                try
                {
                    

                    int caseID = appointment.CaseID;
                    int sessionAppointmentID = appointment.SessionAppointmentID;

                    // The contract values are applied onto the session appointment loaded by id.
                    // Only the appointment behind it is passed to Update.
                    HIFIS_Session_Appointments ef = SessionMapper.ToEF(appointment, sessionAppointmentRepo.GetByID(sessionAppointmentID), authentication);

                    
                    appointmentRepo.Update(ef.HIFIS_Appointments);

                    this.UnitOfWork.SaveChanges();

                    // The id returned is the session appointment id from the request.
                    validationResult.ObjectID = sessionAppointmentID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }
        /// <summary>
        /// delete a session appointment from the unitofwork db
        /// </summary>
        /// <param name="pAppointmentID"></param>
        /// <param name="authentication"></param>
        /// <returns>validation result code</returns>
        internal WCFValidationResult DeleteSessionAppointment(int pAppointmentID, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            var appointmentRepo = new DataRepository<HIFIS_Appointments>(this.UnitOfWork);

            //find the appointment to remove
            HIFIS_Appointments ef = appointmentRepo.GetByID(pAppointmentID);

            // An unknown appointment id leads to no removal. The result comes back as it was
            // constructed.
            if (ef != null)
            {
                try
                {
                    //remove the appointment and save the changes
                    appointmentRepo.Remove(ef);
                    UnitOfWork.SaveChanges();
                    validationResult.ValidationResultCode = ValidationResultCode.NoError;
                    validationResult.ObjectID = pAppointmentID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }



            return validationResult;
        }
        /// <summary>
        /// get a list of dropdown items for general session activites
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns>List of Dropdowns for the Session Activities Types</returns>
        public List<ListItem> GetListDropdownGeneralSessionActivity(Authentication authentication)
        {
            var sessionActivitiesRepo = new DataRepository<HIFIS_SessionActivitiesTypes>(this.UnitOfWork);

            //dropdown packet to be sent
            List<ListItem> ddi = new List<ListItem>();

            //get list of active and general activities from database
            var dbActivities = sessionActivitiesRepo.Get(sa => sa.ActiveYN.Equals("Y")
                && sa.DesiredOutcomeTypeID == 1).ToList().OrderBy(o => BaseTableMapper.LanguagePicker(o.NameE, o.NameF, authentication));

            // Items keep the sorted order, so the dropdown lists them by name.
            foreach (var ef in dbActivities)
            {
                //build the item and add it to the return list
                var item = SessionMapper.ToWCF(ef, authentication);
                ddi.Add(item);
            }
            return ddi;
        }
        /// <summary>
        /// get a list of dropdown items for specific session activites relating to the case goal
        /// </summary>
        /// <param name="authentication"></param>
        /// <returns>List of Dropdowns for the Session Activities Types</returns>
        public List<ListItem> GetListDropdownSessionActivity(short goalID, Authentication authentication)
        {
            var sessionActivitiesRepo = new DataRepository<HIFIS_SessionActivitiesTypes>(this.UnitOfWork);

            //dropdown packet to be sent
            List<ListItem> ddi = new List<ListItem>();

            //get list of DOTypes (goal and general)
            IEnumerable<short> caseGoalList = new List<short> { 1, goalID }.Distinct();

            //category 1 is general activites that should be shown for every goal type
            //Desired Outcome Type ID is the category
            List<HIFIS_SessionActivitiesTypes> dbActivities = sessionActivitiesRepo.Get(sa => sa.ActiveYN.Equals("Y") 
                && caseGoalList.Any(g => g == sa.DesiredOutcomeTypeID)
                && sa.HIFIS_SessionActivitiesTypes_SP.Any(sub => sub.OrgID == authentication.CurrentOrgID)).OrderBy(l => l.HIFIS_SessionActivitiesTypes_SP.Max(s => s.Sequence)).ToList();
            // Items keep the Sequence order from the query.
            foreach (var ef in dbActivities)
            {
                //build the item and add it to the return list
                var item = SessionMapper.ToWCF(ef, authentication);
                ddi.Add(item);
            }

            return ddi;
        }
    }
}
