/*
 * Sets up an active questionnaire through TestPit, then covers the work of a count. Volunteers are
 * uploaded against a rights template made through UsersService. Shifts are created, edited and
 * removed. A live survey starts blank, is answered and completed. A data-entry survey is numbered,
 * edited, abandoned and removed. Later steps use earlier results: the volunteer's shift is found
 * by the person ID returned from the upload, and both surveys are tied to the shift made here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.ENUMS.CommonClasses;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J63: PiT shifts, volunteers, live and data-entry surveys and their status (PitEventService).</summary>
    public class J63_PitSurveysTests
    {
        // A new service object for every call, as the host makes them.
        private static PitEventService Service => new PitEventService();

        private static void Ok(WCFValidationResult result) => Assert.True(result.Success, string.Join("; ", result.ValidationMessages));

        /// <summary>
        /// The person given the test's own shift, kept apart from the volunteer's shift.
        /// </summary>
        private const int AdminPersonID = 2;

        [Fact]
        public void ShiftsVolunteersAndSurveysAreKept()
        {
            Authentication auth = TestSession.SignIn();
            int questionnaireID = TestPit.ActiveQuestionnaire(auth);
            // The fixture's questionnaire must be the only active one, and the read with true
            // gives its two questions.
            Assert.True(Service.HasOneActiveQuestionnaire(auth));
            Assert.Equal(questionnaireID, Service.GetActiveQuestionnaireID(auth));
            Assert.Equal(2, Service.GetActiveQuestionnaire(true, auth).Questions.Count);
            PitQuestion staying = TestPit.QuestionOf(auth, questionnaireID, TestPit.StayingQuestion);
            PitQuestion age = TestPit.QuestionOf(auth, questionnaireID, TestPit.AgeQuestion);

            // volunteers: one a person only, one a user of the organization given the live-survey rights template
            int liveTemplateID = (int)new UsersService().InsertTemplateRights(new TemplateRights { Name = "J63 PiT Live", Description = "PiT live surveys",
                ActiveYN = true, OwnerOrgID = auth.CurrentOrgID, SelectedSPs = new List<int> { auth.CurrentOrgID } }, auth).ObjectID;
            // The first volunteer is a person only, with no user and no roles. The second gets a
            // user with a profile in the current organization. Both are expected to come back as
            // Created.
            List<PitUploadedVolunteer> volunteers = Service.CreatePitLiveVolunteers(new List<PitVolunteerUserProfile>
            {
                new PitVolunteerUserProfile { CreateUser = false, Profile = new UserProfile { UserFirstName = "vera", UserLastName = "volunteer", GenderTypeID = 2, SelectedRoles = new List<short>() } },
                new PitVolunteerUserProfile { CreateUser = true, PhoneNumber = "613-555-0199", Profile = new UserProfile { UserName = "j63.walker", UserFirstName = "Wally",
                    UserLastName = "Walker", EmailAddress = "j63.walker@example.org", CultureTypeID = 2, GenderTypeID = 1, ActiveYN = true, DefaultOrganizationId = auth.CurrentOrgID,
                    ServiceProviders = new Dictionary<int, string> { { auth.CurrentOrgID, "HIFIS Service Provider" } } } }
            }, liveTemplateID, auth).ToList();
            Assert.Equal(new short[] { (short)PiTUploadedVolunteerStatus.Created, (short)PiTUploadedVolunteerStatus.Created }, volunteers.Select(v => v.UploadStatus));
            // The first volunteer's UserId is used as the person ID in the shift lookup below.
            int volunteerPersonID = volunteers[0].UserId;

            // shifts
            WCFValidationResult shiftCreated = Service.CreatePitShift(new PitShift { PiTQuestionnaireID = questionnaireID, ReportingOrgID = auth.CurrentOrgID, PersonID = AdminPersonID,
                StartDateTime = DateTime.Today.AddHours(20), EndDateTime = DateTime.Today.AddHours(23), Comments = "North route" }, auth);
            Ok(shiftCreated);
            int shiftID = (int)shiftCreated.ObjectID;
            PitShift shift = Service.GetPitShift(shiftID, auth);
            Assert.Equal("North route", shift.Comments);
            Assert.Equal(auth.CurrentOrgID, shift.ReportingOrgID);
            shift.Comments = "North and east routes";
            Ok(Service.UpdatePitShift(shift, auth));
            Assert.Equal("North and east routes", Service.GetPitShift(shiftID, auth).Comments);
            // The upload is expected to have made exactly one shift for the volunteer. The
            // lower-case names entered come back capitalized.
            PitShift volunteerShift = Assert.Single(Service.GetPitShiftsList(questionnaireID, auth, volunteerPersonID, auth.CurrentOrgID));
            Assert.Equal("Vera Volunteer", volunteerShift.PersonFullName);
            Assert.Contains(Service.GetPitShiftsList(questionnaireID, auth), s => s.PitShiftID == shiftID);
            Ok(Service.RemovePitShift(volunteerShift.PitShiftID, auth));
            Assert.DoesNotContain(Service.GetPitShiftsList(questionnaireID, auth), s => s.PitShiftID == volunteerShift.PitShiftID);

            // a live survey: numbered from the questionnaire's offset, one blank answer per question, then answered and completed
            PitSurvey live = Service.CreateBlankPitSurveyLive(questionnaireID, auth);
            Assert.True(live.SurveyNo >= 1000);
            Assert.Equal("I", live.SurveyStatus);
            Assert.Equal(live.PitSurveyID, Service.GetIncompletePitSurveys(auth, auth.userID));  // the user's survey left incomplete
            live.PitQuestionnaire = null;
            live.ShiftID = shiftID;
            live.Location = "Bus shelter";
            // The blank answers made with the survey are filled in, not added: age 41 and the
            // first staying dropdown.
            live.SurveyAnswersList.Single(a => a.QuestionID == age.QuestionID).NumericValue = 41;
            live.SurveyAnswersList.Single(a => a.QuestionID == staying.QuestionID).SingleDropdownValue = staying.DropdownValues[0].QuestionPickListID;
            Ok(Service.UpdatePitSurvey(live, auth));
            // Completion goes through SetSurveyStatus, and the status then reads "C".
            Ok(Service.SetSurveyStatus(live.PitSurveyID.Value, PiTSurveyStatus.Complete, auth));
            PitSurvey read = Service.GetPitSurvey(live.PitSurveyID.Value, auth);
            Assert.Equal("C", read.SurveyStatus);
            Assert.Equal("Bus shelter", read.Location);
            Assert.Equal(41m, read.SurveyAnswersList.Single(a => a.QuestionID == age.QuestionID).NumericValue);
            Assert.Null(Service.GetIncompletePitSurveys(auth, auth.userID));

            // a data-entry survey: a number taken already is moved past the highest
            Assert.Equal(7, Service.CheckSurveyNumberExistsForDataEntrySurveys(7, auth));
            // A free number such as 7 comes back unchanged. A number taken by the live survey
            // comes back as 10000 plus that number, for example 1000 becoming 11000.
            Assert.Equal(10000 + live.SurveyNo, Service.CheckSurveyNumberExistsForDataEntrySurveys(live.SurveyNo, auth));
            WCFValidationResult entered = Service.CreatePitSurveyDataEntry(new PitSurvey { PitQuestionnaireID = questionnaireID, SurveyNo = 7, SurveyStatus = "I", ShiftID = shiftID,
                SurveyIdentifier = "J63-0007", Location = "Drop-in", SurveyAnswersList = new List<PitQuestionAnswer> { new PitQuestionAnswer { QuestionID = age.QuestionID, NumericValue = 29 } } }, auth);
            Ok(entered);
            int enteredID = (int)entered.ObjectID;
            Assert.Contains(Service.GetPitSurveysList(questionnaireID, auth, null), s => s.PitSurveyID == enteredID && s.SurveyNo == 7);
            // Identifiers are matched by the "J63" prefix within the questionnaire.
            Assert.Equal(new[] { "J63-0007" }, Service.GetSurveyIdentifiers("J63", questionnaireID, auth));
            PitSurvey entry = Service.GetPitSurvey(enteredID, auth);
            Assert.Equal(29m, Assert.Single(entry.SurveyAnswersList).NumericValue);
            entry.PitQuestionnaire = null;
            entry.SurveyAnswersList = null;
            entry.Comment = "Respondent left early";
            Ok(Service.UpdatePitSurveyAttr(entry, auth));
            // Abandoning needs status "A" and a reason, and both are set before the call.
            entry.SurveyStatus = "A";
            entry.ReasonForAbandonedFreeText = "Left";
            Ok(Service.AbandonSurvey(entry, auth));
            entry = Service.GetPitSurvey(enteredID, auth);
            Assert.Equal("Respondent left early", entry.Comment);
            Assert.Equal("A", entry.SurveyStatus);
            Assert.Empty(Service.GetFamilySurveyList(shiftID, auth));
            Assert.Contains(Service.GetReservesCityList(9, auth), c => c.Label == "Ottawa");

            // Once removed, the survey no longer appears in the questionnaire's list.
            Ok(Service.RemovePitSurvey(enteredID, auth));
            Assert.DoesNotContain(Service.GetPitSurveysList(questionnaireID, auth, null), s => s.PitSurveyID == enteredID);
        }
    }
}
