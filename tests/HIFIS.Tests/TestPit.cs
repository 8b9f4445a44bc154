using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessServices;
using Xunit;

namespace HIFIS.Tests
{
    /// <summary>
    /// PiT counts made the way the web front end makes them (PitEventService): a template with a single-choice question
    /// (two dropdown values) and a numeric question, written as the current "PIT Template.xml" that new questionnaires
    /// start from; and the one active questionnaire of the cluster that the survey and export tests share (the rules
    /// look for exactly one active questionnaire).
    /// </summary>
    public static class TestPit
    {
        public const string StayingQuestion = "Where are you staying tonight?";
        public const string AgeQuestion = "How old are you?";

        private static readonly object Gate = new object();

        // A new service object for every call, as the host makes them.
        private static PitEventService service => new PitEventService();
        private static int? activeQuestionnaireID;

        private static void Ok(WCFValidationResult result) => Assert.True(result.Success, string.Join("; ", result.ValidationMessages));

        public static short CreateTemplate(Authentication auth, string name)
        {
            WCFValidationResult template = service.CreatePitTemplate(new PitTemplate { Name = name, NameF = name + " (fr)", ActiveYN = true }, auth);
            Ok(template);
            // Template IDs are short, so the boxed ObjectID is unboxed as short.
            short templateID = (short)template.ObjectID;

            WCFValidationResult staying = service.CreatePitQuestion(Question(templateID, 1, 6, StayingQuestion), auth);
            Ok(staying);
            // The staying question gets two values, Shelter first and Outdoors second by sequence.
            foreach (var value in new[] { "Shelter", "Outdoors" })
                Ok(service.CreatePitQuestionDropdown(new PitQuestionDropDown { QuestionID = (int)staying.ObjectID, NameE = value, NameF = value + " (fr)",
                    ActiveYN = true, IsLiveSurveyYN = true, Sequence = (short)(value == "Shelter" ? 1 : 2) }, auth));
            Ok(service.CreatePitQuestion(Question(templateID, 2, 3, AgeQuestion), auth));

            // New questionnaires start from the file written here, so it must be written before
            // any questionnaire is made from this template.
            WCFValidationResult written = service.GeneratePitTemplateXML(templateID, "PIT Template.xml", auth);
            // On failure the result carries the message.
            Assert.True(written.Success, (string)written.Result);
            return templateID;
        }

        public static PitQuestion Question(short? templateID, byte number, short type, string text)
        {
            return new PitQuestion
            {
                PitTemplateID = templateID, QuestionCategorytTypeID = 1, QuestionNo = number, SequenceNo = 1, QuestionTypeID = type,
                Question = text, QuestionF = text + " (fr)", ActiveYN = true, InitiallyEnabledYN = true, QuestionGUID = Guid.NewGuid()
            };
        }

        public static PitQuestionnaire NewQuestionnaire(Authentication auth, bool active)
        {
            return new PitQuestionnaire
            {
                EventStartDate = DateTime.Today, EventEndDate = DateTime.Today.AddDays(1), ProvinceID = 9, CityID = 10, MinSurveyAge = 16,
                OwnerOrgID = auth.CurrentOrgID, ActiveYN = active, LiveSurveyOffsetNo = 1000, ContactName = "Count Lead", ContactEmail = "lead@example.org"
            };
        }

        /// <summary>The cluster's one active questionnaire (made once per run, from a template of its own).</summary>
        public static int ActiveQuestionnaire(Authentication auth)
        {
            // The lock and the cached ID give one active questionnaire per run, since the rules
            // look for exactly one.
            lock (Gate)
            {
                if (activeQuestionnaireID == null)
                {
                    CreateTemplate(auth, "PiT Count Template");
                    WCFValidationResult created = service.CreatePitQuestionnaire(NewQuestionnaire(auth, true), auth);
                    Ok(created);
                    // The ID is kept only once creation succeeds; a failure leaves it null and the
                    // next call tries again.
                    activeQuestionnaireID = (int)created.ObjectID;
                }
                return activeQuestionnaireID.Value;
            }
        }

        /// <summary>The questionnaire's question of that text.</summary>
        public static PitQuestion QuestionOf(Authentication auth, int questionnaireID, string text)
        {
            // Single throws when no question, or more than one, has that text.
            return service.GetPitQuestionnaire(questionnaireID, auth, false).Questions.Single(q => q.Question == text);
        }
    }
}
