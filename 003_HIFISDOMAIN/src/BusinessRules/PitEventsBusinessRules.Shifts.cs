/*
 * Manages point-in-time shift records, chooses survey numbers for data-entry surveys, relinks
 * family-member answers between surveys, and creates volunteers in bulk. The shift methods map
 * between PitShift contracts and HIFIS_PiTShifts entities through PitEventMapper and commit
 * through the shared UnitOfWork. GetPitShiftsList calls CreatePitShift to make a placeholder shift
 * when a person has none. CreatePitLiveVolunteers creates a login through
 * UsersBusinessRules.Insert, grants a template right through AddPitLiveTemplateRightToUser and
 * adds a phone contact, all on the same UnitOfWork. The create, update and remove methods and the
 * rights grant catch exceptions and report them in a WCFValidationResult instead of throwing.
 */
namespace HIFIS.DOMAIN.BusinessRules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;

    using HIFIS.DATA.EntityDataModel;
    using HIFIS.DATA.Repositories;
    using HIFIS.DOMAIN.Classes;
    using HIFIS.DOMAIN.Mappers;

    using HIFIS.CONTRACTS.WCFContracts.DataContracts;

    using PitDataContracts = HIFIS.CONTRACTS.WCFContracts.DataContracts;

    using ENUMS;
    using HIFIS.ENUMS.CommonClasses;
    using WCFObjectState = HIFIS.ENUMS.CommonClasses.PiTUploadedVolunteerStatus;

    internal partial class PitEventsBusinessRules : BaseBusinessRules
    {
        // Refs #2986
        // For every instance of input entity type that references the given output entity type, update the foreign key to point to the output entity type (rather than the input)
        private void UpdateFamilyMemberAnswer(HIFIS_PiTQuestionsAnswers qa, int pitSurveyNo)
        {
            // The given qa is from a survey form that gets overwritten in the next step.
            // Any pointers to the qa's input entity that will be overwritten need to be reassigned to point to some existing input entity

            // Step 1: For each FGM with the same input entity input
            foreach (HIFIS_PiTFamilyMemberAnswers famAnswer in drFamilyMemberAnswer.Get(ms => ms.PitQuestionAnswerID == qa.PitQuestionAnswerID).ToList())
            {
                // Only answers that point at another survey through PitSurveyNo have a counterpart
                // record that needs detaching.
                if (famAnswer.PitSurveyNo != null)
                {
                    // Step 2a: Find an alternate input entity to join to for the FGM answer (this is safe - returns null if one doesn't exist)
                    HIFIS_PiTFamilyMemberAnswers alternateFamAnswer = null;
                    // Looks for the counterpart answer. It must belong to a question answer of the
                    // survey numbered famAnswer.PitSurveyNo, have the same family-member role, and
                    // not already point at pitSurveyNo. If several match, FirstOrDefault takes the
                    // first.
                    alternateFamAnswer = drFamilyMemberAnswer.Get(null).Where(fma => fma.HIFIS_PiTQuestionsAnswers.HIFIS_PiTSurvey.SurveyNo == famAnswer.PitSurveyNo && fma.FamilyMemberRole == famAnswer.FamilyMemberRole && fma.PitSurveyNo != pitSurveyNo).FirstOrDefault();

                    // When no counterpart exists, nothing is changed for this answer and the loop
                    // moves on.
                    if (alternateFamAnswer != null)
                    {
                        // The counterpart's link is cleared and its update queued. The SaveChanges
                        // after RemoveAll commits it together with the deletions.
                        alternateFamAnswer.PitSurveyNo = null;
                        drFamilyMemberAnswer.Update(alternateFamAnswer);
                    }
                }
            }

            // Deletes every family-member answer still attached to qa, whether or not it had a
            // counterpart. The replacement set from qa.HIFIS_PiTFamilyMemberAnswers is added
            // afterwards.
            drFamilyMemberAnswer.RemoveAll(ms => ms.PitQuestionAnswerID == qa.PitQuestionAnswerID);

            // Commits the cleared links and the deletions in one save, before any replacement
            // answer is added.
            UnitOfWork.SaveChanges();

            // When qa carries no family-member answers, the method ends here and qa is left with
            // none.
            if (!Classes.Helper.IsEmptyOrNull(qa.HIFIS_PiTFamilyMemberAnswers))
            {
                // The replacement answers are queued here. This method calls no further
                // SaveChanges, so they and the relinks below stay pending on the UnitOfWork.
                drFamilyMemberAnswer.Add(qa.HIFIS_PiTFamilyMemberAnswers);

                // Looping updates to point to the output entity instead of the input entity
                foreach (var famAnswer in qa.HIFIS_PiTFamilyMemberAnswers)
                {
                    // As in the first loop, only answers that name another survey are relinked.
                    if (famAnswer.PitSurveyNo != null)
                        {
                        // Finds the counterpart in the survey numbered famAnswer.PitSurveyNo with
                        // the same role. Unlike the first loop, its PitSurveyNo must equal
                        // famAnswer.PitSurveyNo.
                        HIFIS_PiTFamilyMemberAnswers alternateFamAnswer = drFamilyMemberAnswer.Get()   
                            .Where(fma => fma.HIFIS_PiTQuestionsAnswers.HIFIS_PiTSurvey.SurveyNo == famAnswer.PitSurveyNo && fma.FamilyMemberRole == famAnswer.FamilyMemberRole && fma.PitSurveyNo == famAnswer.PitSurveyNo).FirstOrDefault();
                        if (alternateFamAnswer != null)
                        {
                            // Points the counterpart back at this survey. Example: this survey is
                            // 12 and a new answer links to survey 40 for some role. A survey-40
                            // answer with that role whose PitSurveyNo is 40 gets PitSurveyNo = 12.
                            alternateFamAnswer.PitSurveyNo = pitSurveyNo;
                            drFamilyMemberAnswer.Update(alternateFamAnswer);
                        }
                    }
                }
            }
        }



        // Refs #2829
        public int CheckSurveyNumberExistsForDataEntrySurveys(int pitSurveyNumber, Authentication authentication)
        {
            // Security Check:
            PitDataContracts.PitQuestionnaire qMaster = GetActiveQuestionnaire(false, authentication);

            //Check if the survey number is present in database for the active questionnaire
            int pitQID = qMaster.PitQuestionnaireID;
            // Select yields the non-nullable SurveyNo, so FirstOrDefault returns 0 when no survey
            // of the active questionnaire has this number. A value of 0 therefore means the
            // requested number is free.
            int? surveyNumber = drPitSurveys.Get(s => s.PiTQuestionnaireID == pitQID && s.SurveyNo == pitSurveyNumber).Select(s => s.SurveyNo).FirstOrDefault();
            // When the number is taken, a replacement is built. It adds 10 raised to the digit
            // count of the largest existing number to the requested number.
            if (surveyNumber != 0)
            {
                //if present then find max number and add 1 it and assign survey number 
                int maxSurveyNumberInt = drPitSurveys.Get(s => s.PiTQuestionnaireID == pitQID).Select(s => s.SurveyNo).Max();

                // Each range below is bounded by consecutive powers of ten, and the prefix depends
                // only on the largest existing number, not on the requested one.
                int surveyNumberInt = 0;
                // Example: requested 7 is taken and the largest number for the questionnaire is
                // 250. The third range applies and the result is 1000 + 7 = 1007. A negative
                // maximum, or one of 100000000 or more, falls to the final else branch.
                if (maxSurveyNumberInt >= 0 && maxSurveyNumberInt < 10)
                {
                    // for example, for pitSurveyNumber = 9, result = 10*1 + 9
                    surveyNumberInt = 10 + pitSurveyNumber;
                }
                else if (maxSurveyNumberInt > 9 && maxSurveyNumberInt < 100)
                {
                    // for example, for pitSurveyNumber = 55, result = 10*10 + 55
                    surveyNumberInt = 100 + pitSurveyNumber;
                }
                else if (maxSurveyNumberInt > 99 && maxSurveyNumberInt < 1000)
                {
                    // for example, for example, for pitSurveyNumber = 955, result = 10*100 + 955
                    surveyNumberInt = 1000 + pitSurveyNumber;
                }
                else if (maxSurveyNumberInt > 999 && maxSurveyNumberInt < 10000)
                {
                    // For a user with ~1000 surveys, this will likely never be used, but is done for clarity
                    surveyNumberInt = 10000 + pitSurveyNumber;
                }
                else if (maxSurveyNumberInt > 9999 && maxSurveyNumberInt < 100000)
                {
                    // For a user with ~10000 surveys, the same rule above applies
                    surveyNumberInt = 100000 + pitSurveyNumber;
                }
                else if (maxSurveyNumberInt > 99999 && maxSurveyNumberInt < 1000000)
                {
                    // For a user with ~100000 surveys, the same rule above applies
                    surveyNumberInt = 1000000 + pitSurveyNumber;
                }
                else if (maxSurveyNumberInt > 999999 && maxSurveyNumberInt < 10000000)
                {
                    // For a user with ~1000000 surveys, the same rule above applies
                    surveyNumberInt = 10000000 + pitSurveyNumber;
                }
                else if (maxSurveyNumberInt > 9999999 && maxSurveyNumberInt < 100000000)
                {
                    // For a user with ~10000000 surveys, the same rule above applies
                    surveyNumberInt = 100000000 + pitSurveyNumber;
                }
                else
                {
                    // This case should never be hit
                    surveyNumberInt = maxSurveyNumberInt++;
                }

                // The caller receives this replacement number. When the requested number was free,
                // the caller instead receives the requested number unchanged.
                return surveyNumberInt;
            }
            // in this case create survey work needs to be carried out.
            return pitSurveyNumber;
        }

        /// <summary>
        /// Without a person, returns every shift of the questionnaire. With a person, returns that
        /// person's shifts for the questionnaire. If there are none, it creates a placeholder shift
        /// and returns it as the only item.
        /// </summary>
        internal List<PitShift> GetPitShiftsList(int questionnaireID, Authentication authentication, int? personID = null, int? reportingOrgID = null)
        {
            if (!personID.HasValue)
                return PitEventMapper.ToWCF(drPitShifts.Get(ef => ef.PiTQuestionnaireID == questionnaireID), authentication).ToList();
            else {
                List<PitShift> pitShiftList = new List<PitShift>();
                pitShiftList = PitEventMapper.ToWCF(drPitShifts.Get(ef => ef.PiTQuestionnaireID == questionnaireID && ef.PersonID == personID), authentication).ToList();
                // The placeholder path runs only when the person has no shift yet, so each call
                // adds at most one shift.
                if (Helper.IsEmptyOrNull(pitShiftList))
                {
                    PitShift pitShift = new PitShift();
                    pitShift.PersonID = personID.Value;
                    pitShift.PiTQuestionnaireID = questionnaireID;
                    // The placeholder starts and ends at the current local time, making it a
                    // zero-length shift.
                    pitShift.StartDateTime = DateTime.Now;
                    pitShift.EndDateTime = DateTime.Now;
                    // reportingOrgID must have a value on this path. Value throws
                    // InvalidOperationException when it is null.
                    pitShift.ReportingOrgID = reportingOrgID.Value;

                    // Goes through the same validation and save as any other new shift. If the
                    // save fails, the list is returned empty.
                    WCFValidationResult result = CreatePitShift(pitShift, authentication);

                    if (result.Success)
                    {
                        // Reloads the saved row by the ID that CreatePitShift returned, using a
                        // separate HIFISEntities context. The item added to the list is therefore
                        // mapped from the stored row rather than from the placeholder object.
                        HIFISEntities _db = new HIFISEntities();
                        var pitShiftEF = _db.HIFIS_PiTShifts.Find(result.ObjectID);
                        pitShift = PitEventMapper.ToWCF(pitShiftEF, authentication);
                        pitShiftList.Add(pitShift);
                    }
                }
                return pitShiftList;
            }
        }

        internal PitShift GetPitShift(int pitShiftID, Authentication authentication)
        {
            // Maps whatever GetByID returns for the key straight to the contract.
            return PitEventMapper.ToWCF(drPitShifts.GetByID(pitShiftID), authentication);
        }

        internal WCFValidationResult CreatePitShift(PitShift wcf, Authentication authentication)
        {
            // The result starts unsuccessful. When validation fails, it is returned with whatever
            // TryValidate put in it and nothing is saved.
            WCFValidationResult result = new WCFValidationResult(false);  // prepare the result object

            // 1. Validate the data before trying to save it
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                // 3. Prepare the entity framework object from incoming object
                HIFIS_PiTShifts ef = PitEventMapper.ToEF(wcf, authentication);

                // 4. Add the entity framework object to the correct table repository
                try
                {
                    drPitShifts.Add(ef);

                    // 5. Save the changes and commit the transaction
                    UnitOfWork.SaveChanges();
                    // The key is read after SaveChanges, once the database has assigned it.
                    // GetPitShiftsList uses this value to reload the new shift.
                    result.ObjectID = ef.PitShiftID;
                }
                catch (Exception error)
                {
                    // Exceptions from Add or SaveChanges become messages in result rather than
                    // propagating to the caller.
                    Helper.FormatErrorMessageValidationResults(ref result, error);
                }
            }
            return result;
        }

        internal WCFValidationResult RemovePitShift(int pitShiftID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            // The message key is added before the attempt, so it is present in the result whether
            // the delete succeeds or fails.
            result.ValidationMessages.Add("msgDocumentDeleted");

                // 2. Remove the entity object from the correct table repository
                try
                {
                    // Removes by key. No validation runs before the deletion.
                    drPitShifts.Remove(pitShiftID);

                    // 3. Save the changes and commit the transaction
                    UnitOfWork.SaveChanges();
                    result.ObjectID = pitShiftID;
                    // Unlike CreatePitShift and UpdatePitShift, this method sets the Success code
                    // itself.
                    result.ValidationResultCode = ValidationResultCode.Success;
                }
                catch (Exception error)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, error);
                }
            return result;
        }

        internal WCFValidationResult UpdatePitShift(PitShift wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);

            // Same flow as CreatePitShift, but the mapped entity goes to Update. wcf must identify
            // an existing shift, whose PitShiftID is echoed back in ObjectID.
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                // 3. Prepare the entity framework object from incoming object
                HIFIS_PiTShifts ef = PitEventMapper.ToEF(wcf, authentication);

                try
                {
                    drPitShifts.Update(ef);

                    // 5. Save the changes and commit the transaction
                    UnitOfWork.SaveChanges();
                    result.ObjectID = ef.PitShiftID;
                }
                catch (Exception error)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, error);
                }
            }
            return result;
        }

        /// <summary>
        /// Grants templateID on the user's rights row for orgID. ObjectID carries a
        /// PiTUploadedVolunteerStatus value (Created, Updated or Unchanged), not a record ID.
        /// </summary>
        internal WCFValidationResult AddPitLiveTemplateRightToUser(int userID, int orgID, int templateID)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                var uorRepo = new DataRepository<HIFIS_User_Organization_Rights>(UnitOfWork);
                // Takes the first rights row for the user and organization pair; only that row is
                // examined.
                var uor = uorRepo.Get(r => r.HIFIS_User_Organization.UserId == userID && r.HIFIS_User_Organization.OrganizationID == orgID).FirstOrDefault();
                if (uor == null)
                {
                    var uorgRepo = new DataRepository<HIFIS_User_Organization>(UnitOfWork);
                    // Requires an existing user-organization link. Without one, FirstOrDefault
                    // returns null, the property access throws, and the catch below records the
                    // error.
                    uor = new HIFIS_User_Organization_Rights { TemplateRightsID = templateID, UserOrganizationID = uorgRepo.Get(uo => uo.UserId == userID && uo.OrganizationID == orgID).FirstOrDefault().UserOrganizationID };
                    uorRepo.Add(uor);
                    result.ObjectID = (short)WCFObjectState.Created;
                }
                else
                {
                    // A template right that is already set is never overwritten; the call then
                    // reports Unchanged.
                    if (uor.TemplateRightsID == null)
                    {
                        uor.TemplateRightsID = templateID;
                        uorRepo.Update(uor);
                        result.ObjectID = (short)WCFObjectState.Updated;
                    }
                    else
                        result.ObjectID = (short)WCFObjectState.Unchanged;
                }

                // One save covers the add and the update path. In the Unchanged case it still
                // commits anything else pending on the shared UnitOfWork.
                UnitOfWork.SaveChanges();
            }
            catch (Exception error)
            {
                Helper.FormatErrorMessageValidationResults(ref result, error);
            }
            return result;
        }

        /// <summary>
        /// Handles each volunteer separately and appends one PitUploadedVolunteer per input, in
        /// input order. With CreateUser, a login account is created. Otherwise only a person record
        /// is inserted through PeopleVitalsBusinessRules.
        /// </summary>
        internal IEnumerable<PitUploadedVolunteer> CreatePitLiveVolunteers(List<PitVolunteerUserProfile> wcfs, int templateID, Authentication authentication)
        {
            UsersBusinessRules usersRule = new UsersBusinessRules(UnitOfWork);
            PeopleVitalsBusinessRules peopleRule = new PeopleVitalsBusinessRules(UnitOfWork);

            WCFValidationResult result = new WCFValidationResult(false);  // prepare the result object
            List<PitUploadedVolunteer> results = new List<PitUploadedVolunteer>();
            foreach (var wcf in wcfs)
            {
                // Remembers the list size so the catch block can tell whether this volunteer
                // already has an entry.
                int countBefore = results.Count;
                try
                {
                    if (wcf.CreateUser)
                    {
                        HIFIS_UserProfiles existingUser = null;
                        // A blank email skips the check. An email that already belongs to a user
                        // makes this volunteer fail, reported with that user's ID.
                        if (!Helper.IsEmptyOrNull(wcf.Profile.EmailAddress))
                            existingUser = drUserProfiles.Get(p => p.EmailAddress == wcf.Profile.EmailAddress).FirstOrDefault();

                        if (existingUser == null)
                        {
                            // With no user name given, the email address becomes the login name.
                            if (Helper.IsEmptyOrNull(wcf.Profile.UserName))
                                wcf.Profile.UserName = wcf.Profile.EmailAddress;

                            result = usersRule.Insert(wcf.Profile, authentication);

                            if (result.Success)
                            {
                                int userID = (int)result.ObjectID;
                                // The template right goes to the first organization key in
                                // ServiceProviders. An empty dictionary makes First throw, and the
                                // catch then records a Failed entry.
                                result = AddPitLiveTemplateRightToUser(userID, wcf.Profile.ServiceProviders.Keys.First(), templateID);
                                // The recorded status is the one AddPitLiveTemplateRightToUser
                                // placed in ObjectID.
                                results.Add(new PitUploadedVolunteer(userID, wcf.Profile.UserName, wcf.Profile.EmailAddress, (short)result.ObjectID));
                                // Finds the person whose first linked user profile is the new
                                // user, then stores the volunteer's phone number as that person's
                                // Telephone1 contact. An exception here occurs after the entry was
                                // added, so the catch adds none.
                                var personID = drPeople.Get(p => p.HIFIS_UserProfiles.FirstOrDefault().UserID == userID).FirstOrDefault().PersonID;
                                var digitalContactsBusinessRules = new DigitalContactsBusinessRules(UnitOfWork);
                                digitalContactsBusinessRules.InsertDigitalContact(new DigitalContact() { PersonID = personID, DigitalContactTypeID = (short)DigitalContactTypes.Telephone1, DigitalContactValue = wcf.PhoneNumber }, authentication);
                            }
                            else
                                results.Add(new PitUploadedVolunteer(-1, wcf.Profile.UserName, wcf.Profile.EmailAddress, (short)WCFObjectState.Failed));
                        }
                        else
                            results.Add(new PitUploadedVolunteer(existingUser.UserID, wcf.Profile.UserName, wcf.Profile.EmailAddress, (short)WCFObjectState.Failed));
                    }
                    else
                    {
                        // Volunteers without a login become people only. Names, roles, gender and
                        // search text are copied, and the person is marked active.
                        PeopleVitals vitals = new PeopleVitals
                        {
                            FirstName = wcf.Profile.UserFirstName,
                            LastName = wcf.Profile.UserLastName,
                            RolesID = wcf.Profile.SelectedRoles,
                            GenderTypeID = wcf.Profile.GenderTypeID,
                            MetaDataSearch = wcf.Profile.MetaDataSearch,
                            ActiveYN = BaseTableMapper.YNBoolean(true),
                        };
                        result = peopleRule.InsertVitals(vitals, authentication);

                        // This branch reports FullName, whereas the login branch reports UserName.
                        if (result.Success)
                            results.Add(new PitUploadedVolunteer((int)result.ObjectID, wcf.Profile.FullName, wcf.Profile.EmailAddress, (short)WCFObjectState.Created));
                        else
                            results.Add(new PitUploadedVolunteer(-1, wcf.Profile.FullName, wcf.Profile.EmailAddress, (short)WCFObjectState.Failed));
                    }
                }
                catch (Exception error)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, error);
                    // Adds a Failed entry only when the exception happened before this volunteer
                    // got one, so no volunteer appears twice.
                    if (results.Count == countBefore)
                        results.Add(new PitUploadedVolunteer(-1, wcf.CreateUser ? wcf.Profile.UserName : wcf.Profile.FullName, wcf.Profile.EmailAddress, (short)WCFObjectState.Failed));
                }
            }
            return results;
        }
    }

}
