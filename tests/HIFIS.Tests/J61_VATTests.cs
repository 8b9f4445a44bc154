/*
 * Drives one VAT intake through its whole life against VATService: insert, read back, answer two
 * components, rescore, attach a consent document and remove it, add a third answer, and delete.
 * Before each change the intake is read fresh from the service, so the asserts check what was
 * stored and not the object held in memory. The totals trace as 3 + 2 = 5, then component 6
 * lowered to 1 gives 4, then component 2 added at 2 gives 6.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.ENUMS.Labels;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>J61: VAT (vulnerability assessment tool) assessments, their answers, attachment and scores (VATService).</summary>
    public class J61_VATTests
    {
        /// <summary>A new service object for every call, as the host makes them.</summary>
        private static VATService Service => new VATService();
        /// <summary>
        /// xUnit builds a new instance of the class for each Fact, so each test signs in once and
        /// gets its own session.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>
        /// On failure, the assert message is the service's validation messages joined by "; ", so
        /// the reason for the failure is shown.
        /// </summary>
        private static void Ok(WCFValidationResult result) => Assert.True(result.Success, string.Join("; ", result.ValidationMessages));

        [Fact]
        public void AssessmentIsAnsweredScoredAndRemoved()
        {
            int clientID = TestClients.Create(auth, "Vic", "Jvat");

            WCFValidationResult inserted = Service.Insert(new VATIntake { OrganizationID = 1, ServiceTypeID = 41, DateStart = DateTime.Today,
                PrimaryClientID = clientID, IntakeTypeID = (short)VATTypes.VAT, CaseworkerID = 2, ConsentYN = true, Description = "VAT" }, auth);
            Ok(inserted);
            // Insert reports the new key in ObjectID. It is kept as a long for Delete and for the
            // answers' IntakeID, and narrowed to int for the readers.
            long intakeID = (long)inserted.ObjectID;

            VATIntake intake = Service.GetIntakeByID((int)intakeID, auth);
            Assert.Equal("VAT", intake.IntakeTypeName);
            Assert.Equal(clientID, intake.PrimaryClientID);
            // A new intake with no answers is expected to score zero. TotalScore is nullable, so
            // null counts as 0 here.
            Assert.Equal(0, intake.ScoreSummary.TotalScore ?? 0);
            // The seeded VAT asks one question per component "1"-"10", each rated 0-4
            List<VATAssessmentQuestion> questions = Service.GetQuestionsByType(1, auth);
            // Components are strings, so they are ordered by int.Parse to keep "10" after "9"; in
            // string order "10" would come right after "1".
            Assert.Equal(Enumerable.Range(1, 10).Select(c => c.ToString()), questions.Select(q => q.Component).OrderBy(int.Parse));
            int survival = questions.Single(q => q.Component == "1").AssessmentQuestionID, mentalHealth = questions.Single(q => q.Component == "6").AssessmentQuestionID;
            Assert.Equal(new[] { "No concern", "Low", "Moderate", "High", "Very high" }, questions.Single(q => q.AssessmentQuestionID == survival).QuestionScoreMeanings);
            // Ten category types are expected, the same count as the components.
            Assert.Equal(10, Service.GetCategoryTypesList(false, auth).Count);

            // Each component's answer is its score; the total adds them up
            VATQuestionAnswered Answer(int id, string component, short score) => new VATQuestionAnswered { IntakeID = intakeID, AssessmentQuestionID = id,
                Component = component, ScoreValue = score };
            // The intake's answer list is replaced with two answers before the update.
            intake.QuestionsAnswered = new List<VATQuestionAnswered> { Answer(survival, "1", 3), Answer(mentalHealth, "6", 2) };
            Ok(Service.Update(intake, auth));
            VATScoreSummary score = Service.GetIntakeByID((int)intakeID, auth).ScoreSummary;
            // Component 1 at 3 gives SSScore 3, component 6 at 2 gives MHScore 2, and the total is
            // 3 + 2 = 5.
            Assert.Equal((3, 2, 5), (score.SSScore, score.MHScore, score.TotalScore));

            intake = Service.GetIntakeByID((int)intakeID, auth);
            // The stored answer is edited in place rather than added again, so component 6 changes
            // from 2 to 1.
            intake.QuestionsAnswered.Single(q => q.Component == "6").ScoreValue = 1;
            byte[] body = Encoding.UTF8.GetBytes("signed consent");
            // The attachment goes in the same Update as the answer edit. It carries its bytes and
            // size in a File.
            intake.Attachment = new Document { DocumentTypeID = 4, Description = "Consent", PersonID = null,
                DocumentContent = new File { Name = "consent.txt", MimeType = "text/plain", Size = body.Length, ByteArray = body } };
            Ok(Service.Update(intake, auth));
            intake = Service.GetIntakeByID((int)intakeID, auth);
            // 3 + 1 = 4 after component 6 is lowered.
            Assert.Equal(4, intake.ScoreSummary.TotalScore);
            Assert.Equal("consent.txt", intake.AttachmentsDisplay.Name);
            // CalculateVAT scores a list of answers passed to it, and must agree with the stored
            // total of 4. Its Result is an object and is cast to VATScoreSummary.
            Assert.Equal(4, ((VATScoreSummary)Service.CalculateVAT(intake.QuestionsAnswered, (short)VATTypes.VAT, clientID, auth).Result).TotalScore);

            // The per-client list carries the same score summary as the single read.
            VATIntake listed = Service.GetClientList(clientID, VATTypes.VAT, auth).Single();
            Assert.Equal(4, listed.ScoreSummary.TotalScore);
            Assert.Equal(intakeID, Service.GetList(auth, VATTypes.VAT, new VATFilter { ClientID = clientID }, true).Single().IntakeID);

            // Removing the document clears the intake's DocumentID. A second removal fails with
            // only the record-not-found label.
            Ok(Service.RemoveVATDocument((int)intakeID, auth));
            Assert.Null(Service.GetIntakeByID((int)intakeID, auth).DocumentID);
            Assert.Equal(new[] { Labels.msgRecordNotFound }, Service.RemoveVATDocument((int)intakeID, auth).ValidationMessages);

            // An answer to a component not answered before is added to the others
            intake = Service.GetIntakeByID((int)intakeID, auth);
            // Component 2 at 2 raises the total from 4 to 6, so Update keeps the answers already
            // stored and inserts the new one.
            intake.QuestionsAnswered.Add(Answer(questions.Single(q => q.Component == "2").AssessmentQuestionID, "2", 2));
            Ok(Service.Update(intake, auth));
            Assert.Equal(6, Service.GetIntakeByID((int)intakeID, auth).ScoreSummary.TotalScore);

            // After the delete, the client has no VAT intakes left.
            Ok(Service.Delete(intakeID, auth));
            Assert.Empty(Service.GetClientList(clientID, VATTypes.VAT, auth));
        }
    }
}
