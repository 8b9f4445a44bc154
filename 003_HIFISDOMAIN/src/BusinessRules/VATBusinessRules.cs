/*
 * Serves the VAT intake operations of the domain layer. It reads intakes with their scoring
 * summaries, searches them, saves answered questions, creates, updates and deletes intakes along
 * with the service records they belong to, and scores answer sets. Every repository field is built
 * on the shared UnitOfWork, so changes staged through any of them are committed together when
 * UnitOfWork.SaveChanges runs. Update is the main write path: it maps the contract onto the stored
 * intake and saves it, upserts the answers through SaveQuestions, then runs CalculateVATScore and
 * writes the result into the intake's scoring summary row, which Insert creates empty. Save,
 * insert, update, delete and rescoring methods catch exceptions and report them in a
 * WCFValidationResult, while the intake readers return null or an empty list instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DATA.Repositories;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.Labels;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.BusinessRules.VAT;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Business rules for VAT intakes, built on ServiceBusinessRules so that intake inserts and
    /// updates also go through the base service insert and update.
    /// </summary>
    class VATBusinessRules : ServiceBusinessRules
    {
        #region Data Repositories
        /// <summary>
        /// Each repository below is created in the constructor on this.UnitOfWork, so adds, updates
        /// and removes made through any of them are staged in one change set and persist only when
        /// UnitOfWork.SaveChanges is called.
        /// </summary>
        DataRepository<HIFIS_VAT_AssessmentQuestions> drQuestions;
        DataRepository<HIFIS_VAT_Intake_QuestionsAnswered> drQuestionsAnswered;
        DataRepository<HIFIS_VAT_Intake> drVATIntake;
        DataRepository<HIFIS_VAT_CommonPlaceTypes> drCommonPlaceTypes;
        DataRepository<HIFIS_VAT_HealthCareTypes> drHealthCareTypes;
        DataRepository<HIFIS_VAT_HistoryofHousingTypes> drHousingHistoryTypes;
        DataRepository<HIFIS_VAT_HistoryofHousingFamilyTypes> drHousingHistoryFamilyTypes;
        DataRepository<HIFIS_VAT_AssessmentPeriodTypes> drAssessmentPeriodTypes;
        DataRepository<HIFIS_VAT_PreScreenPeriodTypes> drPreScreenPeriodTypes;
        DataRepository<HIFIS_VAT_AssessmentCategoryTypes> drCategoryTypes;
        DataRepository<HIFIS_VAT_ScoringSummary> drScoringSummary;
        #endregion

        /// <summary>
        /// Initializes a new instance of the VATBusinessRules class.
        /// </summary>
        /// <param name="unitOfWork">The UnitOfWork to use for all data queries and persistence.</param>
        public VATBusinessRules(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
            // All repositories share the UnitOfWork handed to the base constructor, so entities
            // loaded through one can be updated or removed through another in the same save.
            drQuestions = new DataRepository<HIFIS_VAT_AssessmentQuestions>(this.UnitOfWork);
            drQuestionsAnswered = new DataRepository<HIFIS_VAT_Intake_QuestionsAnswered>(this.UnitOfWork);
            drVATIntake = new DataRepository<HIFIS_VAT_Intake>(this.UnitOfWork);
            drCommonPlaceTypes = new DataRepository<HIFIS_VAT_CommonPlaceTypes>(this.UnitOfWork);
            drHealthCareTypes = new DataRepository<HIFIS_VAT_HealthCareTypes>(this.UnitOfWork);
            drHousingHistoryTypes = new DataRepository<HIFIS_VAT_HistoryofHousingTypes>(this.UnitOfWork);
            drHousingHistoryFamilyTypes = new DataRepository<HIFIS_VAT_HistoryofHousingFamilyTypes>(this.UnitOfWork);
            drAssessmentPeriodTypes = new DataRepository<HIFIS_VAT_AssessmentPeriodTypes>(this.UnitOfWork);
            drPreScreenPeriodTypes = new DataRepository<HIFIS_VAT_PreScreenPeriodTypes>(this.UnitOfWork);
            drCategoryTypes = new DataRepository<HIFIS_VAT_AssessmentCategoryTypes>(this.UnitOfWork);
            drScoringSummary = new DataRepository<HIFIS_VAT_ScoringSummary>(this.UnitOfWork);
        }

        /// <summary>
        /// Gets a VATIntake given a IntakeID
        /// </summary>
        /// <param name="intakeID"></param>
        /// <returns>VATIntake</returns>
        public VATIntake GetIntakeByID(int intakeID, Authentication authentication)
        {
            VATIntake intake;
            try
            {
                // The intake is looked up by key and mapped to the contract; any failure here,
                // including a missing row, ends in the catch below and the method returns null.
                HIFIS_VAT_Intake intakeEF = drVATIntake.GetByID(intakeID);
                intake = VATMapper.ToWCF(intakeEF, authentication);
                
                // this part is to also get the score summary as this will be needed in the case where homepage stuff
                HIFIS_VAT_ScoringSummary newestScore = drScoringSummary.Get(scs => scs.IntakeID == intakeID).FirstOrDefault();
                // The summary used is whichever row the repository returns first for this intake,
                // since no ordering is applied. When the intake has no summary row, ScoreSummary
                // is not touched here.
                if(newestScore != null)
                {
                    // Score fields are copied one by one onto a new VATScoreSummary, so a score
                    // field added to the entity shows up on the contract only if it is also added
                    // to this list and to the matching lists in GetClientList and GetList.
                    intake.ScoreSummary = new VATScoreSummary();
                    intake.ScoreSummary.IntakeID = newestScore.IntakeID;
                    intake.ScoreSummary.ScoringSummaryID = newestScore.ScoringSummaryID;
                    intake.ScoreSummary.SSScore = newestScore.SSScore;
                    intake.ScoreSummary.BNScore = newestScore.BNScore;
                    intake.ScoreSummary.IMRScore = newestScore.IMRScore;
                    intake.ScoreSummary.MRScore = newestScore.MRScore;
                    intake.ScoreSummary.OOScore = newestScore.OOScore;
                    intake.ScoreSummary.MHScore = newestScore.MHScore;
                    intake.ScoreSummary.SUScore = newestScore.SUScore;
                    intake.ScoreSummary.CScore = newestScore.CScore;
                    intake.ScoreSummary.SBScore = newestScore.SBScore;
                    intake.ScoreSummary.HScore = newestScore.HScore;
                    intake.ScoreSummary.TotalScore = newestScore.TotalScore;
                }
            }
            catch (Exception)
            {
                // Callers get null both for a missing intake and for any error in mapping or
                // reading the score, so they cannot tell the two apart.
                intake = null;
            }

            return intake;
        }

        /// <summary>
        /// Gets a VATIntake list given a clientID excluding any organizational privacy organizations
        /// </summary>
        /// <param name="clientID"></param>
        /// <returns>VATIntake</returns>
        public List<VATIntake> GetClientList(int clientID, VATTypes VATType, Authentication authentication)
        {
            List<VATIntake> listVAT;
            try
            {
                // Only VATTypes.VAT is queried. Any other type returns null, while an exception
                // returns an empty list, so callers see three shapes: a filled list, an empty list
                // or null.
                if (VATType == VATTypes.VAT)
                {
                    // An intake belongs to the client when the first client-service row flagged
                    // PrimaryClientYN "Y" on its service has this ClientID. Intakes from
                    // organizations with PrivacyYN "N" are kept, as are those from the caller's
                    // current organization even if it is private. AsEnumerable ends the database
                    // query so that VATMapper.ToWCFMeta runs in memory on the loaded rows.
                    listVAT = drVATIntake.Get(i => i.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().ClientID == clientID)
                                         .Where(i => i.IntakeType == (short)VATType)
                                         .Where(i => i.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || i.HIFIS_Services.HIFIS_Organizations.OrganizationID == authentication.CurrentOrgID)
                                         .AsEnumerable()
                                         .Select(i => VATMapper.ToWCFMeta(i, authentication))
                                        .ToList();
                }
                else
                {
                    listVAT = null;
                }
            }
            catch (Exception)
            {
                // A failed query gives an empty list rather than null, so the score loop below
                // simply does nothing.
                listVAT = new List<VATIntake>();
            }

            //this is being done here as the wcf data contracts keep getting too complex and god forbid we have to make a circular reference again..
            //but it would be good to work out why this is an issue here as it doesnt seem to be at the relationships
            if(listVAT != null)
            {
                // The scoring summary is fetched with its own query for each intake, so a list of
                // 50 intakes issues 50 more queries after the main one.
                foreach(VATIntake intake in listVAT)
                {
                    HIFIS_VAT_ScoringSummary newestScore = drScoringSummary.Get(scs => scs.IntakeID == intake.IntakeID).FirstOrDefault();
                    if (newestScore != null)
                    {
                        intake.ScoreSummary = new VATScoreSummary();
                        intake.ScoreSummary.IntakeID = newestScore.IntakeID;
                        intake.ScoreSummary.ScoringSummaryID = newestScore.ScoringSummaryID;
                        intake.ScoreSummary.SSScore = newestScore.SSScore;
                        intake.ScoreSummary.BNScore = newestScore.BNScore;
                        intake.ScoreSummary.IMRScore = newestScore.IMRScore;
                        intake.ScoreSummary.MRScore = newestScore.MRScore;
                        intake.ScoreSummary.OOScore = newestScore.OOScore;
                        intake.ScoreSummary.MHScore = newestScore.MHScore;
                        intake.ScoreSummary.SUScore = newestScore.SUScore;
                        intake.ScoreSummary.CScore = newestScore.CScore;
                        intake.ScoreSummary.SBScore = newestScore.SBScore;
                        intake.ScoreSummary.HScore = newestScore.HScore;
                        intake.ScoreSummary.TotalScore = newestScore.TotalScore;
                    }
                }
            }

            return listVAT;
        }

        /// <summary>
        /// Gets an VATIntake List according to the specified filters for searching past VAT
        /// </summary>
        /// <param name="authentication"></param>
        /// <param name="VATType">The type of VAT being searched for</param>
        /// <param name="filters"> The parameters received from the searchbar fields</param>
        /// <returns>the VAT assessments which match the searched deets</returns>
        public List<VATIntake> GetList(Authentication authentication, VATTypes VATType, VATFilter filters, bool OrgFilter = false)
        {
            List<VATIntake> vats;
            try
            {
                // With OrgFilter true, the search is limited to intakes whose service belongs to
                // the caller's current organization. With it false, intakes of every organization
                // are searched, and privacy is applied only if applyFilters is given an
                // OrganizationID.
                if (OrgFilter)
                {
                    if (VATType == VATTypes.VAT)
                    {
                        // The organization and type conditions are applied before applyFilters
                        // adds the search-bar conditions, and the whole chain runs as one database
                        // query until AsEnumerable hands the rows to the mapper.
                        vats = applyFilters(drVATIntake.Get(null).Where(s => s.HIFIS_Services.OrganizationID == authentication.CurrentOrgID
                                                                && s.IntakeType == (short)VATType), filters)
                                                    .AsEnumerable()
                                                    .Select(i => VATMapper.ToWCFMeta(i, authentication))
                                                    .ToList();
                    }
                    else
                    {
                        vats = null;
                    }
                }
                else
                {
                    // Without OrgFilter, only the intake type limits the base query, so the
                    // caller's VATFilter decides which organizations are visible.
                    if (VATType == VATTypes.VAT)
                    {
                        vats = applyFilters(drVATIntake.Get(null).Where(s => s.IntakeType == (short)VATType), filters)
                                                    .AsEnumerable()
                                                    .Select(i => VATMapper.ToWCFMeta(i, authentication))
                                                    .ToList();
                    }
                    else
                    {
                        vats = null;
                    }
                }
            }
            catch
            {
                // As in GetClientList, an error yields an empty list, while a non-VAT type yields
                // null.
                vats = new List<VATIntake>();
            }

            if (vats != null)
            {
                // Each returned intake gets its scoring summary in a separate query, taken as the
                // first row found for that IntakeID.
                foreach (VATIntake intake in vats)
                {
                    HIFIS_VAT_ScoringSummary newestScore = drScoringSummary.Get(scs => scs.IntakeID == intake.IntakeID).FirstOrDefault();
                    if (newestScore != null)
                    {
                        intake.ScoreSummary = new VATScoreSummary();
                        intake.ScoreSummary.IntakeID = newestScore.IntakeID;
                        intake.ScoreSummary.ScoringSummaryID = newestScore.ScoringSummaryID;
                        intake.ScoreSummary.SSScore = newestScore.SSScore;
                        intake.ScoreSummary.BNScore = newestScore.BNScore;
                        intake.ScoreSummary.IMRScore = newestScore.IMRScore;
                        intake.ScoreSummary.MRScore = newestScore.MRScore;
                        intake.ScoreSummary.OOScore = newestScore.OOScore;
                        intake.ScoreSummary.MHScore = newestScore.MHScore;
                        intake.ScoreSummary.SUScore = newestScore.SUScore;
                        intake.ScoreSummary.CScore = newestScore.CScore;
                        intake.ScoreSummary.SBScore = newestScore.SBScore;
                        intake.ScoreSummary.HScore = newestScore.HScore;
                        intake.ScoreSummary.TotalScore = newestScore.TotalScore;
                    }
                }
            }

            return vats;
        }

        /// <summary>
        /// Returns the assessment questions for one intake type, each paired with its own score
        /// options.
        /// </summary>
        public List<VATAssessmentQuestion> GetQuestionsByType(short VATIntakeTypeID, Authentication authentication)
        {
            List<VATAssessmentQuestion> lstQuestions = new List<VATAssessmentQuestion>();

            try
            {
                // ToList loads the questions before Select, so the navigation to their scores and
                // the mapper call both run in memory. Each question's scores are narrowed to its
                // own AssessmentQuestionID and sorted by ScoreValue ascending, so the mapper
                // receives the options lowest score first, for example 0, 1, 2.
                lstQuestions = drQuestions.Get(q => q.HIFIS_VAT_IntakeTypes.ID == VATIntakeTypeID)
                                                                    .ToList()
                                                                    .Select(q => 
                                                                            VATMapper.ToWCF(q, q.HIFIS_VAT_AssessmentQuestions_Scores.Where(a => a.AssessmentQuestionID == q.AssessmentQuestionID)
                                                                                                                                     .OrderBy(s => s.ScoreValue)
                                                                                                                                     .ToList()
                                                                                                                                     , authentication))
                                                                    .ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return lstQuestions;
        }

        /// <summary>
        /// Upserts a batch of answers for one intake and commits them in a single save.
        /// </summary>
        public WCFValidationResult SaveQuestions(List<VATQuestionAnswered> questions, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                // The intake is taken from the first answer's IntakeID, so every answer in the
                // list is treated as belonging to that intake. With an empty list, FirstOrDefault
                // returns null, reading IntakeID throws, and the catch turns it into an error
                // result.
                HIFIS_VAT_Intake intake = drVATIntake.GetByID(questions.FirstOrDefault().IntakeID);
                // If the intake does not exist, nothing is staged and the result is marked as an
                // error without a message.
                if (intake != null)
                {
                    // Existing answers for the intake are loaded once, and each incoming answer is
                    // matched against this in-memory list.
                    List<HIFIS_VAT_Intake_QuestionsAnswered> exitingQuestions = drQuestionsAnswered.Get(qa => qa.IntakeID == intake.IntakeID).ToList();

                    foreach (VATQuestionAnswered question in questions)
                    {
                        // Matching is by the question's Component value, not by answer ID. An
                        // incoming answer whose Component already has a stored answer updates that
                        // row, taking the first match if several share it, and any other answer is
                        // added as a new row.
                        var qEF = exitingQuestions.Where(qa => qa.HIFIS_VAT_AssessmentQuestions.Component.Equals(question.Component)).FirstOrDefault();
                        if (qEF == null)
                        {
                            HIFIS_VAT_Intake_QuestionsAnswered newQuestion = VATMapper.ToEF(question, authentication);
                            drQuestionsAnswered.Add(newQuestion);
                        }
                        else
                        {
                            HIFIS_VAT_Intake_QuestionsAnswered newQuestion = VATMapper.ToEF(qEF, question, authentication);
                            drQuestionsAnswered.Update(newQuestion);
                        }
                    }


                    // One SaveChanges commits all the adds and updates, so a failure saves none of
                    // this batch.
                    this.UnitOfWork.SaveChanges();
                }
                else
                {
                    result.ValidationResultCode = ValidationResultCode.Error;
                }
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        /// <summary>
        /// Adds or updates one answer, matched on both IntakeID and IntakeQuestionsAnswerID. The
        /// change is staged in the shared UnitOfWork here and persists when a later SaveChanges
        /// runs on that UnitOfWork.
        /// </summary>
        public WCFValidationResult SaveQuestion(VATQuestionAnswered question, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                HIFIS_VAT_Intake_QuestionsAnswered exitingQuestion = drQuestionsAnswered.Get(qa => qa.IntakeID == question.IntakeID && qa.IntakeQuestionsAnswerID == question.IntakeQuestionsAnswerID).FirstOrDefault();
                if (exitingQuestion == null)
                {
                    HIFIS_VAT_Intake_QuestionsAnswered newQuestion = VATMapper.ToEF(question, authentication);
                    drQuestionsAnswered.Add(newQuestion);
                }
                else
                {
                    HIFIS_VAT_Intake_QuestionsAnswered newQuestion = VATMapper.ToEF(exitingQuestion, question, authentication);
                    drQuestionsAnswered.Update(newQuestion);
                }
            }
            catch(Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }

            return result;
        }


        /// <summary>
        /// Inserts an VATIntake and its child object
        /// </summary>
        /// <param name="intake"></param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult Insert(VATIntake VATIntake, Authentication authentication)
        {
            // Both branches below run the same sequence: base service insert, intake insert and
            // save, empty scoring summary insert and save, then the client state update.
            WCFValidationResult result = new WCFValidationResult(false);

            if(VATIntake.IntakeTypeID == (short)VATTypes.VAT)
            { 
                try
                {
                    // The base service insert runs before the intake entity is mapped from the
                    // same contract object.
                    base.Insert(VATIntake, authentication);

                    HIFIS_VAT_Intake vatIntakeEF = VATMapper.ToEF(VATIntake, authentication);
                    drVATIntake.Add(vatIntakeEF);

                    // This first save gives vatIntakeEF.IntakeID the key assigned on insert, which
                    // the scoring summary below needs.
                    this.UnitOfWork.SaveChanges();

                    // A summary row holding only the IntakeID is created with every intake.
                    // ScoreVATAssessments updates the existing row without creating one, so it
                    // depends on this row being present.
                    HIFIS_VAT_ScoringSummary scores = new HIFIS_VAT_ScoringSummary
                    {
                        IntakeID = vatIntakeEF.IntakeID,
                    };
                    drScoringSummary.Add(scores);

                    // The second save commits the summary. Helper.UpdateClientState then runs on
                    // the same UnitOfWork for the intake's primary client.
                    this.UnitOfWork.SaveChanges();

                    //update the client state
                    Helper.UpdateClientState(VATIntake.PrimaryClientID, this.UnitOfWork);

                    // On success, ObjectID carries the new intake's key back to the caller.
                    result.ObjectID = vatIntakeEF.IntakeID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            else
            {
                // Types other than VATTypes.VAT go through the same steps as the branch above.
                try
                {
                    base.Insert(VATIntake, authentication);

                    HIFIS_VAT_Intake VATIntakeEF = VATMapper.ToEF(VATIntake, authentication);
                    drVATIntake.Add(VATIntakeEF);

                    this.UnitOfWork.SaveChanges();

                    HIFIS_VAT_ScoringSummary scores = new HIFIS_VAT_ScoringSummary
                    {
                        IntakeID = VATIntakeEF.IntakeID,
                    };
                    drScoringSummary.Add(scores);

                    this.UnitOfWork.SaveChanges();

                    //update the client state
                    Helper.UpdateClientState(VATIntake.PrimaryClientID, this.UnitOfWork);

                    result.ObjectID = VATIntakeEF.IntakeID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Updates an VATIntake
        /// </summary>
        /// <param name="VATIntake"></param>
        /// <returns>WCFValidationResult</returns>
        public WCFValidationResult Update(VATIntake VATIntake, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                // The stored intake is loaded first and its ServiceID is copied onto the contract,
                // so base.Update works on the service already linked to the intake. A missing
                // intake makes entity null, and the next line throws into the catch.
                HIFIS_VAT_Intake entity = drVATIntake.GetByID(VATIntake.IntakeID);
                VATIntake.ServiceID = entity.ServiceID;
                base.Update(VATIntake, authentication);

                // The mapper merges the contract's values into the tracked entity instead of
                // creating a new one, so EF records the changes on the loaded row.
                entity = VATMapper.ToEF(VATIntake, entity, authentication);

                // A new document is saved only when an attachment is supplied and its DocumentID
                // differs from the one linked now. A separate HIFISEntities context clears the
                // intake's document link, adds the mapped document and saves it, and the new
                // DocumentID is then copied onto the tracked entity before the main save.
                if (VATIntake.Attachment != null && entity.DocumentID != VATIntake.Attachment.DocumentID)
                {
                    var dbContext = new HIFISEntities();
                    dbContext.HIFIS_VAT_Intake.Single(v => v.IntakeID == entity.IntakeID).HIFIS_Documents = null;
                    dbContext.HIFIS_Documents.Add(entity.HIFIS_Documents);
                    dbContext.SaveChanges();
                    entity.DocumentID = entity.HIFIS_Documents.DocumentID;
                }

                drVATIntake.Update(entity);

                // The intake is committed before the answers are saved, so it stays saved even if
                // SaveQuestions reports an error.
                this.UnitOfWork.SaveChanges();

                //save the questions..
                result = SaveQuestions(VATIntake.QuestionsAnswered, authentication);
                // The result from SaveQuestions replaces the initial result. Scores are
                // recalculated only when it reports Success; otherwise that result goes back to
                // the caller with ObjectID still set below.
                if (result.ValidationResultCode == ValidationResultCode.Success)
                {
                    // The score is worked out from the answers in the contract that was just
                    // saved, not from rows read back from the database.
                    VATScoreSummary score = CalculateVATScore(VATIntake.QuestionsAnswered, VATIntake.IntakeTypeID, VATIntake.PrimaryClientID, authentication, VATIntake.PregnancyYN);

                    //get the right score to save to..
                    HIFIS_VAT_ScoringSummary scoreEF = drScoringSummary.Get(scs => scs.IntakeID == entity.IntakeID).FirstOrDefault();
                    // If an intake has no summary row, one is created and saved at once so there
                    // is a row to write the scores into.
                    if(scoreEF == null)
                    {
                        scoreEF = new HIFIS_VAT_ScoringSummary { IntakeID = entity.IntakeID,  };
                        drScoringSummary.Add(scoreEF);
                        this.UnitOfWork.SaveChanges();
                    }

                    // Every score field of the summary is overwritten with the new calculation.
                    scoreEF.SSScore = score.SSScore;
                    scoreEF.BNScore = score.BNScore;
                    scoreEF.IMRScore = score.IMRScore;
                    scoreEF.MRScore = score.MRScore;
                    scoreEF.OOScore = score.OOScore;
                    scoreEF.MHScore = score.MHScore;
                    scoreEF.SUScore = score.SUScore;
                    scoreEF.CScore = score.CScore;
                    scoreEF.SBScore = score.SBScore;
                    scoreEF.HScore = score.HScore;
                    scoreEF.TotalScore = score.TotalScore;

                    drScoringSummary.Update(scoreEF);
                    this.UnitOfWork.SaveChanges();
                }
                // ObjectID is set whether or not the answers and scores were saved.
                result.ObjectID = entity.IntakeID;
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        /// <summary>
        /// Deletes a VATIntake along with all of its related objects
        /// </summary>
        /// <param name="VATIntakeID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public WCFValidationResult Delete(long VATIntakeID, Authentication authentication)
        {
            // Deletes the intake and its service in one save. Scoring summaries and answers are
            // removed before the intake, and client links, program payments and programs are
            // removed before the service.
            WCFValidationResult result = new WCFValidationResult(false);

            try
            {
                DataRepository<HIFIS_Services> drService = new DataRepository<HIFIS_Services>(this.UnitOfWork);
                DataRepository<HIFIS_Services_SP_Programs> drSSP = new DataRepository<HIFIS_Services_SP_Programs>(this.UnitOfWork);
                DataRepository<HIFIS_Client_Services> drServiceClients = new DataRepository<HIFIS_Client_Services>(this.UnitOfWork);

                // The intake is loaded first because its ServiceID identifies the service to
                // delete. A missing intake makes toRemove null, which throws into the catch.
                HIFIS_VAT_Intake toRemove = drVATIntake.GetByID(VATIntakeID);
                HIFIS_Services serviceToRemove = drService.GetByID(toRemove.ServiceID);

                // ToList copies each navigation collection before the loop, so removing entities
                // does not change the collection being enumerated.
                foreach(var scores in toRemove.HIFIS_VAT_ScoringSummary.ToList())
                {
                    drScoringSummary.Remove(scores);
                }
                foreach(var questions in toRemove.HIFIS_VAT_Intake_QuestionsAnswered.ToList())
                {
                    drQuestionsAnswered.Remove(questions);
                }

                drVATIntake.Remove(toRemove);

                //delete the clients associated with this service
                foreach (var c in serviceToRemove.HIFIS_Client_Services.ToList())
                {
                    drServiceClients.Remove(c);
                }

                DataRepository<HIFIS_Services_SP_Programs> drSerSpProg = new DataRepository<HIFIS_Services_SP_Programs>(this.UnitOfWork);
                DataRepository<HIFIS_Services_Programs_Payment> drSerSpProPay = new DataRepository<HIFIS_Services_Programs_Payment>(this.UnitOfWork);

                // For each program on the service, its payments are removed first, matched by
                // ServicesSPProgramsID, and then the program itself.
                foreach (var spProgram in serviceToRemove.HIFIS_Services_SP_Programs.ToList())
                {
                    drSerSpProPay.RemoveAll(p => p.HIFIS_Services_SP_Programs.ServicesSPProgramsID == spProgram.ServicesSPProgramsID);
                    drSerSpProg.Remove(spProgram);
                }

                drService.Remove(serviceToRemove);
                // A single SaveChanges commits every removal staged above, so a failure deletes
                // none of them.
                this.UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }

            return result;
        }

        /// <summary>
        /// Deletes a service with its VAT intake through a fresh HIFISEntities context instead of
        /// the shared UnitOfWork, so this commit does not include changes staged there.
        /// </summary>
        internal WCFValidationResult DeleteVATService(int serviceID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);

            try
            {
                HIFISEntities dbContext = new HIFISEntities();
                // If the service is not found, or it has no intake, reading IntakeID throws and
                // the catch reports the error.
                var toRemove = dbContext.HIFIS_Services.FirstOrDefault(s => s.ServiceID == serviceID);
                long intakeID = toRemove.HIFIS_VAT_Intake.FirstOrDefault().IntakeID;
                //first remove the questions..
                dbContext.HIFIS_VAT_Intake_QuestionsAnswered.RemoveRange(dbContext.HIFIS_VAT_Intake_QuestionsAnswered.Where(q => q.IntakeID == intakeID)); 
                // Answers, scoring summaries and the intake are removed by IntakeID, and client
                // links and programs by ServiceID, all before the service row itself.
                dbContext.HIFIS_VAT_ScoringSummary.RemoveRange(dbContext.HIFIS_VAT_ScoringSummary.Where(s => s.IntakeID == intakeID));
                dbContext.HIFIS_VAT_Intake.RemoveRange(dbContext.HIFIS_VAT_Intake.Where(i => i.IntakeID == intakeID));

                //first clear the clients from here..
                dbContext.HIFIS_Client_Services.RemoveRange(dbContext.HIFIS_Client_Services.Where(c => c.ServiceID == serviceID));
                dbContext.HIFIS_Services_SP_Programs.RemoveRange(dbContext.HIFIS_Services_SP_Programs.Where(s => s.ServiceID == serviceID));

                dbContext.HIFIS_Services.Remove(toRemove);
                // One save on the separate context commits every removal. After that, ObjectID and
                // Success are set explicitly.
                dbContext.SaveChanges();

                result.ObjectID = serviceID;
                result.ValidationResultCode = ValidationResultCode.Success;
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }

            return result;
        }

        public WCFValidationResult RemoveVATDocument(int VATIntakeID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);

            try
            {
                HIFIS_VAT_Intake vat = drVATIntake.GetByID(VATIntakeID);

                // A document is removed only if the intake links to one. Otherwise the result is
                // an error with the record-not-found label.
                if (vat.DocumentID != null)
                {
                    // The ID is kept before the link is cleared, so the document row can be
                    // removed by key after the intake no longer refers to it. Both changes go into
                    // one SaveChanges.
                    var removedDocumentID = (int)vat.DocumentID;
                    vat.DocumentID = null;
                    vat.HIFIS_Documents = null;
                    drVATIntake.Update(vat);
                    new DataRepository<HIFIS_Documents>(this.UnitOfWork).Remove(removedDocumentID);
                    this.UnitOfWork.SaveChanges();
                    result.ObjectID = vat.IntakeID;
                }
                else
                {
                    result.ValidationResultCode = ValidationResultCode.Error;
                    result.ValidationMessages.Add(Labels.msgRecordNotFound);
                }
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }

            return result;
        }

        /// <summary>
        /// Gets the VAT score
        /// </summary>
        /// <param name="questions"> The answered questions of the assessment</param>
        /// <returns>Returns the VAT score</returns>
        public VATScoreSummary CalculateVATScore(List<VATQuestionAnswered> questions, short VATTypeID, int clientID, Authentication authentication, bool isPregnant = false)
        {
            A_VATCalculation VATCalculation;

            // The calculator is chosen by intake type: VATTypes.VAT uses VATCalculation_VAT, and
            // every other value falls to VATCalculation_Default.
            switch (VATTypeID)
            {
                case (short)VATTypes.VAT:
                    VATCalculation = new VATCalculation_VAT();
                    break;
                default:
                    VATCalculation = new VATCalculation_Default();
                    break;
            }

            // The chosen calculator scores the answer list and returns the summary that Update and
            // ScoreVATAssessments copy onto the stored scoring row.
            return VATCalculation.Calculate(questions);
        }


        /// <summary>
        /// Grabs a VAT Calculator using the type, Calls its "Calculate" method and returns the score
        /// </summary>
        /// <param name="questions">the answered questions of the VAT assessment</param>
        /// <param name="VATTypeID"></param>
        /// <returns></returns>
        public WCFValidationResult CalculateVAT(List<VATQuestionAnswered> questions, short VATTypeID, int clientID, Authentication authentication, bool isPregnant = false)
        {
            // Wraps the score summary in result.Result. No exception is caught here, so a
            // calculator failure reaches the caller.
            WCFValidationResult result = new WCFValidationResult(false);
            result.Result = CalculateVATScore(questions, VATTypeID, clientID, authentication, isPregnant);

            return result;
        }

        #region Lookups

        /// <summary>
        /// Each lookup returns only rows with ActiveYN "Y". The rows are loaded with ToList before
        /// VATMapper.ToWCF turns each into a ListItem.
        /// </summary>
        public List<ListItem> GetCommonPlaceTypesList(Authentication authentication)
        {
            return drCommonPlaceTypes.Get(cp => cp.ActiveYN == "Y" ).ToList()
                                                        .Select(cp => VATMapper.ToWCF(cp, authentication))
                                                        .ToList();
        }

        public List<ListItem> GetHealthCareTypesList(Authentication authentication)
        {
            return drHealthCareTypes.Get(hc => hc.ActiveYN == "Y").ToList()
                                                        .Select(hc => VATMapper.ToWCF(hc, authentication))
                                                        .ToList();
        }

        public List<ListItem> GetHousingHistoryTypesList(Authentication authentication)
        {
            return drHousingHistoryTypes.Get(hh => hh.ActiveYN == "Y").ToList()
                                                        .Select(hh => VATMapper.ToWCF(hh, authentication))
                                                        .ToList();
        }

        public List<ListItem> GetAssessmentPeriodTypesList(Authentication authentication)
        {
            return drAssessmentPeriodTypes.Get(cp => cp.ActiveYN == "Y").ToList()
                                                        .Select(cp => VATMapper.ToWCF(cp, authentication))
                                                        .ToList();
        }

        public List<ListItem> GetPreScreenPeriodTypesList(Authentication authentication)
        {
            return drPreScreenPeriodTypes.Get(hc => hc.ActiveYN == "Y").ToList()
                                                        .Select(hc => VATMapper.ToWCF(hc, authentication))
                                                        .ToList();
        }

        /// <summary>
        /// Both branches run the same active-row query, so the list returned is the same for either
        /// isFamily value.
        /// </summary>
        public List<ListItem> GetCategoryTypesList(bool isFamily, Authentication authentication)
        {
            List<HIFIS_VAT_AssessmentCategoryTypes> types;

            if(isFamily)
            {
                types = drCategoryTypes.Get(ct => ct.ActiveYN == "Y").ToList();
            }
            else
            {
                types = drCategoryTypes.Get(ct => ct.ActiveYN == "Y").ToList();
            }

            return types.Select(ct => VATMapper.ToWCF(ct, authentication))
                                                        .ToList();
        }

        #endregion

        /// <summary>
        /// Recalculates and stores the scores of every intake in the caller's current organization
        /// whose answers all have a ScoreValue.
        /// </summary>
        internal WCFValidationResult ScoreVATAssessments(Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);

            // This selection runs outside the try, so a query failure reaches the caller. All is
            // true for an empty collection, so intakes with no stored answers are also selected
            // and scored.
            List<long> VATIntakeIDs = drVATIntake.Get(null).Where(c => c.HIFIS_Services.OrganizationID == authentication.CurrentOrgID)
                                                            .Where(v => v.HIFIS_VAT_Intake_QuestionsAnswered.All(q => q.ScoreValue != null))
                                                            .Select(i => i.IntakeID).ToList();

            try
            {
                foreach (long id in VATIntakeIDs)
                {
                    HIFIS_VAT_Intake toGrade = drVATIntake.GetByID(id);
                    List<VATQuestionAnswered> questions = new List<VATQuestionAnswered>();
                    // Each intake's stored answers are mapped back to contracts so they can go
                    // through the same CalculateVATScore path that Update uses.
                    questions.AddRange(VATMapper.ToWCFList(toGrade.HIFIS_VAT_Intake_QuestionsAnswered.ToList(), authentication));

                    // The update below needs an existing summary row. When none exists, scoreEF is
                    // null, assigning a score throws, and the catch stops the loop.
                    HIFIS_VAT_ScoringSummary scoreEF = drScoringSummary.Get(scs => scs.IntakeID == toGrade.IntakeID).FirstOrDefault();

                    // The primary client is the first client-service row flagged PrimaryClientYN
                    // "Y", and the stored PregnancyYN flag is converted to a bool for the
                    // calculation.
                    VATScoreSummary score = CalculateVATScore(questions, toGrade.IntakeType, toGrade.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().ClientID, authentication, BaseTableMapper.YNBoolean(toGrade.PregnancyYN));
                    scoreEF.SSScore = score.SSScore;
                    scoreEF.BNScore = score.BNScore;
                    scoreEF.IMRScore = score.IMRScore;
                    scoreEF.MRScore = score.MRScore;
                    scoreEF.OOScore = score.OOScore;
                    scoreEF.MHScore = score.MHScore;
                    scoreEF.SUScore = score.SUScore;
                    scoreEF.CScore = score.CScore;
                    scoreEF.SBScore = score.SBScore;
                    scoreEF.HScore = score.HScore;
                    scoreEF.TotalScore = score.TotalScore;

                    drScoringSummary.Update(scoreEF);
                }
                // Updates are committed once after the loop, so an exception for any intake means
                // none of this call's updates are saved.
                this.UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }

            return result;
        }

        /// <summary>
        /// Adds the optional search-bar conditions to a query that is still unevaluated. A null
        /// filter returns the query unchanged.
        /// </summary>
        private IQueryable<HIFIS_VAT_Intake>applyFilters(IQueryable<HIFIS_VAT_Intake> query, VATFilter filters)
        {
            if (filters == null) return query;

            if (filters.ClientID.HasValue)
            {
                // The client match uses the first client-service row on the intake's service, with
                // no PrimaryClientYN condition like the one in GetClientList.
                query = query.Where(c => c.HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().ClientID == filters.ClientID);
            }
            if (filters.OrganizationID.HasValue)
            {
                // When an OrganizationID is given, intakes from organizations with PrivacyYN "N"
                // are kept, as are those from that organization even if it is private.
                query = query.Where(o => o.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || o.HIFIS_Services.OrganizationID == filters.OrganizationID);
            }
            //Applying filters based on the date range of the query
            if (filters.DaysPast != null)
            {
                // DaysPast 0 removes the date limit by spanning DateTime.MinValue to MaxValue.
                // Otherwise, with DaysPast 7 the range runs from the current moment minus 7 days
                // to 23:59:59 today, so the start keeps the current time of day.
                DateTime oldestDate = (filters.DaysPast == 0) ? DateTime.MinValue : DateTime.Now.Subtract(TimeSpan.FromDays((Double)filters.DaysPast));
                DateTime newestDate = (filters.DaysPast == 0) ? DateTime.MaxValue : DateTime.Today + new TimeSpan(23, 59, 59);

                // Both ends are inclusive and are compared against the intake's StartDateTime.
                query = query.Where(d => d.StartDateTime <= newestDate && d.StartDateTime >= oldestDate);
            }

            return query;
        }
    }
}
