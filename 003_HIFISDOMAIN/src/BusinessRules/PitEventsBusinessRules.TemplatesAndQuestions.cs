/*
 * Copies point-in-time templates together with their questions, updates or replaces templates,
 * removes them, reads the current template's name, and creates or updates questions with automatic
 * numbering for category 3. A copy saves the new template first, then copies each question of the
 * source template under it while recording source-to-copy question IDs in a hashtable. It then
 * re-reads the copy and rewrites parent, dropdown-affected and affected-question links to the new
 * IDs, each through its own fresh HIFISEntities context. Template updates either modify the row in
 * place or remove it and copy again when the source template changed. Exceptions are caught and
 * written into the returned WCFValidationResult instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.EntityDataModel;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using System.Linq;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;



namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class PitEventsBusinessRules : BaseBusinessRules
    {
        #region CreatePitTemplateFromTemplate

        internal WCFValidationResult CreatePitTemplateFromTemplate(PitTemplate wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            // Validation fills result through the ref argument; when it fails nothing is written
            // and that result is returned.
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                //map the wcf to an EF model object
                HIFIS_PiTTemplates ef = PitEventMapper.ToEF(wcf, authentication);
                // Keys are source question IDs and values are the IDs of their copies, e.g. source
                // question 12 copied as 57 stores 12→57. Lookups later cast the entry to int, so a
                // missing key yields null and the cast throws into the nearest catch.
                Hashtable htQuestionIds = new Hashtable();

                //wrap everything in a Try..Catch..
                try
                {
                    //attempt to add the EF object via the data repository
                    this.drPitTemplates.Add(ef);
                    // Saving here generates ef.PitTemplateID, which every copied question needs
                    // before it can be added.
                    this.UnitOfWork.SaveChanges();

                    result.ObjectID = ef.PitTemplateID;

                    // FromPiTTemplateID must be set, otherwise .Value throws and the outer catch
                    // records the error after the template row has already been saved.
                    PitTemplate template = GetPitTemplate(ef.FromPiTTemplateID.Value, authentication, false, false);

                    for (int q = 0; q < template.Questions.Count; q++)
                    {
                        WCFValidationResult questionValidationResult = new WCFValidationResult(false);
                        // Each source question is validated on its own; a failing one returns its
                        // own result at once, leaving the template and any questions copied so far
                        // saved.
                        if (DataObjectValidator.TryValidate(template.Questions[q], ref questionValidationResult))
                        {
                            // The source ID is kept before the question is reassigned, so it can
                            // become the copy's back-reference and the hashtable key.
                            int originalQuestionID = template.Questions[q].QuestionID;
                            template.Questions[q].PitTemplateID = ef.PitTemplateID;
                            // Clearing the questionnaire ties the copy only to the new template.
                            template.Questions[q].PitQuestionnaireID = null;
                            template.Questions[q].FromTemplateQuestionID = originalQuestionID;

                            HIFIS_PiTQuestions newQuestion = PitEventMapper.ToEF(template.Questions[q], authentication);
                            this.drPitQuestions.Add(newQuestion);
                            // Saving per question generates newQuestion.QuestionID, which must
                            // exist before it is stored in the map.
                            this.UnitOfWork.SaveChanges();
                            //store new and old ids in mapping hash table
                            htQuestionIds.Add(template.Questions[q].FromTemplateQuestionID, newQuestion.QuestionID);
                        }
                        else
                        {
                            return questionValidationResult;
                        }

                    }

                    // The copy is re-read so that its questions' parent, dropdown and
                    // affected-question references can be looked up in the map by their source IDs
                    // and rewritten to the copied IDs.
                    PitTemplate newTemplate = GetPitTemplate(ef.PitTemplateID, authentication, false, false);
                    foreach (PitQuestion q in newTemplate.Questions)
                    {
                        if (q.ParentOfQuestionID != null)
                        {
                            try
                            {
                                // Despite its name, oldQuestionID holds the copy's ID taken from
                                // the map; e.g. a parent of 12 with 12→57 becomes 57.
                                int oldQuestionID = (int)htQuestionIds[q.ParentOfQuestionID];
                                // Each link fix uses its own context, so a failure affects only
                                // that link: it is recorded in result and the loop continues.
                                HIFISEntities db = new HIFISEntities();
                                db.Configuration.AutoDetectChangesEnabled = true;
                                HIFIS_PiTQuestions oldQuestion = db.HIFIS_PiTQuestions.Find(q.ParentOfQuestionID);
                                HIFIS_PiTQuestions newQuestion = db.HIFIS_PiTQuestions.Find(oldQuestionID);
                                HIFIS_PiTQuestions q2save = db.HIFIS_PiTQuestions.Find(q.QuestionID);
                                q2save.ParentOfQuestionID = newQuestion.QuestionID;
                                db.Entry(q2save).State = EntityState.Modified;
                                // The source parent loaded above is marked Unchanged so only
                                // q2save is written.
                                db.Entry(oldQuestion).State = EntityState.Unchanged;
                                db.SaveChanges();
                            }
                            catch (Exception ex)
                            {
                                Helper.FormatErrorMessageValidationResults(ref result, ex);

                            }
                        }

                        if (!Helper.IsEmptyOrNull<PitQuestionDropDown>(q.DropdownValues))
                        {
                            foreach (PitQuestionDropDown dd in q.DropdownValues)
                            {
                                if (!Helper.IsEmptyOrNull(dd.AffectedQuestionsIDs))
                                {
                                    // The dropdown row is loaded through the repository and each
                                    // of its affected-question rows has its QuestionID remapped
                                    // through the hashtable.
                                    HIFIS_PiTQuestionDropDown oldDropdownDbObj = drPitDropdowns.GetByID(dd.QuestionPickListID);
                                    foreach (HIFIS_PiTDropDownAffectedQuestions da in oldDropdownDbObj.HIFIS_PiTDropDownAffectedQuestions)
                                    {

                                        try
                                        {
                                            int oldQuestionID = (int)htQuestionIds[da.QuestionID];
                                            HIFISEntities db = new HIFISEntities();
                                            db.Configuration.AutoDetectChangesEnabled = true;
                                            HIFIS_PiTQuestions oldQuestion = db.HIFIS_PiTQuestions.Find(da.QuestionID);
                                            HIFIS_PiTQuestions newQuestion = db.HIFIS_PiTQuestions.Find(oldQuestionID);
                                            HIFIS_PiTDropDownAffectedQuestions da2save = db.HIFIS_PiTDropDownAffectedQuestions.Find(da.DropDownAffectedQuestionID);
                                            // The ID from the map, i.e. the copied question's ID,
                                            // is written directly into the affected-question row.
                                            da2save.QuestionID = oldQuestionID;
                                            db.Entry(da2save).State = EntityState.Modified;
                                            db.Entry(oldQuestion).State = EntityState.Unchanged;
                                            db.SaveChanges();
                                        }
                                        catch (Exception ex)
                                        {
                                            Helper.FormatErrorMessageValidationResults(ref result, ex);

                                        }

                                    }
                                }
                            }
                        }
                        if (!Helper.IsEmptyOrNull(q.AffectedQuestionsIDs))
                        {
                            foreach (int aq in q.AffectedQuestionsIDs)
                            {
                                try
                                {
                                    HIFISEntities db = new HIFISEntities();
                                    db.Configuration.AutoDetectChangesEnabled = true;
                                    // The link row is found by this copied question and the
                                    // affected ID aq, which must be a key in the map; if no row
                                    // matches, q2save is null and the assignment below throws into
                                    // the catch.
                                    HIFIS_PiTQuestionAffectedQuestion q2save = db.HIFIS_PiTQuestionAffectedQuestion.Where(a => a.AffectedQuestionID == aq && a.QuestionID == q.QuestionID).FirstOrDefault();
                                    HIFIS_PiTQuestions oldQuestion = db.HIFIS_PiTQuestions.Find(aq);
                                    int oldQuestionID = (int)htQuestionIds[aq];
                                    HIFIS_PiTQuestions newQuestion = db.HIFIS_PiTQuestions.Find(oldQuestionID);
                                    q2save.AffectedQuestionID = newQuestion.QuestionID;
                                    db.Entry(q2save).State = EntityState.Modified;
                                    db.Entry(oldQuestion).State = EntityState.Unchanged;
                                    db.SaveChanges();
                                }
                                catch (Exception ex)
                                {
                                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                                }
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Rows already saved by earlier SaveChanges calls are not undone here.
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }
        #endregion

        #region UpdatePitTemplate
        internal WCFValidationResult UpdatePitTemplate(PitTemplate wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                //map the wcf to an EF model object
                HIFIS_PiTTemplates efNewtemplate = PitEventMapper.ToEF(wcf, authentication);
                // This line is outside the try; if the row is missing, the comparison below throws
                // inside the try and the catch records it.
                HIFIS_PiTTemplates efOldTemplate = this.drPitTemplates.GetByID(efNewtemplate.PitTemplateID);
                //wrap everything in a Try..Catch..
                try
                {

                    //attempt to update the EF object via the data repository
                    if (efNewtemplate.FromPiTTemplateID == efOldTemplate.FromPiTTemplateID)
                    {

                        HIFISEntities dbContext = new HIFISEntities();
                        ObjectContext objContext = ((IObjectContextAdapter)dbContext).ObjectContext;
                        // Marking the mapped entity Modified in a fresh context writes its mapped
                        // columns without reloading the stored row.
                        dbContext.Entry(efNewtemplate).State = EntityState.Modified;
                        dbContext.SaveChanges();
                    }
                    else
                    {
                        // A changed source template deletes this template and copies again from
                        // wcf, which assigns a new ID returned in ObjectID; a failed removal
                        // returns its own result and nothing is copied.
                        WCFValidationResult remove = this.RemovePitTemplate(efNewtemplate.PitTemplateID, authentication);
                        result = remove.ValidationResultCode == ValidationResultCode.Success ? this.CreatePitTemplateFromTemplate(wcf, authentication) : remove;
                    }
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }
        #endregion

        #region RemovePitTemplate
        internal WCFValidationResult RemovePitTemplate(int pitTemplateID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);

            try
            {
                //attempt to delete the EF object via the data repository
                this.drPitTemplates.Remove(pitTemplateID);
                // Removal is by ID only; any failure, such as a missing row or a save error, is
                // recorded in result.
                this.UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }

            return result;
        }
        #endregion

        #region GetCurrentTemplateName
        internal WCFValidationResult GetCurrentTemplateName(Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                PitTemplate template = this.GetCurrentTemplate(authentication);
                // Only the exact culture string "fr-CA" selects NameF; every other culture gets
                // Name.
                result.Result = authentication.CurrentCulture == "fr-CA" ? template.NameF : template.Name;
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }
        #endregion

        #region GetPitQuestion
        internal PitQuestion GetPitQuestion(int pitQuestionID, Authentication authentication, bool includeDropdowns, bool includeInactiveDropdowns)
        {
            HIFIS_PiTQuestions ef = this.drPitQuestions.GetByID(pitQuestionID);
            // The two flags are passed straight to the mapper, which decides how dropdowns are
            // included.
            return PitEventMapper.ToWCF(ef, authentication, includeDropdowns, includeInactiveDropdowns);
        }
        #endregion

        #region GetPitQuestions
        internal List<PitQuestion> GetPitQuestionnaireQuestions(int pitQuestionnaireID, Authentication authentication, bool InclueInactiveQuestions)
        {

            // The questionnaire's questions with ActiveYN "Y" are returned, or all of its
            // questions when the flag is true.
            IEnumerable<HIFIS_PiTQuestions> pitQuestions = this.drPitQuestions.Get(pq => pq.PiTQuestionnaireID == pitQuestionnaireID && (pq.ActiveYN == "Y" || InclueInactiveQuestions), null, null);
            return PitEventMapper.ToWCFMini(pitQuestions, authentication);

        }
        #endregion

        #region CreatePitQuestion
        internal WCFValidationResult CreatePitQuestion(PitQuestion wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                //map the wcf to an EF model object
                HIFIS_PiTQuestions ef = PitEventMapper.ToEF(wcf, authentication);
                try
                {
                    // Only category 3 questions get automatic QuestionNo and SequenceNo values,
                    // based on the other category 3 questions in the same questionnaire.
                    if (wcf.QuestionCategorytTypeID == 3)
                    {
                        List<HIFIS_PiTQuestions> existingQuestions = drPitQuestions.Get(p => p.PiTQuestionnaireID == wcf.PitQuestionnaireID
                            && p.QuestionCategoryTypeID == wcf.QuestionCategorytTypeID).ToList();
                        if (wcf.QuestionNo == 0)
                        {                           
                            // A QuestionNo of 0 takes the highest existing number plus one and
                            // starts at sequence 1; e.g. existing 1, 2, 4 gives 5, and no existing
                            // questions give 1.
                            ef.QuestionNo = ((byte?)existingQuestions.Select(q => q.QuestionNo).DefaultIfEmpty((byte)0).Max()) ?? 0;
                            ef.QuestionNo += 1;
                            ef.SequenceNo = 1;
                        }

                        else if (wcf.QuestionNo != 0)
                        {
                            // An unused number starts a new group at sequence 1.
                            if(existingQuestions.All(q => q.QuestionNo != wcf.QuestionNo))
                            {
                                ef.SequenceNo = 1;
                            }
                            else
                            {
                                List<HIFIS_PiTQuestions> sameQuestions = existingQuestions.Where(q => q.QuestionNo == wcf.QuestionNo).ToList();

                                // The number is used, but no row in its group has sequence 1, so
                                // this question takes 1.
                                if (sameQuestions.All(q => q.SequenceNo != 1))
                                {
                                    ef.SequenceNo = 1;
                                }
                                else
                                {
                                    // When sequence 1 is taken and the requested sequence clashes,
                                    // the highest sequence in the group plus one is used; e.g.
                                    // sequences 1, 2, 3 with a request of 2 give 4. Without a
                                    // clash, the mapped SequenceNo is kept.
                                    if (sameQuestions.Any(q => q.SequenceNo == wcf.SequenceNo))
                                    {
                                        ef.SequenceNo = ((short?)sameQuestions.Select(q => q.SequenceNo).DefaultIfEmpty((short)0).Max()) ?? 0;
                                        ef.SequenceNo += 1;
                                    }
                                }

                            }
                            
                        }

                    }

                    //attempt to add the EF object via the data repository
                    this.drPitQuestions.Add(ef);
                    // Saving generates QuestionID, which is returned in ObjectID.
                    this.UnitOfWork.SaveChanges();

                    result.ObjectID = ef.QuestionID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }

            return result;
        }

        #endregion

        #region UpdatePitQuestion
        internal WCFValidationResult UpdatePitQuestion(PitQuestion wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                //map the wcf to an EF model object
                HIFIS_PiTQuestions ef = PitEventMapper.ToEF(wcf, authentication);
                HIFIS_PiTQuestions efOld = this.drPitQuestions.GetByID(wcf.QuestionID);

                //wrap everything in a Try..Catch..
                try
                {
                    // When ef carries affected-question links, this question's existing
                    // affected-question rows are removed and ef's links are passed to Add on the
                    // returned object; otherwise this question's dropdown-affected rows are
                    // removed.
                    if (ef.HIFIS_PiTQuestionAffectedQuestion != null)
                    {
                        this.drPitQuestionAffectedQuestions.RemoveAll(q => q.QuestionID == ef.QuestionID).Add(ef.HIFIS_PiTQuestionAffectedQuestion);
                    }
                    else
                    {
                        this.drPitDropDownAffectedQuestions.RemoveAll(ddeq => ddeq.QuestionID == ef.QuestionID);
                    }
                    if (wcf.QuestionCategorytTypeID == 3)
                    {
                        List<HIFIS_PiTQuestions> existingQuestions = drPitQuestions.Get(p => p.PiTQuestionnaireID == wcf.PitQuestionnaireID
                            && p.QuestionCategoryTypeID == wcf.QuestionCategorytTypeID).ToList();
                        // Unlike the create path, a QuestionNo of 0 here gets the next number but
                        // keeps the mapped SequenceNo.
                        if (wcf.QuestionNo == 0)
                        {
                            ef.QuestionNo = ((byte?)existingQuestions.Select(q => q.QuestionNo).DefaultIfEmpty((byte)0).Max()) ?? 0;
                            ef.QuestionNo += 1;
                        }

                        else if (wcf.QuestionNo != 0)
                        {
                            // The question itself is excluded, so keeping its own number counts as
                            // unused; e.g. a sole question numbered 3 keeps 3 and gets sequence 1.
                            if(existingQuestions.Where(q => q.QuestionID != wcf.QuestionID).All(q => q.QuestionNo != wcf.QuestionNo))
                            {
                                ef.SequenceNo = 1;
                            }
                            else
                            {
                                List<HIFIS_PiTQuestions> sameQuestions = existingQuestions.Where(q => q.QuestionNo == wcf.QuestionNo).ToList();

                                // This check still includes the question being updated, so its own
                                // stored sequence 1 counts as taken.
                                if (sameQuestions.All(q => q.SequenceNo != 1))
                                {
                                    ef.SequenceNo = 1;
                                }
                                else
                                {
                                    // The clash check excludes the question itself, but the
                                    // maximum below includes it; e.g. group sequences 1 (other)
                                    // and 2 (this), with a request of 1, give 2 + 1 = 3.
                                    if (sameQuestions.Where(q => q.QuestionID != wcf.QuestionID).Any(q => q.SequenceNo == wcf.SequenceNo))
                                    {
                                        ef.SequenceNo = ((short)sameQuestions.Select(q => q.SequenceNo).DefaultIfEmpty((short)0).Max());
                                        ef.SequenceNo += 1;
                                    }
                                }
                            }                                
                        }
                    }

                    //attempt to update the EF object via the data repository
                    this.drPitQuestions.Update(efOld, ef);
                    this.UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }

            return result;
        }

        internal WCFValidationResult UpdatePitQuestions(List<PitQuestion> wcfs, Authentication authentication)
        {
            HIFISEntities dbContext = new HIFISEntities();
            dbContext.Configuration.AutoDetectChangesEnabled = true;
            WCFValidationResult result = new WCFValidationResult(false);
            // Each question is updated and saved separately; a failure is recorded in result and
            // the rest are still processed. An empty list returns the initial result.
            foreach(PitQuestion wcf in wcfs)
            {
                //map the wcf to an EF model object
                HIFIS_PiTQuestions ef = PitEventMapper.ToEF(wcf, authentication);

                //wrap everything in a Try..Catch..
                try
                {
                    this.drPitQuestions.Update(this.drPitQuestions.GetByID(ef.QuestionID), ef);
                    this.UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }
        #endregion
    }
}
