/*
 * Manages point-in-time event questions, their drop-down choices and their answers through the
 * class's repository fields, and passes some calls to the NHIS market service. Most write methods
 * start a WCFValidationResult built with false, stage changes on one or more repositories and
 * commit them with a single UnitOfWork.SaveChanges call. Any exception is caught and written into
 * the result by Helper.FormatErrorMessageValidationResults rather than rethrown.
 * ImportQuestionByGUID fetches a market question and turns it into a local question with its
 * pick-list choices. Read methods map entities to contract objects through PitEventMapper.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS;
using HIFIS.TWOFACTOR.AUTH;
using NHIS.Models;

#endregion

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class PitEventsBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Removes affected-question links where this question is on either side, and drop-down
        /// links whose QuestionID matches, before the question row itself. This keeps the removal
        /// from leaving link rows that refer to the question, and all deletions commit in one
        /// SaveChanges.
        /// </summary>
        internal WCFValidationResult RemovePitQuestion(Int32 pitQuestionID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                drPitQuestionAffectedQuestions.RemoveAll(q => q.AffectedQuestionID == pitQuestionID);
                drPitQuestionAffectedQuestions.RemoveAll(q => q.QuestionID == pitQuestionID);
                drPitDropDownAffectedQuestions.RemoveAll(q => q.QuestionID == pitQuestionID);
                drPitQuestions.Remove(pitQuestionID);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        /// <summary>
        /// Only Sequence is copied from each incoming item onto the stored drop-down found by
        /// QuestionPickListID, so any other fields sent are ignored. An exception inside the loop
        /// skips SaveChanges, so none of the staged sequence changes are saved by that call.
        /// </summary>
        internal WCFValidationResult ReorderDropDownValues(List<HIFIS.CONTRACTS.WCFContracts.DataContracts.PitQuestionDropDown> wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                foreach (var item in wcf)
                {
                    var dropdown = drPitDropdowns.GetByID(item.QuestionPickListID);
                    dropdown.Sequence = item.Sequence;
                    drPitDropdowns.Update(dropdown);
                }
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        /// <summary>
        /// Passes straight through to the NHIS client without using authentication. Service errors
        /// are not caught here and reach the caller.
        /// </summary>
        internal List<PITMarketQuestion> GetQuestionsList(Authentication authentication)
        {
            var nhis = new NHISService.NHISClient();
            return nhis.GetQuestionsList();
        }
        /// <summary>
        /// Copies a market question into the questionnaire given by EventID. It maps the question
        /// text and type, splits the pick-list text into choice rows, numbers the question after
        /// the existing imported ones, and saves the question and its choices together.
        /// </summary>
        internal WCFValidationResult ImportQuestionByGUID(Guid pGuid, int EventID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);

            try
            {
                var nhis = new NHISService.NHISClient();
                var obj = nhis.GetQuestionByGUID(pGuid);

                // The market question is fetched before this check. The same GUID may be imported
                // into several questionnaires, but only once into each one; a repeat returns an
                // error result without adding anything.
                if (drPitQuestions.Get(q => q.GUID == pGuid && q.PiTQuestionnaireID == EventID).Count() > 0)
                {
                    HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref result, new Exception("This question has already been imported!"));
                    return result;
                }

                // Category 3 is also the filter used when QuestionNo is computed below, so
                // imported questions are numbered only among themselves.
                var p = new HIFIS_PiTQuestions
                {
                    GUID = obj.Guid,
                    Question = obj.QlabelE,
                    QuestionF = obj.QlabelF,
                    QuestionCategoryTypeID = 3,
                    
                };

                bool isPickList = false;
                // QType is trimmed before matching. Any text not listed here leaves QuestionTypeID
                // unset and isPickList false, so no choices are added.
                switch (obj.QType.Trim()) {
                    case "Yes / No":
                        p.QuestionTypeID = (int)PiTQuestionDropDown.Yes_No;
                        break;
                    case "Numeric":
                        p.QuestionTypeID = (int)PiTQuestionDropDown.Numeric;
                        break;
                    case "Text":
                        p.QuestionTypeID = (int)PiTQuestionDropDown.Text;
                        break;
                    case "Date":
                        p.QuestionTypeID = (int)PiTQuestionDropDown.Date;
                        break;
                    case "Picklist - One Choice":
                        p.QuestionTypeID = (int)PiTQuestionDropDown.PickList1;
                        isPickList = true;
                        break;
                    case "Picklist - Multiple Choice":
                        p.QuestionTypeID = (int)PiTQuestionDropDown.PickListGT2;
                        isPickList = true;
                        break;

                }

                if (isPickList) {
                    int i = 0;
                    // Empty segments of ListEng are skipped, and i only advances for kept
                    // segments, so i is both the choice Sequence and the index into the French
                    // list. For example, "A~B~C" with "a~b~c" gives A/a at 0, B/b at 1 and C/c at
                    // 2. A French list with fewer segments throws, and the exception sends the
                    // whole import to the error result.
                    foreach (var ListValueEng in obj.ListEng.Split('~'))
                    {
                        if (ListValueEng != string.Empty) {
                            // Each imported choice starts active, shown in the live survey and not
                            // marked as a roll-up.
                            p.HIFIS_PiTQuestionDropDown.Add(new HIFIS_PiTQuestionDropDown { ActiveYN = "Y", IsRollupToYN = "N", IsLiveSurveyYN = "Y", Name = ListValueEng.Trim(), NameF = obj.ListFr.Split('~')[i].Trim(), Sequence = (short)i++ });
                        }
                    }

                }

                p.PiTQuestionnaireID = EventID;
                p.ActiveYN = "Y";
                p.InitiallyEnabledYN = "Y";
                p.LockedYN = "N";
                p.EventSelectableYN = "N";
                p.HiddenHomelessnessYN = "N";
                // Takes the highest QuestionNo among this event's category-3 questions, or 0 when
                // there are none, and the next line adds one. Existing numbers 1, 2 and 5 give 6;
                // no questions gives 1.
                p.QuestionNo = drPitQuestions.Get().Where(pq => pq.PiTQuestionnaireID == EventID && pq.QuestionCategoryTypeID == 3).Select(q => q.QuestionNo).DefaultIfEmpty<byte>(0).Max();
                p.QuestionNo++;
                p.SequenceNo = 1;

                // A new empty BaseDataContract is passed because the question is built from the
                // market record, not from a client contract.
                BaseTableMapper.ToEF(p, new BaseDataContract(), authentication);
                // The question is added with its drop-down rows already attached, so one
                // SaveChanges inserts them together.
                drPitQuestions.Add(p);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        /// <summary>
        /// Returns the market question exactly as the NHIS client gives it, with no error handling
        /// here.
        /// </summary>
        internal PITMarketQuestion GetQuestionByGUID(Guid pGuid, Authentication authentication)
        {
            var nhis = new NHISService.NHISClient();
            var obj = nhis.GetQuestionByGUID(pGuid);
            return obj;
        }
        /// <summary>
        /// Returns the NHIS client's boolean result unchanged; no local question rows are touched.
        /// </summary>
        internal bool DeleteQuestionByGUID(Guid pGuid, Authentication authentication)
        {
            var nhis = new NHISService.NHISClient();
            var obj = nhis.DeleteQuestionByGUID(pGuid);
            return obj;

        }

        /// <summary>
        /// Sends the question to the NHIS client and returns its boolean result; local data is not
        /// updated.
        /// </summary>
        internal bool PutQuestionByGUID(PITMarketQuestion question, Authentication authentication)
        {
            var nhis = new NHISService.NHISClient();
            return nhis.PutQuestionByGUID(question);

        }

        /// <summary>
        /// YNBoolean turns the flag into the Y/N value stored in IsRollupToYN. The rows are read
        /// into a list before mapping, so ToWCFMini runs in memory on each entity.
        /// </summary>
        internal IEnumerable<HIFIS.CONTRACTS.WCFContracts.DataContracts.PitQuestionDropDown> GetAllPitQuestionDropdowns(Int32 pitQuestionID, Boolean isRollUpTo, Authentication authentication)
        {
            var isRollUpToChar = BaseTableMapper.YNBoolean(isRollUpTo);
            return drPitDropdowns.Get(ef => ef.QuestionID == pitQuestionID &&
            ef.IsRollupToYN == isRollUpToChar).ToList().Select(ef => PitEventMapper.ToWCFMini(ef, authentication)).ToList();
        }

        /// <summary>
        /// Looks up one drop-down by its ID and maps it with the full ToWCF mapper rather than
        /// ToWCFMini.
        /// </summary>
        internal HIFIS.CONTRACTS.WCFContracts.DataContracts.PitQuestionDropDown GetPitQuestionDropdown(Int32 pitQuestionDropDownID, Authentication authentication)
        {
            return PitEventMapper.ToWCF(drPitDropdowns.GetByID(pitQuestionDropDownID), authentication);
        }

        /// <summary>
        /// Validation runs before any data access, and a failed validation returns its result
        /// untouched. A name that already exists in the same question is not added again. Instead,
        /// the existing row's ID comes back with Result false.
        /// </summary>
        internal WCFValidationResult CreatePitQuestionDropdown(HIFIS.CONTRACTS.WCFContracts.DataContracts.PitQuestionDropDown wcf, Authentication authentication)
        {
            WCFValidationResult wvr = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate<HIFIS.CONTRACTS.WCFContracts.DataContracts.PitQuestionDropDown>(wcf, ref wvr))
            {
                HIFIS_PiTQuestionDropDown ef = PitEventMapper.ToEF(wcf, authentication);
                try
                {
                    // The name match ignores case, so "Yes" and "yes" count as the same choice for
                    // one question.
                    HIFIS_PiTQuestionDropDown obj = drPitDropdowns.Get(d => d.Name.ToLower() == ef.Name.ToLower() && ef.QuestionID == d.QuestionID).FirstOrDefault();

                    if (obj == null)
                    {
                        // A roll-up choice is placed right after the choice it rolls up to, and
                        // every later choice of that question moves down one. For example, with
                        // the roll-up target at 2 and others at 3 and 4, those become 4 and 5 and
                        // the new choice gets 3. A target with a null Sequence makes the cast
                        // throw, which is reported in the result.
                        if (ef.RollupID != null)
                        {
                            //get rollup to dropdown
                            var rollup = drPitDropdowns.GetByID(ef.RollupID);

                            //get all dropdowns that have a higher sequence number than the roll up to dropdown
                            var dropdowns = drPitDropdowns.Get(d => d.QuestionID == rollup.QuestionID && d.Sequence > rollup.Sequence);

                            //add one to every sequence number
                            foreach (HIFIS_PiTQuestionDropDown d in dropdowns)
                            {
                                d.Sequence = (short?)(d.Sequence + 1);
                                drPitDropdowns.Update(d);
                            }

                            
                            ef.Sequence = (short)(rollup.Sequence + 1);


                            var parentQuestion = drPitQuestions.GetByID(ef.QuestionID);
                            var parentGuid = parentQuestion.GUID;
                       
                        }
                        drPitDropdowns.Add(ef);

                        UnitOfWork.SaveChanges();
                        // QuestionPickListID is read after SaveChanges, so it holds the key the
                        // store generated.
                        wvr.ObjectID = ef.QuestionPickListID;
                        wvr.Result = true;
                    }
                    else
                    {
                        wvr.ObjectID = obj.QuestionPickListID;
                        wvr.Result = false;
                    }
                }
                catch (Exception ex)
                {
                    HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref wvr, ex);
                }
            }
            return wvr;
        }

        /// <summary>
        /// The choice's affected-question links are replaced as a whole: existing links are removed
        /// and the mapped set, if any, is added. The mapped entity is then copied onto the stored
        /// row, and everything commits in one SaveChanges.
        /// </summary>
        internal WCFValidationResult UpdatePitQuestionDropdown(HIFIS.CONTRACTS.WCFContracts.DataContracts.PitQuestionDropDown wcf, Authentication authentication)
        {
            WCFValidationResult wvr = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate<HIFIS.CONTRACTS.WCFContracts.DataContracts.PitQuestionDropDown>(wcf, ref wvr))
            {
                HIFIS_PiTQuestionDropDown ef = PitEventMapper.ToEF(wcf, authentication);
                try
                {
                    if (ef.HIFIS_PiTDropDownAffectedQuestions != null)
                    {
                        drPitDropDownAffectedQuestions.RemoveAll(ddeq => ddeq.QuestionPickListID == ef.QuestionPickListID).Add(ef.HIFIS_PiTDropDownAffectedQuestions);
                    }
                    else
                    {
                        drPitDropDownAffectedQuestions.RemoveAll(ddeq => ddeq.QuestionPickListID == ef.QuestionPickListID);
                    }
                    drPitDropdowns.Update(drPitDropdowns.GetByID(ef.QuestionPickListID), ef);

                    UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref wvr, ex);
                }
            }

            return wvr;
        }

        /// <summary>
        /// Only the drop-down row is removed. Other choices keep their Sequence values, so a gap is
        /// left where this one was.
        /// </summary>
        internal WCFValidationResult RemovePitQuestionDropdown(Int32 pitQuestionDropdownID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                drPitDropdowns.Remove(pitQuestionDropdownID);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        /// <summary>
        /// Reads every answer for the question into a list, then maps each one with ToWCF.
        /// </summary>
        internal IEnumerable<HIFIS.CONTRACTS.WCFContracts.DataContracts.PitQuestionAnswer> GetAllPitQuestionAnswersForQuestion(Int32 questionID, Authentication authentication)
        {
            return drPitQuestionAnswers.Get(ef => ef.QuestionID == questionID).ToList().Select(ef => PitEventMapper.ToWCF(ef, authentication)).ToList();
        }

        internal HIFIS.CONTRACTS.WCFContracts.DataContracts.PitQuestionAnswer GetPitQuestionAnswer(Int32 PitQuestionAnswerID, Authentication authentication)
        {
            return PitEventMapper.ToWCF(drPitQuestionAnswers.GetByID(PitQuestionAnswerID), authentication);
        }

        /// <summary>
        /// After a successful save, ObjectID holds the generated answer ID. Result itself is not
        /// set here.
        /// </summary>
        internal WCFValidationResult AddPitQuestionAnswer(HIFIS.CONTRACTS.WCFContracts.DataContracts.PitQuestionAnswer wcf, Authentication authentication)
        {
            WCFValidationResult wvr = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate<HIFIS.CONTRACTS.WCFContracts.DataContracts.PitQuestionAnswer>(wcf, ref wvr))
            {
                HIFIS_PiTQuestionsAnswers ef = PitEventMapper.ToEF(wcf, authentication);
                try
                {
                    drPitQuestionAnswers.Add(ef);

                    UnitOfWork.SaveChanges();
                    wvr.ObjectID = ef.PitQuestionAnswerID;
                }
                catch (Exception ex)
                {
                    HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref wvr, ex);
                }
            }
            return wvr;
        }

        /// <summary>
        /// Validation runs first. Multi-select categories replace their selection rows, category 16
        /// also updates the family-member data, and then the mapped answer is copied onto the
        /// stored row. One SaveChanges commits all of it.
        /// </summary>
        internal WCFValidationResult UpdatePitQuestionAnswer(HIFIS.CONTRACTS.WCFContracts.DataContracts.PitQuestionAnswer wcf, Authentication authentication)
        {
            WCFValidationResult wvr = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate<HIFIS.CONTRACTS.WCFContracts.DataContracts.PitQuestionAnswer>(wcf, ref wvr))
            {
                HIFIS_PiTQuestionsAnswers ef = PitEventMapper.ToEF(wcf, authentication);
                try
                {
                    if (wcf.QuestionCategoryTypeID == 7 || wcf.QuestionCategoryTypeID == 15)//q type multi select
                    {
                        // delete multi select questions
                        drMultiSelectAnswer.RemoveAll(ms => ms.PitQuestionAnswerID == ef.PitQuestionAnswerID);

                        //add any multi-select question
                        if (ef.HIFIS_PiTMuliSelectAnswers != null)
                            drMultiSelectAnswer.Add(ef.HIFIS_PiTMuliSelectAnswers);
                    }
                    else if (wcf.QuestionCategoryTypeID == 16) //if answer is to a family member table question
                    {
                        // The survey number comes from the survey that the answer's PitSurveyID
                        // points to, loaded just for this call.
                        UpdateFamilyMemberAnswer(ef, drPitSurveys.GetByID(ef.PitSurveyID).SurveyNo);
                    }

                    drPitQuestionAnswers.Update(drPitQuestionAnswers.GetByID(ef.PitQuestionAnswerID), ef);

                    UnitOfWork.SaveChanges();
                    wvr.ObjectID = ef.PitQuestionAnswerID;
                }
                catch (Exception ex)
                {
                    HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref wvr, ex);
                }
            }
            return wvr;
        }

        /// <summary>
        /// Only the answer row is removed by this call. Its ID is not written into the result.
        /// </summary>
        internal WCFValidationResult RemovePitQuestionAnswer(Int32 PitQuestionAnswerID, Authentication authentication)
        {
            WCFValidationResult wvr = new WCFValidationResult(false);
            try
            {
                drPitQuestionAnswers.Remove(PitQuestionAnswerID);

                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                HIFIS.DOMAIN.Classes.Helper.FormatErrorMessageValidationResults(ref wvr, ex);
            }
            return wvr;
        }

        /// <summary>
        /// Lists active cities, narrowed to one province when ProvinceID is given, sorted by
        /// English name. Each city becomes a ListItem with its CityTypeID as Value and NameE as
        /// Label. A null ProvinceID returns every active city, and no matches return an empty list.
        /// </summary>
        internal List<ListItem> GetReservesCityList(Int32? ProvinceID, Authentication authentication)
        {
            IEnumerable<HIFIS_CityTypes> cities = drCities.Get().Where(c => c.ActiveYN == "Y");

            if (ProvinceID != null)
                cities = cities.Where(c => c.ProvinceID == ProvinceID);

            cities = cities.OrderBy(u => u.NameE);


            List<ListItem> objList = new List<ListItem>();

            foreach (HIFIS_CityTypes obj in cities.ToList())
            {
                ListItem li = new ListItem();
                li.Value = obj.CityTypeID;
                li.Label = obj.NameE;

                objList.Add(li);
            }

            return objList;
        }

        /// <summary>
        /// Loads the survey by ID and maps it to its contract form.
        /// </summary>
        internal HIFIS.CONTRACTS.WCFContracts.DataContracts.PitSurvey GetPitSurvey(Int32 pitSurveyID, Authentication authentication)
        {
            return PitEventMapper.ToWCF(drPitSurveys.GetByID(pitSurveyID), authentication);
        }
    }
}
