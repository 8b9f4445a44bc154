/*
 * Takes PiT setup data through PitEventService in one long test: a template with its questions and
 * dropdowns, a copy of that template remade when its source changes, dropdown edits and
 * reordering, a questionnaire built from the template with a local question of its own, survey
 * answers, a question imported from the NHIS market by GUID, and then removal of all of it. The
 * fixtures come from TestPit: the template name and the staying and age questions. The steps
 * depend on order. The questionnaire is made after the template rename and dropdown edits, and the
 * copy's ID is checked in the database at the end to show that its questions went with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.DOMAIN.NHISService;
using NHIS.Models;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J62: PiT templates, questionnaires, questions, dropdowns, answers and the question market by GUID (PitEventService).</summary>
    public class J62_PitQuestionnairesTests
    {
        // A new service object for every call, as the host makes them.
        private static PitEventService Service => new PitEventService();

        /// <summary>
        /// On failure, the assert message is the service's validation messages joined by "; ".
        /// </summary>
        private static void Ok(WCFValidationResult result) => Assert.True(result.Success, string.Join("; ", result.ValidationMessages));

        [Fact]
        public void TemplatesQuestionnairesQuestionsAndAnswersAreKept()
        {
            Authentication auth = TestSession.SignIn();

            // the template, its questions and dropdowns; written as the current template
            short templateID = TestPit.CreateTemplate(auth, "J62 Template");
            PitTemplate template = Service.GetPitTemplate(templateID, auth, false);
            Assert.Equal("J62 Template", template.PitTemplateName);
            // The staying question is expected to have two dropdowns, in the order Shelter,
            // Outdoors.
            PitQuestion staying = template.Questions.Single(q => q.Question == TestPit.StayingQuestion);
            Assert.Equal(new[] { "Shelter", "Outdoors" }, staying.DropdownValues.Select(d => d.NameE));
            Assert.Contains(Service.GetPitTemplatesList(auth, false), t => t.PitTemplateID == templateID);
            Assert.Equal("J62 Template", Service.GetCurrentTemplateName(auth).Result);

            template.Name = "J62 Template, revised";
            Ok(Service.UpdatePitTemplate(template, auth));
            Assert.Equal("J62 Template, revised", Service.GetPitTemplate(templateID, auth, false).Name);
            WCFValidationResult copy = Service.CreatePitTemplateFromTemplate(new PitTemplate { Name = "J62 Copy", NameF = "Copie J62", FromPitTemplateID = templateID, ActiveYN = true }, auth);
            Ok(copy);
            Assert.Equal(2, Service.GetPitTemplate((short)copy.ObjectID, auth, false).Questions.Count);
            // An empty template, used only as a second source for the copy.
            WCFValidationResult spare = Service.CreatePitTemplate(new PitTemplate { Name = "J62 Spare", NameF = "J62 Spare", ActiveYN = true }, auth);
            // a copy made to come from another template is made anew from that one: the old copy goes, with its questions
            PitTemplate copied = Service.GetPitTemplate((short)copy.ObjectID, auth, false);
            copied.FromPitTemplateID = (short)spare.ObjectID;
            Ok(Service.UpdatePitTemplate(copied, auth));
            PitTemplate remade = Service.GetPitTemplatesList(auth, true).Single(t => t.PitTemplateName == "J62 Copy");
            Assert.NotEqual(copied.PitTemplateID, remade.PitTemplateID);
            Assert.Empty(Service.GetPitTemplate(remade.PitTemplateID, auth, true).Questions);
            Ok(Service.RemovePitTemplate(remade.PitTemplateID, auth));
            Ok(Service.RemovePitTemplate((short)spare.ObjectID, auth));
            Assert.DoesNotContain(Service.GetPitTemplatesList(auth, true), t => t.PitTemplateID == (short)spare.ObjectID);

            // dropdowns
            PitQuestionDropDown outdoors = Service.GetPitQuestionDropdown(staying.DropdownValues[1].QuestionPickListID, auth);
            // A dropdown read on its own carries the text of its question.
            Assert.Equal(TestPit.StayingQuestion, outdoors.Question);
            outdoors.NameE = "Outside";
            Ok(Service.UpdatePitQuestionDropdown(outdoors, auth));
            outdoors.Sequence = 0;
            Ok(Service.ReorderDropDownValues(new List<PitQuestionDropDown> { outdoors }, auth));
            Assert.Equal(new[] { "Outside", "Shelter" }, Service.GetAllPitQuestionDropdowns(staying.QuestionID, false, auth).OrderBy(d => d.Sequence).Select(d => d.NameE));
            WCFValidationResult unsure = Service.CreatePitQuestionDropdown(new PitQuestionDropDown { QuestionID = staying.QuestionID, NameE = "Unsure", NameF = "Incertain", ActiveYN = true, Sequence = 3 }, auth);
            // The same name in a different case is rejected. The test checks Result being false,
            // not Success.
            Assert.Equal(false, Service.CreatePitQuestionDropdown(new PitQuestionDropDown { QuestionID = staying.QuestionID, NameE = "UNSURE", NameF = "Incertain", ActiveYN = true }, auth).Result);
            Ok(Service.RemovePitQuestionDropdown((int)unsure.ObjectID, auth));
            // Removing the new entry leaves the original two dropdowns.
            Assert.Equal(2, Service.GetAllPitQuestionDropdowns(staying.QuestionID, false, auth).Count());

            // a questionnaire starts with the template's questions; a local question of its own
            WCFValidationResult created = Service.CreatePitQuestionnaire(TestPit.NewQuestionnaire(auth, false), auth);
            Ok(created);
            int questionnaireID = (int)created.ObjectID;
            PitQuestionnaire questionnaire = Service.GetPitQuestionnaire(questionnaireID, auth, false);
            Assert.Equal("Ottawa", questionnaire.CityName);
            Assert.Equal("J62 Template", questionnaire.PitTemplateName);  // the name in the template file written before the renaming
            // Like the name on the line before, the dropdowns are as they stood before the rename
            // to Outside and the reorder.
            Assert.Equal(new[] { "Shelter", "Outdoors" }, questionnaire.Questions.Single(q => q.Question == TestPit.StayingQuestion).DropdownValues.Select(d => d.NameE));
            // The new questionnaire appears in the list read with true and not in the list read
            // with false.
            Assert.Contains(Service.GetPitQuestionnairesList(auth, true), q => q.PitQuestionnaireID == questionnaireID);
            Assert.DoesNotContain(Service.GetPitQuestionnairesList(auth, false), q => q.PitQuestionnaireID == questionnaireID);
            // Creating the questionnaire is expected to register its GUID with NHIS, with an
            // export ID.
            Assert.False(string.IsNullOrEmpty(new NHISClient().GetPITEventRegistration(questionnaire.GUID).ExportID));
            questionnaire.Comments = "North end";
            Ok(Service.UpdatePitQuestionnaire(questionnaire, auth));
            Assert.Equal("North end", Service.GetPitQuestionnaire(questionnaireID, auth, false).Comments);

            // The local question is tied to the questionnaire and not to a template.
            PitQuestion local = TestPit.Question(null, 0, 4, "Which drop-in do you use?");
            local.PitQuestionnaireID = questionnaireID;
            local.QuestionCategorytTypeID = 3;
            WCFValidationResult localCreated = Service.CreatePitQuestion(local, auth);
            Ok(localCreated);
            local = Service.GetPitQuestion((int)localCreated.ObjectID, auth, true, false);
            // The service numbers it 1, as the questionnaire's first local question.
            Assert.Equal(1, local.QuestionNo);
            local.Question = "Which drop-in centre do you use?";
            Ok(Service.UpdatePitQuestion(local, auth));
            // Two questions from the template plus the local one make 3. Removing the local one
            // leaves 2.
            Assert.Equal(3, Service.GetPitQuestionnaireQuestions(questionnaireID, auth, false).Count);
            Ok(Service.RemovePitQuestion(local.QuestionID, auth));
            Assert.Equal(2, Service.GetPitQuestionnaireQuestions(questionnaireID, auth, false).Count);

            // answers of a survey
            PitQuestion age = TestPit.QuestionOf(auth, questionnaireID, TestPit.AgeQuestion);
            WCFValidationResult survey = Service.CreatePitSurveyDataEntry(new PitSurvey { PitQuestionnaireID = questionnaireID, SurveyNo = 1, SurveyStatus = "I" }, auth);
            Ok(survey);
            // The answer hangs off the survey created just before, through its PitSurveyID.
            WCFValidationResult answer = Service.AddPitQuestionAnswer(new PitQuestionAnswer { PitSurveyID = (int)survey.ObjectID, QuestionID = age.QuestionID, NumericValue = 34 }, auth);
            Ok(answer);
            PitQuestionAnswer read = Service.GetPitQuestionAnswer((int)answer.ObjectID, auth);
            Assert.Equal(34m, read.NumericValue);
            read.NumericValue = 35;
            Ok(Service.UpdatePitQuestionAnswer(read, auth));
            // Exactly one answer exists for the age question, and it now reads 35.
            Assert.Equal(35m, Assert.Single(Service.GetAllPitQuestionAnswersForQuestion(age.QuestionID, auth)).NumericValue);
            Ok(Service.RemovePitQuestionAnswer(read.PitQuestionAnswerID, auth));
            Assert.Empty(Service.GetAllPitQuestionAnswersForQuestion(age.QuestionID, auth));

            // the question market (NHIS): a question put there is imported into the questionnaire once
            var market = new PITMarketQuestion { Guid = Guid.NewGuid(), QlabelE = "Do you have a pet?", QlabelF = "Avez-vous un animal?",
                QType = "Picklist - One Choice", ListEng = "Yes~No~", ListFr = "Oui~Non~" };
            Assert.True(Service.PutQuestionByGUID(market, auth));
            Assert.Contains(Service.GetQuestionsList(auth), q => q.Guid == market.Guid);
            Assert.Equal("Do you have a pet?", Service.GetQuestionByGUID(market.Guid, auth).QlabelE);
            Ok(Service.ImportQuestionByGUID(market.Guid, questionnaireID, auth));
            PitQuestion imported = Service.GetPitQuestionnaireQuestions(questionnaireID, auth, false).Single(q => q.QuestionGUID == market.Guid);
            Assert.Equal(new[] { "Yes", "No" }, Service.GetPitQuestion(imported.QuestionID, auth, true, false).DropdownValues.Select(d => d.NameE));
            // Importing the same GUID into the same questionnaire a second time fails.
            Assert.False(Service.ImportQuestionByGUID(market.Guid, questionnaireID, auth).Success);
            Assert.True(Service.DeleteQuestionByGUID(market.Guid, auth));
            // Once deleted from the market, the GUID reads back as null.
            Assert.Null(Service.GetQuestionByGUID(market.Guid, auth));

            // a questionnaire and a template are removed with their questions
            Ok(Service.RemovePitQuestionnaire(questionnaireID, auth));
            Assert.DoesNotContain(Service.GetPitQuestionnairesList(auth, true), q => q.PitQuestionnaireID == questionnaireID);
            Ok(Service.RemovePitTemplate(templateID, auth));
            Assert.DoesNotContain(Service.GetPitTemplatesList(auth, true), t => t.PitTemplateID == templateID);
            // The check goes straight to the database. No question rows remain for the
            // questionnaire, the template, or the copy that was dropped when it was remade.
            using (var context = new HIFISEntities())
                Assert.False(context.HIFIS_PiTQuestions.Any(q => q.PiTQuestionnaireID == questionnaireID || q.PitTemplateID == templateID || q.PitTemplateID == copied.PitTemplateID));
        }
    }
}
