/*
 * Manages questionnaire definitions, their questions, dropdown choices, client questionnaire
 * records and answers, plus the HIFIS_Questionnaires_SP rows that link a questionnaire to
 * organizations. Methods map contract objects to entity rows with ToEF and back with ToWCF-style
 * extension methods. They stage changes in repositories that all share one unit of work, then
 * commit with UnitOfWork.SaveChanges. Most write methods return a WCFValidationResult: input is
 * first checked by DataObjectValidator.TryValidate, and exceptions inside the try blocks become
 * messages via Helper.FormatErrorMessageValidationResults instead of propagating. Deletes of
 * parent records refuse when dependent client records or answers exist; otherwise they stage child
 * removals before the parent and save once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.ENUMS.Labels;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Business rules over the questionnaire tables, built on BaseBusinessRules, which supplies the
    /// UnitOfWork used for every save here.
    /// </summary>
    internal class QuestionnairesBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// All seven repositories are built on the same unit of work in the constructor, so
        /// anything staged through any of them is committed by one UnitOfWork.SaveChanges call.
        /// </summary>
        private DataRepository<HIFIS_Questionnaires> drQuestionnarires;
        private DataRepository<HIFIS_Questions> drQuestions;
        private DataRepository<HIFIS_QuestionDropDown> drDropdowns;
        private DataRepository<HIFIS_QuestionAnswered> drAnswers;
        private DataRepository<HIFIS_ClientQuestionnaires> drClientQuestionnaires;
        private DataRepository<HIFIS_Questionnaires_SP> drQuestionnairesSP;
        private DataRepository<HIFIS_MultiSelectAnswers> drMultiAnswers;

        /// <summary>
        /// Creating the repositories here, rather than per call, lets methods such as Delete stage
        /// removals across several tables and commit them together.
        /// </summary>
        internal QuestionnairesBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            drQuestionnarires = new DataRepository<HIFIS_Questionnaires>(unitOfWork);
            drQuestions = new DataRepository<HIFIS_Questions>(unitOfWork);
            drDropdowns = new DataRepository<HIFIS_QuestionDropDown>(unitOfWork);
            drAnswers = new DataRepository<HIFIS_QuestionAnswered>(unitOfWork);
            drClientQuestionnaires = new DataRepository<HIFIS_ClientQuestionnaires>(unitOfWork);
            drQuestionnairesSP = new DataRepository<HIFIS_Questionnaires_SP>(unitOfWork);
            drMultiAnswers = new DataRepository<HIFIS_MultiSelectAnswers>(unitOfWork);
        }

        #region Questionnaires

        /// <summary>
        /// The organization test sits inside the Any over the link rows, so the owner checks only
        /// apply to questionnaires that have at least one link row; a questionnaire with no link
        /// rows is never returned. When IncludeInactive is true the active flag is compared with
        /// itself, which removes the active filter; otherwise only "Y" rows pass. AsEnumerable
        /// moves the ToWCFMini mapping into memory after the filtered query runs.
        /// </summary>
        internal List<Questionnaire> GetList(Authentication authentication, bool IncludeInactive)
        {
            // Filter on data only assigned to current org

            return drQuestionnarires.Get(q => q.HIFIS_Questionnaires_SP.Any(sp => sp.OrganizationID == authentication.CurrentOrgID || q.OwnerOrgID == null || q.OwnerOrgID == authentication.CurrentOrgID) &&
                                q.ActiveYN == (IncludeInactive ? q.ActiveYN : "Y")
            ).AsEnumerable().Select(q => q.ToWCFMini(authentication, true)).ToList();
        }

        /// <summary>
        /// Returns whatever ToWCF builds from the row found by GetByID; the flag is passed through
        /// to decide whether inactive questions are mapped.
        /// </summary>
        internal Questionnaire Get(int questionnaireID, Authentication authentication, bool InclueInactiveQuestions)
        {
            return drQuestionnarires.GetByID(questionnaireID).ToWCF(authentication, InclueInactiveQuestions);
        }

        /// <summary>
        /// Validation runs before mapping, so invalid input returns the validator's result and
        /// nothing is staged. The questionnaire row and its organization link changes are staged
        /// together and committed by one SaveChanges, so either both reach the database or neither
        /// does. ObjectID is read after the save, when the generated QuestionnaireID has been
        /// filled in on the entity.
        /// </summary>
        internal WCFValidationResult Insert(Questionnaire wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                HIFIS_Questionnaires ef = wcf.ToEF(authentication);
                try
                {
                    this.drQuestionnarires.Add(ef);
                    UpdateProvidersForQuestionnaire(wcf, authentication);
                    UnitOfWork.SaveChanges();
                    result.ObjectID = ef.QuestionnaireID;
                }
                catch (Exception exc)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, exc);
                }
            }
            return result;
        }

        /// <summary>
        /// Same flow as Insert but marks the mapped entity as updated; the organization links are
        /// reconciled against wcf.SelectedSPs in the same save, and no ObjectID is set.
        /// </summary>
        internal WCFValidationResult Update(Questionnaire wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                HIFIS_Questionnaires ef = wcf.ToEF(authentication);
                try
                {
                    this.drQuestionnarires.Update(ef);
                    UpdateProvidersForQuestionnaire(wcf, authentication);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception exc)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, exc);
                }
            }
            return result;
        }

        /// <summary>
        /// Refuses with msgRecordHasDependencies when any client questionnaire uses this
        /// questionnaire. Otherwise it stages removal of the organization links, every dropdown of
        /// every question, the questions and finally the questionnaire, then saves once, so the
        /// commit does not leave rows pointing at a removed parent. GetByID is inside the try, so
        /// any failure while loading or walking the collections is reported in the result.
        /// </summary>
        internal WCFValidationResult Delete(int questionnaireID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                HIFIS_Questionnaires ef = drQuestionnarires.GetByID(questionnaireID);
                if (ef.HIFIS_ClientQuestionnaires.Count > 0)
                {
                    result.ValidationResultCode = ValidationResultCode.Failure;
                    result.ValidationMessages.Add(Labels.msgRecordHasDependencies);
                }
                else
                {
                    if (ef.HIFIS_Questionnaires_SP != null)
                        this.drQuestionnairesSP.RemoveAll(ef.HIFIS_Questionnaires_SP.Select(q => q.QuestionnaireSPID).ToList());
                    if(ef.HIFIS_Questions != null)
                    {
                        foreach (HIFIS_Questions question in ef.HIFIS_Questions)
                        {
                            if(question.HIFIS_QuestionDropDown != null)
                            {
                                this.drDropdowns.RemoveAll(question.HIFIS_QuestionDropDown.Select(q => q.QuestionPickListID).ToList());
                            }
                        }
                        this.drQuestions.RemoveAll(ef.HIFIS_Questions.Select(q => q.QuestionID).ToList());
                    }
                    this.drQuestionnarires.Remove(ef);
                    UnitOfWork.SaveChanges();
                }
            }
            catch (Exception exc)
            {
                Helper.FormatErrorMessageValidationResults(ref result, exc);
            }
            return result;
        }

        /// <summary>
        /// Adds toOrgID to every active questionnaire currently linked to fromOrgID. The ActiveYN
        /// check uses ToUpper, so "y" also counts as active. Only questionnaires that did not
        /// already list toOrgID get new audit fields and an update, but
        /// UpdateProvidersForQuestionnaire runs for each one and reconciles its links to the mapped
        /// list. All changes are committed in a single save at the end, and Success is set only
        /// once that save returns.
        /// </summary>
        internal WCFValidationResult SubscribeToQuestionnaires(int fromOrgID, int toOrgID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(true);
            try
            {
                List<HIFIS_Questionnaires> fromQuestionnaires = drQuestionnarires.Get(t => t.ActiveYN.ToUpper().Equals("Y") && t.HIFIS_Questionnaires_SP.Any(sp => sp.OrganizationID == fromOrgID)).ToList();
                // Fetched once before the loop so the same user ID stamps every changed
                // questionnaire.
                UserProfile curUser = HIFISUserCache.GetUserVitals(authentication);
                foreach (HIFIS_Questionnaires efQuestionnaires in fromQuestionnaires)
                {
                    Questionnaire wcf = efQuestionnaires.ToWCF(authentication, true);
                    if (!wcf.SelectedSPs.Any(spOrgID => spOrgID == toOrgID))
                    {
                        wcf.SelectedSPs.Add(toOrgID);
                        efQuestionnaires.LastUpdatedBy = curUser.UserID;
                        efQuestionnaires.LastUpdatedDate = DateTime.Now;
                        this.drQuestionnarires.Update(efQuestionnaires);
                    }
                    UpdateProvidersForQuestionnaire(wcf, authentication);
                }
                UnitOfWork.SaveChanges();
                result.ValidationResultCode = ValidationResultCode.Success;
            }
            catch (Exception exc)
            {
                Helper.FormatErrorMessageValidationResults(ref result, exc);
            }
            return result;
        }

        #endregion

        #region QuestionnaireQuestions

        /// <summary>
        /// Loads one question by ID and maps it; the flag is passed through to decide whether
        /// inactive dropdown entries are mapped.
        /// </summary>
        internal QuestionnaireQuestion GetQuestionnaireQuestion(int questionnaireQuestionID, Authentication authentication, bool includeInactiveDropdowns)
        {
            return drQuestions.GetByID(questionnaireQuestionID).ToWCF(authentication, includeInactiveDropdowns);
        }

        /// <summary>
        /// Appends a question at the end of its questionnaire: the caller's QuestionNo is replaced
        /// with the current question count plus one, so a questionnaire with 3 questions gives the
        /// new one number 4. The byte field holds at most 255. The lookup for an existing question
        /// uses the QuestionNo from the caller before renumbering. SingleOrDefault throws if two
        /// questions share that number, and because it sits outside the try, that exception leaves
        /// this method.
        /// </summary>
        internal WCFValidationResult AddQuestionnaireQuestion(QuestionnaireQuestion wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                HIFIS_Questions ef = wcf.ToEF(authentication);
                HIFIS_Questions questionCheck = drQuestions.Get(q => (q.QuestionNo == ef.QuestionNo && q.QuestionnaireID == ef.QuestionnaireID)).SingleOrDefault();
                int numOfQues = this.drQuestionnarires.GetByID(wcf.QuestionnaireID).HIFIS_Questions.Count() + 1;
                ef.QuestionNo = (byte)numOfQues; 
                try
                {
                    this.drQuestions.Add(ef);
                    UnitOfWork.SaveChanges();
                    // If the saved entity still reports ID 0, the ID of the question found by the
                    // earlier lookup is returned instead; that lookup returns null when no such
                    // question exists.
                    result.ObjectID = ef.QuestionID == 0 ? questionCheck.QuestionID : ef.QuestionID;

                }
                catch (Exception exc)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, exc);
                }
            }
            return result;
        }

        /// <summary>
        /// Validates each item in turn and returns the first failing item's own result at once,
        /// before SaveChanges; items staged before it stay pending in the shared unit of work. When
        /// every item passes, all of them are committed in one save.
        /// </summary>
        internal WCFValidationResult AddQuestionnaireQuestions(IEnumerable<QuestionnaireQuestion> wcfs, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                foreach (QuestionnaireQuestion wcf in wcfs)
                {
                    WCFValidationResult tmpResult = new WCFValidationResult(false);
                    if (DataObjectValidator.TryValidate(wcf, ref tmpResult))
                    {
                        HIFIS_Questions ef = wcf.ToEF(authentication);
                        this.drQuestions.Add(ef);
                    }
                    else
                        return tmpResult;
                }
                UnitOfWork.SaveChanges();
            }
            catch (Exception exc)
            {
                Helper.FormatErrorMessageValidationResults(ref result, exc);
            }
            return result;
        }

        /// <summary>
        /// Saves after each item, so items earlier in the list stay committed when a later one
        /// fails validation and ends the loop. One result object is reused: validation and any save
        /// exception for each item write into it, and the loop continues after an exception. A List
        /// argument binds to this overload rather than the IEnumerable one below.
        /// </summary>
        internal WCFValidationResult UpdateQuestionnaireQuestions(List<QuestionnaireQuestion> wcfs, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            foreach (QuestionnaireQuestion wcf in wcfs)
            {
                if (DataObjectValidator.TryValidate(wcf, ref result))
                {
                    try
                    {
                        this.drQuestions.Update(wcf.ToEF(authentication));
                        UnitOfWork.SaveChanges();
                    }
                    catch (Exception exc)
                    {
                        Helper.FormatErrorMessageValidationResults(ref result, exc);
                    }
                }
                else
                    return result;
            }
            return result;
        }

        /// <summary>
        /// Validates, maps and updates one question, saving immediately; save exceptions are
        /// reported in the result.
        /// </summary>
        internal WCFValidationResult UpdateQuestionnaireQuestion(QuestionnaireQuestion wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                HIFIS_Questions ef = wcf.ToEF(authentication);
                try
                {
                    this.drQuestions.Update(ef);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception exc)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, exc);
                }
            }
            return result;
        }

        /// <summary>
        /// Unlike the List overload, every item is validated and staged first, then one save
        /// commits all of them. The first invalid item returns its own result before anything is
        /// saved by this call.
        /// </summary>
        internal WCFValidationResult UpdateQuestionnaireQuestions(IEnumerable<QuestionnaireQuestion> wcfs, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            foreach (QuestionnaireQuestion wcf in wcfs)
            {
                WCFValidationResult tmpResult = new WCFValidationResult(false);
                if (DataObjectValidator.TryValidate(wcf, ref tmpResult))
                {
                    this.drQuestions.Update(wcf.ToEF(authentication));
                }
                else
                    return tmpResult;
            }
            try
            {
                UnitOfWork.SaveChanges();
            }
            catch (Exception exc)
            {
                Helper.FormatErrorMessageValidationResults(ref result, exc);
            }
            return result;
        }

        /// <summary>
        /// Refuses with msgRecordHasDependencies when any answer references the question. Otherwise
        /// its dropdown entries are staged for removal before the question itself so both go in one
        /// save. A null dropdown collection would throw inside the try and be reported in the
        /// result.
        /// </summary>
        internal WCFValidationResult RemoveQuestion(int questionID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                HIFIS_Questions ef = this.drQuestions.GetByID(questionID);
                IQueryable<HIFIS_QuestionAnswered> answers = drAnswers.Get(qq => qq.QuestionID == questionID);

                if (answers != null && answers.Any())
                {
                    result.ValidationResultCode = ValidationResultCode.Failure;
                    result.ValidationMessages.Add(Labels.msgRecordHasDependencies);
                }
                else
                {
                    if(ef.HIFIS_QuestionDropDown.Count > 0)
                    {
                        this.drDropdowns.RemoveAll(ef.HIFIS_QuestionDropDown.Select(q => q.QuestionPickListID).ToList());
                    }
                    this.drQuestions.Remove(questionID);
                    UnitOfWork.SaveChanges();
                }
            }
            catch (Exception exc)
            {
                Helper.FormatErrorMessageValidationResults(ref result, exc);
            }
            return result;
        }

        #endregion

        #region QuestionnaireQuestionDropdowns

        /// <summary>
        /// ToList runs the query first; mapping each row with ToWCF then happens in memory.
        /// </summary>
        internal IEnumerable<QuestionnaireQuestionDropdown> GetAllQuestionnaireQuestionDropdowns(int questionID, Authentication authentication)
        {
            return this.drDropdowns.Get(ef => ef.QuestionID == questionID).ToList().Select(ef => ef.ToWCF(authentication)).ToList();
        }

        internal QuestionnaireQuestionDropdown GetQuestionnaireQuestionDropdown(int questionnaireQuestionDropdownID, Authentication authentication)
        {
            return drDropdowns.GetByID(questionnaireQuestionDropdownID).ToWCF(authentication);
        }

        /// <summary>
        /// Returns the generated QuestionPickListID in ObjectID after a successful save.
        /// </summary>
        internal WCFValidationResult AddQuestionnaireQuestionDropdown(QuestionnaireQuestionDropdown wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                HIFIS_QuestionDropDown ef = wcf.ToEF(authentication);
                try
                {
                    this.drDropdowns.Add(ef);
                    UnitOfWork.SaveChanges();
                    result.ObjectID = ef.QuestionPickListID;
                }
                catch (Exception exc)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, exc);
                }
            }
            return result;
        }

        /// <summary>
        /// Stages all valid dropdowns and saves once; the first invalid item's own result is
        /// returned before the save.
        /// </summary>
        internal WCFValidationResult AddQuestionnaireQuestionDropdowns(IEnumerable<QuestionnaireQuestionDropdown> wcfs, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            foreach (QuestionnaireQuestionDropdown wcf in wcfs)
            {
                WCFValidationResult tmpResult = new WCFValidationResult(false);
                if (DataObjectValidator.TryValidate(wcf, ref tmpResult))
                {
                    HIFIS_QuestionDropDown ef = wcf.ToEF(authentication);
                    this.drDropdowns.Add(ef);
                }
                else
                    return tmpResult;
            }
            try
            {
                UnitOfWork.SaveChanges();
            }
            catch (Exception exc)
            {
                Helper.FormatErrorMessageValidationResults(ref result, exc);
            }
            return result;
        }


        /// <summary>
        /// Validates, maps and updates one dropdown entry, then saves it at once.
        /// </summary>
        internal WCFValidationResult UpdateQuestionnaireQuestionDropdown(QuestionnaireQuestionDropdown wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                HIFIS_QuestionDropDown ef = wcf.ToEF(authentication);
                try
                {
                    this.drDropdowns.Update(ef);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception exc)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, exc);
                }
            }
            return result;
        }

        /// <summary>
        /// Stages updates for all items, then saves once; an invalid item ends the method with its
        /// own result before the save.
        /// </summary>
        internal WCFValidationResult UpdateQuestionnaireQuestionDropdowns(IEnumerable<QuestionnaireQuestionDropdown> wcfs, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            foreach (QuestionnaireQuestionDropdown wcf in wcfs)
            {
                WCFValidationResult tmpResult = new WCFValidationResult(false);
                if (DataObjectValidator.TryValidate(wcf, ref tmpResult))
                {
                    this.drDropdowns.Update(wcf.ToEF(authentication));
                }
                else
                    return tmpResult;
            }
            try
            {
                UnitOfWork.SaveChanges();
            }
            catch (Exception exc)
            {
                Helper.FormatErrorMessageValidationResults(ref result, exc);
            }
            return result;
        }

        /// <summary>
        /// Removes by ID with no dependency check; a failure in removing or saving is reported in
        /// the result.
        /// </summary>
        internal WCFValidationResult RemoveQuestionnaireQuestionDropdown(int questionnaireQuestionDropdownID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                this.drDropdowns.Remove(questionnaireQuestionDropdownID);
                UnitOfWork.SaveChanges();
            }
            catch (Exception exc)
            {
                Helper.FormatErrorMessageValidationResults(ref result, exc);
            }
            return result;
        }

        /// <summary>
        /// Only the save is inside the try, so an exception from a Remove call leaves this method
        /// instead of being written into the result. All removals commit together.
        /// </summary>
        internal WCFValidationResult RemoveQuestionnaireQuestionDropdowns(IEnumerable<int> questionnaireQuestionDropdownIDs, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            foreach (int id in questionnaireQuestionDropdownIDs)
            {
                this.drDropdowns.Remove(id);
            }
            try
            {
                UnitOfWork.SaveChanges();
            }
            catch (Exception exc)
            {
                Helper.FormatErrorMessageValidationResults(ref result, exc);
            }
            return result;
        }

        #endregion

        #region QuestionnaireAnswers

        /// <summary>
        /// Returns every answer to the question across all clients, mapped in memory after ToList.
        /// </summary>
        internal IEnumerable<QuestionnaireAnswer> GetAllQuestionnaireAnswersForQuestion(int questionID, Authentication authentication)
        {
            return this.drAnswers.Get(ef => ef.QuestionID == questionID).ToList().Select(ef => ef.ToWCF(authentication)).ToList();
        }

        /// <summary>
        /// The client filter goes through the answer's parent client questionnaire, whose ClientID
        /// must match.
        /// </summary>
        internal IEnumerable<QuestionnaireAnswer> GetAllQuestionnaireAnswersForClientAndQuestion(int clientID, int questionID, Authentication authentication)
        {
            return this.drAnswers.Get(ef => ef.HIFIS_ClientQuestionnaires.ClientID == clientID && ef.QuestionID == questionID).ToList().Select(ef => ef.ToWCF(authentication)).ToList();
        }

        internal QuestionnaireAnswer GetQuestionnaireAnswer(int questionnaireAnswerID, Authentication authentication)
        {
            return drAnswers.GetByID(questionnaireAnswerID).ToWCF(authentication);
        }

        /// <summary>
        /// Returns the generated QuestionAnsweredID in ObjectID after the save.
        /// </summary>
        internal WCFValidationResult AddQuestionnaireAnswer(QuestionnaireAnswer wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                var ef = wcf.ToEF(authentication);
                try
                {
                    this.drAnswers.Add(ef);
                    UnitOfWork.SaveChanges();
                    result.ObjectID = ef.QuestionAnsweredID;
                }
                catch (Exception exc)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, exc);
                }
            }
            return result;
        }
        /// <summary>
        /// Replaces one stored answer with the mapped entity and saves immediately.
        /// </summary>
        internal WCFValidationResult UpdateQuestionnaireAnswer(QuestionnaireAnswer wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                var ef = wcf.ToEF(authentication);
                try
                {
                    this.drAnswers.Update(ef);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception exc)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, exc);
                }
            }
            return result;
        }


        /// <summary>
        /// Removes by ID; any multi-select rows of the answer are not staged for removal by this
        /// method.
        /// </summary>
        internal WCFValidationResult RemoveQuestionnaireAnswer(int questionnaireAnswerID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {

                this.drAnswers.Remove(questionnaireAnswerID);
                UnitOfWork.SaveChanges();
            }
            catch (Exception exc)
            {
                Helper.FormatErrorMessageValidationResults(ref result, exc);
            }
            return result;
        }

        #endregion

        #region ClientQuestionnaires

        /// <summary>
        /// Loads every client questionnaire row with no filter. The mapping Select is deferred, so
        /// ToWCF runs only when the caller enumerates the result.
        /// </summary>
        internal IEnumerable<ClientQuestionnaire> GetAllClientQuestionnaires(Authentication authentication)
        {
            return this.drClientQuestionnaires.Get().ToList().Select(ef => ef.ToWCF(authentication));
        }

        /// <summary>
        /// The client filter and applyFilters are composed on the IQueryable before ToList, so all
        /// filtering is done in the query; each row is then mapped with ToWCFMiniList.
        /// </summary>
        internal List<ClientQuestionnaire> GetQuestionnaireHistoryForClient(int clientID, QuestionnaireFilter filters, Authentication authentication)
        {
            return applyFilters(this.drClientQuestionnaires.Get(cq => cq.ClientID == clientID), filters).ToList().Select(r => r.ToWCFMiniList(authentication)).ToList();
        }
        /// <summary>
        /// Same filtering as GetQuestionnaireHistoryForClient, but each row is mapped with
        /// ToWCFExcel.
        /// </summary>
        internal List<ClientQuestionnaire> GetQuestionnaireHistoryForClientExcel(int clientID, QuestionnaireFilter filters, Authentication authentication)
        {
            return applyFilters(this.drClientQuestionnaires.Get(cq => cq.ClientID == clientID), filters).ToList().Select(r => r.ToWCFExcel(authentication)).ToList();
        }

        /// <summary>
        /// The ToWCF mapping is deferred here too and runs when the caller enumerates.
        /// </summary>
        internal IEnumerable<ClientQuestionnaire> GetAllClientQuestionnairesForClient(int clientID, Authentication authentication)
        {
            return this.drClientQuestionnaires.Get(ef => ef.ClientID == clientID).ToList().Select(ef => ef.ToWCF(authentication));
        }
        internal ClientQuestionnaire GetClientQuestionnaire(int clientQuestionnaireID, Authentication authentication)
        {
            return drClientQuestionnaires.GetByID(clientQuestionnaireID).ToWCF(authentication);
        }

        /// <summary>
        /// No validator call here, unlike the other Add methods. Helper.UpdateClientState runs only
        /// after the save succeeds, so a failed save skips it; an exception thrown by it is also
        /// reported in the result. ObjectID carries the generated ClientQuestionnaireID.
        /// </summary>
        internal WCFValidationResult AddClientQuestionnaire(ClientQuestionnaire wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            var ef = wcf.ToEF(authentication);
            try
            {
                this.drClientQuestionnaires.Add(ef);
                UnitOfWork.SaveChanges();
                Helper.UpdateClientState(wcf.ClientID, UnitOfWork);
                result.ObjectID = ef.ClientQuestionnaireID;
            }
            catch (Exception exc)
            {
                Helper.FormatErrorMessageValidationResults(ref result, exc);
            }
            return result;
        }

        /// <summary>
        /// Each mapped answer with ID 0 is treated as new and added. An existing answer has its
        /// stored multi-select rows removed by predicate, the incoming set re-added when present,
        /// and the answer updated. The parent update and all of these changes commit in one save.
        /// The separate multi-select repository is built on the same unit of work as the fields, so
        /// its changes join that save.
        /// </summary>
        internal WCFValidationResult UpdateClientQuestionnaire(ClientQuestionnaire wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                var ef = wcf.ToEF(authentication);
                try
                {
                    DataRepository<HIFIS_MultiSelectAnswers> deleteMulti = new DataRepository<HIFIS_MultiSelectAnswers>(UnitOfWork);
                    foreach (var qa in ef.HIFIS_QuestionAnswered)
                    {
                        if (qa.QuestionAnsweredID == 0)
                            this.drAnswers.Add(qa);
                        else
                        {
                            deleteMulti.RemoveAll(ms => ms.QuestionAnsweredID == qa.QuestionAnsweredID);
                            if(qa.HIFIS_MultiSelectAnswers != null)
                                deleteMulti.Add(qa.HIFIS_MultiSelectAnswers);
                            this.drAnswers.Update(qa);
                        }
                    }
                    this.drClientQuestionnaires.Update(ef);
                    UnitOfWork.SaveChanges();
                    result.ObjectID = ef.ClientQuestionnaireID;
                }
                catch (Exception exc)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, exc);
                }
            }
            return result;
        }

        #endregion

        /// <summary>
        /// With incompleteOnly, lists active questionnaires linked to the current organization that
        /// this client has no record for yet; otherwise it lists every active questionnaire linked
        /// to that organization. Both branches sort by Name in the query before mapping to list
        /// items.
        /// </summary>
        internal List<ListItem> GetQuestionnairesList(int clientID, bool incompleteOnly, Authentication authentication)
        {
            IEnumerable<HIFIS_Questionnaires> ef = incompleteOnly ? this.drQuestionnarires.Get(q => !q.HIFIS_ClientQuestionnaires.Where(cq => cq.ClientID == clientID).Any() && q.ActiveYN == "Y" && q.HIFIS_Questionnaires_SP.Any(w => w.OrganizationID == authentication.CurrentOrgID)).OrderBy(q => q.Name)
                                    : this.drQuestionnarires.Get(q => q.HIFIS_Questionnaires_SP.Any(w => w.OrganizationID == authentication.CurrentOrgID
                                     && q.ActiveYN == "Y")).OrderBy(q => q.Name);

            List<ListItem> items = new List<ListItem>();
            items.AddRange(ef.Select(ef2 => ef2.ToListItem(authentication)));

            return items;
        }


        #region QuestionnaireHistory


        /// <summary>
        /// Limits rows to client questionnaires recorded under the current organization, then
        /// applies the optional filters in the same query before mapping with ToWCFMiniOrgList.
        /// </summary>
        internal List<ClientQuestionnaire> GetQuestionnaireHistoryForOrg(QuestionnaireFilter filters, Authentication authentication)
        {
            return applyFilters(this.drClientQuestionnaires.Get(s => s.OrgID == authentication.CurrentOrgID), filters).ToList().Select(r => r.ToWCFMiniOrgList(authentication)).ToList();
        }

        /// <summary>
        /// Same query as GetQuestionnaireHistoryForOrg with the Excel mapping.
        /// </summary>
        internal List<ClientQuestionnaire> GetQuestionnaireHistoryForOrgExcel(QuestionnaireFilter filters, Authentication authentication)
        {
            return applyFilters(this.drClientQuestionnaires.Get(s => s.OrgID == authentication.CurrentOrgID), filters).ToList().Select(r => r.ToWCFExcel(authentication)).ToList();
        }
        /// <summary>
        /// Adds Where clauses to the query without running it; a null filter object returns the
        /// query unchanged, and each null field skips its condition. With OrganizationID 5, a row
        /// from organization 7 is kept when that organization's PrivacyYN is "N" and dropped when
        /// it is "Y"; a row from organization 5 is always kept. When both fields are set, both
        /// conditions must hold.
        /// </summary>
        private IQueryable<HIFIS_ClientQuestionnaires> applyFilters(IQueryable<HIFIS_ClientQuestionnaires> query, QuestionnaireFilter filters)
        {
            if (filters == null)
                return query;

            if (filters.OrganizationID != null)
            {
                query = query.Where(si => si.HIFIS_Organizations.PrivacyYN == "N" || si.HIFIS_Organizations.OrganizationID == filters.OrganizationID);
            }
            if (filters.QuestionnaireID != null)
            {
                query = query.Where(si => si.HIFIS_Questionnaires.QuestionnaireID == filters.QuestionnaireID);
            }
            return query;
        }
        #endregion

        /// <summary>
        /// ef is typed as IEnumerable, so OrderBy binds to the in-memory LINQ method: the rows are
        /// fetched first and then sorted by Name before mapping.
        /// </summary>
        internal List<ListItem> GetAnswerList(int questionId, Authentication authentication)
        {
            IEnumerable<HIFIS_QuestionDropDown> ef = drDropdowns.Get(w => w.QuestionID == questionId);
            ef = ef.OrderBy(o => o.Name);

            List<ListItem> items = new List<ListItem>();
            items.AddRange(ef.Select(ef2 => ef2.ToAnswerListItem(authentication)));

            return items;
        }
        /// <summary>
        /// The lookup runs outside the try. Each collection is copied with ToList before looping
        /// because removing entities can change the navigation collections being iterated.
        /// Multi-select rows go before their answer and answers before the client questionnaire,
        /// and a single save commits all the removals.
        /// </summary>
        internal WCFValidationResult DeleteClientQuestionnaire(int clientQuestionnaireID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            var ef = drClientQuestionnaires.GetByID(clientQuestionnaireID);
            try
            {
                foreach (var item in ef.HIFIS_QuestionAnswered.ToList())
                {
                    foreach (var multiAnswers in item.HIFIS_MultiSelectAnswers.ToList())
                    {
                        this.drMultiAnswers.Remove(multiAnswers);
                    }
                    this.drAnswers.Remove(item);
                }

                this.drClientQuestionnaires.Remove(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception exc)
            {
                Helper.FormatErrorMessageValidationResults(ref result, exc);
            }
            return result;
        }



        /// <summary>
        /// The whole collection is validated in one call. Each answer is then added and saved on
        /// its own, so earlier answers stay committed when a later one throws; the exception goes
        /// into the result and the loop continues. ObjectID ends as the ClientQuestionnaireID of
        /// the last answer saved.
        /// </summary>
        internal WCFValidationResult AddQuestionnaireAnswers(IEnumerable<QuestionnaireAnswer> wcfs, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcfs, ref result))
            {
                foreach (QuestionnaireAnswer qa in wcfs)
                {
                    var ef = qa.ToEF(authentication);
                    try
                    {
                        this.drAnswers.Add(ef);
                        UnitOfWork.SaveChanges();
                        result.ObjectID = ef.ClientQuestionnaireID;
                    }
                    catch (Exception exc)
                    {
                        Helper.FormatErrorMessageValidationResults(ref result, exc);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reconciles the link rows of wcf.QuestionnaireID with wcf.SelectedSPs without saving;
        /// callers commit. Links no longer selected are only removed when Helper.HasRightsTo
        /// returns their organization for the current right. Example: stored {1,2,3}, selected
        /// {2,4}, HasRightsTo keeps {1}: link 1 is removed, 3 stays, and 4 is added. Except yields
        /// distinct values, so a repeated selected ID is added once.
        /// </summary>
        private void UpdateProvidersForQuestionnaire(Questionnaire wcf, Authentication authentication)
        {
            List<int> setToRemove = Helper.HasRightsTo(this.drQuestionnairesSP.Get(x => x.QuestionnaireID == wcf.QuestionnaireID && !wcf.SelectedSPs.Contains(x.OrganizationID)).Select(y => y.OrganizationID).ToList(), authentication.CurrentRightID, authentication);
            this.drQuestionnairesSP.RemoveAll(ef => ef.QuestionnaireID == wcf.QuestionnaireID && setToRemove.Contains(ef.OrganizationID));

            // Read after the removals are staged; the removed organizations are not in
            // SelectedSPs, so they cannot affect which links are added.
            List<int> existingSPs = this.drQuestionnairesSP.Get(x => x.QuestionnaireID == wcf.QuestionnaireID).Select(sp => sp.OrganizationID).ToList();
            foreach (int orgID in wcf.SelectedSPs.Except(existingSPs))
            {
                this.drQuestionnairesSP.Add(new HIFIS_Questionnaires_SP() { OrganizationID = orgID, QuestionnaireID = wcf.QuestionnaireID });
            }
        }

    }
}
