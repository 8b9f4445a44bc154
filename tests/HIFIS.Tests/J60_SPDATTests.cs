/*
 * Tests SPDAT assessments (intakes) from insert to removal. Answers saved with an intake are
 * scored by section, the score is kept on the intake and in the client's list, and a changed
 * answer is scored again. Further tests score the VI-SPDAT versions for single adults, youth and
 * families, both through a saved intake and by calling CalculateSPDAT directly on answers held in
 * memory. Each answer carries its question's details, taken from GetQuestionsByType, along with
 * its score.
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
    /// <summary>J60: SPDAT assessments, their answered questions and their scores (SPDATService).</summary>
    public class J60_SPDATTests
    {
        /// <summary>A new service object for every call, as the host makes them.</summary>
        private static SPDATService Service => new SPDATService();
        /// <summary>
        /// Each test instance signs in once, and every call passes this authentication.
        /// </summary>
        private readonly Authentication auth = TestSession.SignIn();

        /// <summary>
        /// Fails with the validation messages joined, so a rejected save shows its reasons.
        /// </summary>
        private static void Ok(WCFValidationResult result) => Assert.True(result.Success, string.Join("; ", result.ValidationMessages));

        [Fact]
        public void AssessmentIsAnsweredScoredListedAndRemoved()
        {
            int clientID = TestClients.Create(auth, "Sid", "Jspdat");

            WCFValidationResult inserted = Service.Insert(new SPDATIntake { OrganizationID = 1, DateStart = DateTime.Today, PrimaryClientID = clientID,
                IntakeTypeID = 1, CaseworkerID = 2, AssessmentPeriodTypeID = 1, ConsentYN = true, Description = "First assessment" }, auth);
            Ok(inserted);
            // Here ObjectID holds a long, unboxed as a long; GetIntakeByID takes an int, hence the
            // second cast.
            long intakeID = (long)inserted.ObjectID;

            SPDATIntake intake = Service.GetIntakeByID((int)intakeID, auth);
            Assert.Equal("SPDAT", intake.IntakeTypeName);
            Assert.Equal("Administrator, HIFIS", intake.CaseworkerName);
            // No question is answered yet, so the total is 0.
            Assert.Equal(0, intake.ScoreSummary.TotalScore);

            // The seeded SPDAT asks one question per section (category), each rated 0-4
            List<SPDATAssessmentQuestion> questions = Service.GetQuestionsByType(1, auth);
            Assert.Equal(new short?[] { 1, 2, 3, 4 }, questions.Select(q => q.CategoryTypeID).OrderBy(c => c));
            // Question IDs are picked by category, so the answers below do not depend on the
            // seeded IDs.
            int risks = questions.Single(q => q.CategoryTypeID == 2).AssessmentQuestionID, isolated = questions.Single(q => q.CategoryTypeID == 3).AssessmentQuestionID,
                wellness = questions.Single(q => q.CategoryTypeID == 4).AssessmentQuestionID;
            // There are five meanings, one for each rating from 0 to 4.
            Assert.Equal(new[] { "None", "Low", "Moderate", "High", "Very high" }, questions.Single(q => q.AssessmentQuestionID == risks).QuestionScoreMeanings);

            // Answering the questions scores the assessment, by section
            SPDATQuestionAnswered Answer(int id, short? score, bool? yes) => new SPDATQuestionAnswered { IntakeID = intakeID, AssessmentQuestionID = id,
                ScoreValue = score, ScoreYN = yes, QuestionTypeDetails = questions.Single(q => q.AssessmentQuestionID == id) };
            intake.QuestionsAnswered = new List<SPDATQuestionAnswered> { Answer(risks, 3, null), Answer(wellness, 2, null), Answer(isolated, null, true) };
            intake.Description = "First assessment, answered";
            Ok(Service.Update(intake, auth));
            intake = Service.GetIntakeByID((int)intakeID, auth);
            Assert.Equal("First assessment, answered", intake.Description);
            Assert.Equal(3, intake.QuestionsAnswered.Count);
            // Risk 3, wellness 2 and the isolated yes counted as 1 give 3 + 2 + 1 = 6.
            Assert.Equal((3, 2, 1, 6), (intake.ScoreSummary.RiskScore, intake.ScoreSummary.WellnessScore, intake.ScoreSummary.SDFScore, intake.ScoreSummary.TotalScore));

            // A changed answer is scored again
            intake.QuestionsAnswered.Single(q => q.AssessmentQuestionID == wellness).ScoreValue = 0;
            Ok(Service.Update(intake, auth));
            // With wellness now 0, the total is 3 + 0 + 1 = 4.
            Assert.Equal(4, Service.GetIntakeByID((int)intakeID, auth).ScoreSummary.TotalScore);

            // The client's v1 list holds the one intake with its new score.
            SPDATIntake listed = Service.GetClientList(clientID, SPDATTypes.SPDATv1, null, auth).Single();
            Assert.Equal(intakeID, listed.IntakeID);
            Assert.Equal(4, listed.ScoreSummary.TotalScore);
            Assert.Equal(intakeID, Service.GetList(auth, SPDATTypes.SPDATv1, new SPDATFilter { ClientID = clientID }, true).Single().IntakeID);

            Assert.Contains(Service.GetAssessmentPeriodTypesList(auth), i => i.Label == "Move In");
            // Without the flag, category 5 is left out; with it, all five come back.
            Assert.DoesNotContain(Service.GetCategoryTypesList(false, auth), i => Convert.ToInt32(i.Value) == 5);
            Assert.Equal(5, Service.GetCategoryTypesList(true, auth).Count);

            // Remove takes the long ID as it came back from Insert.
            Ok(Service.Remove(intakeID, auth));
            Assert.Empty(Service.GetClientList(clientID, SPDATTypes.SPDATv1, null, auth));
        }

        [Fact]
        public void SingleAdultVISPDATv3IsScoredByItsSections()
        {
            // The VI-SPDAT v3 for single adults scores the seeded questions its calculation names (AssessmentQuestionIDs 502-558) section by section.
            int clientID = TestClients.Create(auth, "Val", "Jspdat");
            WCFValidationResult inserted = Service.Insert(new SPDATIntake { OrganizationID = 1, DateStart = DateTime.Today, PrimaryClientID = clientID,
                IntakeTypeID = (short)SPDATTypes.spdat_vi_singleAdult_v3, CaseworkerID = 2, ConsentYN = true }, auth);
            Ok(inserted);
            SPDATIntake intake = Service.GetIntakeByID((int)(long)inserted.ObjectID, auth);
            // Holds an answer for every question of this version, each blank until the few below
            // are set.
            var answers = Service.GetQuestionsByType((short)SPDATTypes.spdat_vi_singleAdult_v3, auth).ToDictionary(q => q.AssessmentQuestionID,
                q => new SPDATQuestionAnswered { IntakeID = intake.IntakeID, AssessmentQuestionID = q.AssessmentQuestionID, QuestionTypeDetails = q });
            answers[503].ScoreYN = false;                              // 1b answered No: presenting needs
            answers[509].ScoreValue = 6;                               // 2a: history of housing
            answers[513].ScoreYN = true;                               // 2e evicted in the last 90 days: history of housing
            answers[517].ScoreValue = 2; answers[519].ScoreValue = 2;  // substance use adds up to 4
            answers[540].ScoreYN = true;                               // socially isolated
            answers[551].YesNoNATypesID = 1;
            intake.QuestionsAnswered = answers.Values.ToList();
            Ok(Service.Update(intake, auth));

            ScoreSummary score = Service.GetIntakeByID((int)intake.IntakeID, auth).ScoreSummary;
            // The expected section scores are 1, 2 and 3, for a total of 1 + 2 + 3 = 6.
            Assert.Equal((1, 2, 3, 6), (score.PresentingNeedScore, score.HHHScore, score.VulnerabilitiesHousingSupportNeedScore, score.TotalScore));

            // question 14 "Where do you usually sleep?" answered Shelter (1) adds nothing
            answers[534].DDCommonPlaceTypeID = 1;
            // CalculateSPDAT scores the answers held in memory without a save, and its Result
            // holds the ScoreSummary.
            score = (ScoreSummary)Service.CalculateSPDAT(answers.Values.ToList(), (short)SPDATTypes.spdat_vi_singleAdult_v3, clientID, auth).Result;
            // Vulnerabilities stay at 3 with the sleep answer added.
            Assert.Equal(3, score.VulnerabilitiesHousingSupportNeedScore);
        }

        [Fact]
        public void VIYouthAndFamilyListsHoldTheirNewerVersions()
        {
            // The VI youth list holds youth v2 assessments, the VI family list family v3 ones
            int clientID = TestClients.Create(auth, "Yves", "Jspdat");
            // Each intake type is paired with the list it must appear in.
            foreach (var (type, list) in new[] { (SPDATTypes.spdat_vi_youth_v2, SPDATTypes.SPDATVIYouth), (SPDATTypes.spdat_vi_family_v3, SPDATTypes.SPDATVIFamily) })
            {
                WCFValidationResult inserted = Service.Insert(new SPDATIntake { OrganizationID = 1, DateStart = DateTime.Today, PrimaryClientID = clientID,
                    IntakeTypeID = (short)type, CaseworkerID = 2, ConsentYN = true }, auth);
                Ok(inserted);
                Assert.Contains(Service.GetList(auth, list, new SPDATFilter { ClientID = clientID }, true), i => i.IntakeID == (long)inserted.ObjectID);
            }
        }

        /// <summary>
        /// Each row gives the version, its number of seeded questions, and the presenting needs,
        /// history and vulnerabilities scores expected from all-No answers.
        /// </summary>
        [Theory]
        [InlineData(SPDATTypes.spdat_vi_youth_v2, 59, 1, 1, 3)]
        [InlineData(SPDATTypes.spdat_vi_family_v3, 66, 1, 0, 6)]
        [InlineData(SPDATTypes.spdat_vi_singleAdult_v3, 51, 1, 1, 3)]
        public void EveryQuestionTheVIScoringsNameIsSeeded(SPDATTypes type, int count, int presentingNeeds, int history, int vulnerabilities)
        {
            // Every question answered No: each No that the calculation counts scores (a missing question would make it throw).
            List<SPDATAssessmentQuestion> questions = Service.GetQuestionsByType((short)type, auth);
            // The count checks that every question of the version is seeded.
            Assert.Equal(count, questions.Count);
            var answers = questions.Select(q => new SPDATQuestionAnswered { AssessmentQuestionID = q.AssessmentQuestionID, ScoreYN = false, QuestionTypeDetails = q }).ToList();
            // Each run uses a new client; for example, the family row expects 1 + 0 + 6 = 7 as its
            // total.
            var score = (ScoreSummary)Service.CalculateSPDAT(answers, (short)type, TestClients.Create(auth, "Noa", "Jspdat"), auth).Result;
            Assert.Equal((presentingNeeds, history, vulnerabilities, presentingNeeds + history + vulnerabilities),
                (score.PresentingNeedScore, score.HHHScore, score.VulnerabilitiesHousingSupportNeedScore, score.TotalScore));
        }
    }
}
