/*
 * Builds a questionnaire with three questions and two dropdown values, has a client answer it,
 * changes the answers, and reads the results back by question, by client and as history for the
 * screen and the Excel form. Questions and dropdown values take the IDs returned by the earlier
 * inserts, so every later call keys off those IDs. Removal is checked in order. A question or
 * questionnaire with answers is refused first. The answer and the client's questionnaire are then
 * removed, after which dropdown values, a question and the questionnaire itself can be removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.ENUMS.Labels;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J59: questionnaires, their questions and dropdown values, clients' answers and their history, for the screen and the Excel form (QuestionnaireService).</summary>
    public class J59_QuestionnairesTests
    {
        /// <summary>A new service object for every call, as the host makes them.</summary>
        private static QuestionnaireService Service => new QuestionnaireService();
        /// <summary>
        /// Each test instance signs in once, and every call passes this authentication.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>
        /// Fails with the validation messages joined, so a rejected save shows its reasons.
        /// </summary>
        private static void Ok(WCFValidationResult result) => Assert.True(result.Success, string.Join("; ", result.ValidationMessages));

        [Fact]
        public void QuestionnaireIsBuiltAnsweredAndListed()
        {
            // SelectedSPs holds a single entry, which is read back unchanged below.
            WCFValidationResult inserted = Service.Insert(new Questionnaire { Name = "J59 Intake", NameF = "J59 Accueil", ActiveYN = true, OwnerOrgID = 1,
                SelectedSPs = new List<int> { 1 } }, auth);
            Ok(inserted);
            int questionnaireID = (int)inserted.ObjectID;

            // Questions: yes/no, text, and a multiple dropdown with its values
            var questionIDs = new List<int>();
            // Each tuple pairs the question text with its type ID; the third question, type 6,
            // takes the dropdown values.
            foreach (var (text, type) in new[] { ("Do you smoke?", (short)1), ("Where did you sleep?", (short)3), ("Which services?", (short)6) })
            {
                WCFValidationResult question = Service.InsertQuestion(new QuestionnaireQuestion { QuestionnaireID = questionnaireID, Question = text,
                    QuestionF = text, QuestionTypeID = type, ActiveYN = true }, auth);
                Ok(question);
                questionIDs.Add((int)question.ObjectID);
            }
            var dropdownIDs = new List<int>();
            foreach (string value in new[] { "Food", "Shelter" })
            {
                // The values attach to the third question, the multiple dropdown.
                WCFValidationResult dropdown = Service.InsertQuestionDropdown(new QuestionnaireQuestionDropdown { QuestionID = questionIDs[2], Name = value, NameF = value, ActiveYN = true }, auth);
                Ok(dropdown);
                dropdownIDs.Add((int)dropdown.ObjectID);
            }

            Questionnaire questionnaire = Service.Get(questionnaireID, auth, false);
            Assert.Equal("J59 Intake", questionnaire.Name);
            Assert.Equal(new List<int> { 1 }, questionnaire.SelectedSPs);
            // The service numbers the questions 1 to 3; the numbers are bytes, hence the byte
            // array.
            Assert.Equal(new byte[] { 1, 2, 3 }, questionnaire.Questions.Select(q => q.QuestionNo).OrderBy(n => n));
            // The list row counts the three questions in NumberOfQuestions.
            Assert.Equal(3, Service.GetList(auth, false).Single(q => q.QuestionnaireID == questionnaireID).NumberOfQuestions);
            QuestionnaireQuestion services = Service.GetQuestion(questionIDs[2], auth, false);
            Assert.Equal("Dropdown Multiple", services.QuestionTypeName);
            Assert.Equal(new[] { "Food", "Shelter" }, services.DropdownValues.Select(d => d.Name).OrderBy(n => n));
            // This list is not sorted, so the answer list must return Food before Shelter.
            Assert.Equal(new[] { "Food", "Shelter" }, Service.GetAnswerList(questionIDs[2], auth).Select(i => i.Label));
            Assert.Equal("Shelter", Service.GetQuestionnaireQuestionDropdown(dropdownIDs[1], auth).Name);
            Assert.Equal(2, Service.GetAllQuestionDropdowns(questionIDs[2], auth).Count());

            QuestionnaireQuestion smoke = Service.GetQuestion(questionIDs[0], auth, false);
            smoke.Question = "Do you smoke tobacco?";
            Ok(Service.UpdateQuestion(smoke, auth));
            Assert.Equal("Do you smoke tobacco?", Service.GetQuestion(questionIDs[0], auth, false).Question);
            QuestionnaireQuestionDropdown shelter = Service.GetQuestionnaireQuestionDropdown(dropdownIDs[1], auth);
            shelter.Name = "Shelter bed";
            Ok(Service.UpdateQuestionDropdown(shelter, auth));
            Assert.Equal("Shelter bed", Service.GetQuestionnaireQuestionDropdown(dropdownIDs[1], auth).Name);
            questionnaire.Name = "J59 Intake form";
            // Questions is cleared before the update; the questions survive it, as the two left
            // after one is deleted at the end show.
            questionnaire.Questions = null;
            Ok(Service.Update(questionnaire, auth));
            Assert.Equal("J59 Intake form", Service.Get(questionnaireID, auth, false).Name);

            // A client answers it
            int clientID = TestClients.Create(auth, "Quinn", "Jquestionnaire");
            // The questionnaire is offered to the client before it is answered, and it is no
            // longer offered once the answers are saved.
            Assert.Contains(Service.GetQuestionnairesList(clientID, true, auth), i => Convert.ToInt32(i.Value) == questionnaireID);
            // Each answer fills the field for its question's type: a yes/no, a text and a list of
            // chosen dropdown IDs.
            WCFValidationResult answered = Service.AddClientQuestionnaire(new ClientQuestionnaire
            {
                ClientID = clientID, QuestionnaireID = questionnaireID, OrgID = 1, DateAnswered = DateTime.Today,
                ClientAnswers = new List<QuestionnaireAnswer>
                {
                    new QuestionnaireAnswer { QuestionID = questionIDs[0], YNValue = false },
                    new QuestionnaireAnswer { QuestionID = questionIDs[1], TextValue = "Outside" },
                    new QuestionnaireAnswer { QuestionID = questionIDs[2], MultipleDropdownValue = new List<int> { dropdownIDs[0] } }
                }
            }, auth);
            Ok(answered);
            int clientQuestionnaireID = (int)answered.ObjectID;
            Assert.DoesNotContain(Service.GetQuestionnairesList(clientID, true, auth), i => Convert.ToInt32(i.Value) == questionnaireID);

            ClientQuestionnaire read = Service.GetClientQuestionnaire(clientQuestionnaireID, auth);
            Assert.Equal("Outside", read.ClientAnswers.Single(a => a.QuestionID == questionIDs[1]).TextValue);
            Assert.Equal(new List<int> { dropdownIDs[0] }, read.ClientAnswers.Single(a => a.QuestionID == questionIDs[2]).MultipleDropdownValue);
            Assert.Equal(clientQuestionnaireID, Service.GetAllClientQuestionnairesForClient(clientID, auth).Single().ClientQuestionnaireID);
            Assert.Contains(Service.GetAllClientQuestionnaires(auth), c => c.ClientQuestionnaireID == clientQuestionnaireID);
            // This is the client's single answer to the text question; its QuestionAnsweredID is
            // used to read, update and remove that answer on its own.
            QuestionnaireAnswer where = Service.GetAllAnswersClientAndQuestion(clientID, questionIDs[1], auth).Single();
            Assert.Equal("Outside", Service.GetAnswer(where.QuestionAnsweredID, auth).TextValue);
            Assert.Single(Service.GetAllAnswersQuestion(questionIDs[1], auth));

            // Answers changed: text updated, both services chosen (the edit form gives the organization answering)
            read.OrgID = 1;
            read.ClientAnswers.Single(a => a.QuestionID == questionIDs[1]).TextValue = "Shelter";
            // The list of both value IDs replaces the single choice.
            read.ClientAnswers.Single(a => a.QuestionID == questionIDs[2]).MultipleDropdownValue = dropdownIDs;
            Ok(Service.UpdateClientQuestionnaire(read, auth));
            read = Service.GetClientQuestionnaire(clientQuestionnaireID, auth);
            Assert.Equal("Shelter", read.ClientAnswers.Single(a => a.QuestionID == questionIDs[1]).TextValue);
            // The chosen values are sorted, so the stored order is not relied on.
            Assert.Equal(dropdownIDs, read.ClientAnswers.Single(a => a.QuestionID == questionIDs[2]).MultipleDropdownValue.OrderBy(v => v));
            where.TextValue = "A friend's couch";
            Ok(Service.UpdateAnswer(where, auth));
            Assert.Equal("A friend's couch", Service.GetAnswer(where.QuestionAnsweredID, auth).TextValue);

            // History, on the screen and for the Excel form
            var filter = new QuestionnaireFilter { QuestionnaireID = questionnaireID };
            Assert.Equal("J59 Intake form", Service.GetQuestionnaireHistoryForClient(clientID, filter, auth).Single().QuestionnaireName);
            Assert.Equal("Jquestionnaire, Quinn", Service.GetQuestionnaireHistoryForOrg(filter, auth).Single().ClientName);
            ClientQuestionnaire excel = Service.GetQuestionnaireHistoryForOrgExcel(filter, auth).Single();
            // The Excel form carries all three answers and the questionnaire's three questions
            // with each row.
            Assert.Equal(3, excel.ClientAnswers.Count);
            Assert.Equal(3, excel.Questionnaire.Questions.Count);
            Assert.Equal(3, Service.GetQuestionnaireHistoryForClientExcel(clientID, filter, auth).Single().ClientAnswers.Count);

            // What is answered can't be removed
            Assert.Equal(new[] { Labels.msgRecordHasDependencies }, Service.DeleteQuestion(questionIDs[1], auth).ValidationMessages);
            Assert.Equal(new[] { Labels.msgRecordHasDependencies }, Service.Delete(questionnaireID, auth).ValidationMessages);

            // Removing the text answer leaves that question with no answers.
            Ok(Service.RemoveAnswer(where.QuestionAnsweredID, auth));
            Assert.Empty(Service.GetAllAnswersQuestion(questionIDs[1], auth));
            // Once the client's questionnaire is gone, the later deletes succeed, including the
            // questionnaire that was refused above.
            Ok(Service.DeleteClientQuestionnaire(clientQuestionnaireID, auth));
            Assert.Empty(Service.GetAllClientQuestionnairesForClient(clientID, auth));
            // Two values removed at once, then one
            List<int> extra = new[] { "Clothing", "Laundry" }.Select(value => (int)Service.InsertQuestionDropdown(new QuestionnaireQuestionDropdown {
                QuestionID = questionIDs[2], Name = value, NameF = value, ActiveYN = true }, auth).ObjectID).ToList();
            // Removing both in one call leaves the first two values, compared by ID in order.
            Ok(Service.RemoveQuestionDropdowns(extra, auth));
            Assert.Equal(dropdownIDs, Service.GetAllQuestionDropdowns(questionIDs[2], auth).Select(d => d.QuestionPickListID).OrderBy(id => id));
            Ok(Service.RemoveQuestionDropdown(dropdownIDs[1], auth));
            Assert.Single(Service.GetAllQuestionDropdowns(questionIDs[2], auth));
            // The first question was answered as well; it can be deleted now that the client's
            // questionnaire is gone.
            Ok(Service.DeleteQuestion(questionIDs[0], auth));
            // Three questions less the one just deleted leave two.
            Assert.Equal(2, Service.Get(questionnaireID, auth, true).Questions.Count);
            Ok(Service.Delete(questionnaireID, auth));
            Assert.DoesNotContain(Service.GetList(auth, true), q => q.QuestionnaireID == questionnaireID);
        }
    }
}
