/*
 * Builds the LINQ expression projections that turn point-in-time questionnaire, pick-list and
 * SPDAT intake entities into export rows, plus a helper that looks up names. Because they return
 * expression trees rather than delegates, a query provider such as Entity Framework can translate
 * them into its query. The class's shared static siteID and isEnglish values set the site and the
 * language of the labels. getLookupValue works over the PiTLookup rows that PiTLookupProjection
 * produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using HIFIS.DATA.EntityDataModel;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.DOMAIN.Classes;
using NHIS.Models.Export;

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using System.Data.SqlTypes;

using System.Data.Entity;
using System.Data;



namespace HIFIS.DOMAIN.Mappers
{
    public static partial class PitEventMapper
    {
        #region Common
        /// <summary>
        /// Numbers a question as "L" plus two digits, so QuestionNo 7 gives "L07" and 12 gives
        /// "L12", while QuestionNo 0 uses the GUID text instead. QuestionTypeID 2 to 7 map to
        /// labels in the chosen language, and any other ID maps to null.
        /// </summary>
        public static System.Linq.Expressions.Expression<Func<HIFIS_PiTQuestions, PitLocalQuestions>> PitLocalQuestionsProjection()
        => (pq => new PitLocalQuestions
        {
            siteid = siteID,
            datpit = pq.HIFIS_PiTQuestionnaires.EventStartDate.ToString(),
            qnumber = pq.QuestionNo == 0 ? pq.GUID.ToString() ?? "L00" : "L" + (pq.QuestionNo < 10 ? "0" + pq.QuestionNo : pq.QuestionNo.ToString()),
            qtype = pq.QuestionTypeID == 2 ? (isEnglish ? "Yes / No" : "Oui / non")
                        : pq.QuestionTypeID == 4 ? (isEnglish ? "Text" : "Texte")
                        : pq.QuestionTypeID == 5 ? "Date"
                        : pq.QuestionTypeID == 3 ? (isEnglish ? "Numeric" : "Numérique")
                        : pq.QuestionTypeID == 6 ? (isEnglish ? "Picklist - One Choice" : "Liste - choix unique")
                        : pq.QuestionTypeID == 7 ? (isEnglish ? "Picklist - Multiple Choice" : "Liste - choix multiple")
                        : null,
            qlabel = isEnglish ? pq.Question : pq.QuestionF,
            qoptions = pq.HIFIS_PiTQuestionDropDown.Select(dd => isEnglish ? dd.Name : dd.NameF).ToList()
        });

        /// <summary>
        /// RollupID prefers the LegacyID of the related HIFIS_PiTQuestionDropDown2 row and falls
        /// back to its QuestionPickListID. GUID is upper-cased, so getLookupValue's exact
        /// comparison matches only a GUID argument given in upper case.
        /// </summary>
        public static System.Linq.Expressions.Expression<Func<HIFIS_PiTQuestionDropDown, PiTLookup>> PiTLookupProjection()
            => (dd => new PiTLookup
            {
                ID = dd.QuestionPickListID,
                LegacyID = dd.LegacyID,
                RollupID = dd.HIFIS_PiTQuestionDropDown2.LegacyID ?? dd.HIFIS_PiTQuestionDropDown2.QuestionPickListID,
                NameE = dd.Name,
                NameF = dd.NameF,
                GUID = dd.HIFIS_PiTQuestions.GUID.ToString().ToUpper()
        });

        /// <summary>
        /// Names and birth date come from the first client linked to the intake's service, Score
        /// from its first scoring summary, and EventID from the survey's questionnaire.
        /// </summary>
        public static System.Linq.Expressions.Expression<Func<HIFIS_IntakeAssessmentSummary, HIFIS_SPDAT_Intake, PiTSPDATIntake>> PiTSPDATIntakeProjection()
        {

            // These labels are fixed when the method is called; the isEnglish tests inside the
            // tree are read when the query is translated.
            string Refused = isEnglish ? "Refused" : "Refusé";
            string Yes = isEnglish ? "Yes" : "Oui";
            string No = isEnglish ? "No" : "Non";

            // consent and pregnant become "T" only for "Y"; anything else gives "F". Questions
            // with no QuestionTypeID are skipped. Type 1 gives ScoreValue, or "-9" when refused,
            // types 2 to 6 give the Refused label or a name, and other types give null.
            return ((Assessment, Intake) => new PiTSPDATIntake
            {
                siteid = siteID,

                AssessmentType = Intake.IntakeType,
                FirstName = Intake.HIFIS_Services.HIFIS_Client_Services
                .Select(cs => cs.HIFIS_Clients.HIFIS_People.FirstName).FirstOrDefault().ToString(),
                LastName = Intake.HIFIS_Services.HIFIS_Client_Services
                .Select(cs => cs.HIFIS_Clients.HIFIS_People.LastName).FirstOrDefault().ToString(),
                DateOfBirth = Intake.HIFIS_Services.HIFIS_Client_Services
                .Select(cs => cs.HIFIS_Clients.HIFIS_People.DOB).FirstOrDefault(),

                shelternam = Intake.HIFIS_Services.HIFIS_Organizations.Name,
                surveynum = Assessment.HIFIS_PiTSurvey.SurveyNo.ToString(),

                AssessmentDate = Intake.StartDateTime,
                consent = Intake.ConsentYN == "Y" ? "T" : "F",
                pregnant = Intake.PregnancyYN == "Y" ? "T" : "F",

                Score = Intake.HIFIS_SPDAT_ScoringSummary.FirstOrDefault().TotalScore,

                QuestionAnswers = Intake.HIFIS_SPDAT_Intake_QuestionsAnswered
                    .Where(qa => qa.HIFIS_SPDAT_AssessmentQuestions.QuestionTypeID != null)
                    .Select(qa => new PitLocalAnswers
                    {
                        qnumber = qa.HIFIS_SPDAT_AssessmentQuestions.Component,
                        answer = (qa.HIFIS_SPDAT_AssessmentQuestions.QuestionTypeID == 1

                        ? qa.RefusedYN == "Y" ? "-9" : qa.ScoreValue.Value.ToString()

                        : qa.HIFIS_SPDAT_AssessmentQuestions.QuestionTypeID == 2 // Yes/No

                        ? qa.RefusedYN == "Y" ? Refused : (qa.ScoreYN == "Y" ? Yes : No)

                        : qa.HIFIS_SPDAT_AssessmentQuestions.QuestionTypeID == 3 // Place Types

                        ? qa.RefusedYN == "Y" ? Refused : (isEnglish ? qa.HIFIS_SPDAT_CommonPlaceTypes.NameE : qa.HIFIS_SPDAT_CommonPlaceTypes.NameF)

                        : qa.HIFIS_SPDAT_AssessmentQuestions.QuestionTypeID == 4 // Health Care

                        ? qa.RefusedYN == "Y" ? Refused : (isEnglish ? qa.HIFIS_SPDAT_HealthCareTypes.NameE : qa.HIFIS_SPDAT_HealthCareTypes.NameF)

                        : qa.HIFIS_SPDAT_AssessmentQuestions.QuestionTypeID == 5 // History of Housing

                        ? qa.RefusedYN == "Y" ? Refused : (isEnglish ? qa.HIFIS_SPDAT_HistoryofHousingTypes.NameE : qa.HIFIS_SPDAT_HistoryofHousingTypes.NameF)

                        : qa.HIFIS_SPDAT_AssessmentQuestions.QuestionTypeID == 6 // Family History of Housing

                        ? qa.RefusedYN == "Y" ? Refused : (isEnglish ? qa.HIFIS_SPDAT_HistoryofHousingFamilyTypes.NameE : qa.HIFIS_SPDAT_HistoryofHousingFamilyTypes.NameF)

                        : null),
                    }).ToList(),
                EventID = Assessment.HIFIS_PiTSurvey.PiTQuestionnaireID
            });
        }

        /// <summary>
        /// qdomain and qtype always use the English names. Short texts keep 47 characters plus
        /// "...", so a 60-character question becomes 50 characters.
        /// </summary>
        public static System.Linq.Expressions.Expression<Func<HIFIS_SPDAT_AssessmentQuestions, PiTSPDATQuestion>> PiTSPDATQuestionProjection()
            => (sq => new PiTSPDATQuestion
            {
                siteid = siteID,
                qnumber = sq.Component,
                qdomain = sq.HIFIS_SPDAT_AssessmentCategoryTypes.NameE,
                qtype = sq.HIFIS_SPDAT_QuestionTypes.NameE,
                observe = "Ask",
                qshorte = sq.QuestionE.Length > 47 ? (sq.QuestionE.Substring(0, 47) + "...") : sq.QuestionE,
                qshortf = sq.QuestionF.Length > 47 ? (sq.QuestionF.Substring(0, 47) + "...") : sq.QuestionF,
                qlonge = sq.QuestionE,
                qlongf = sq.QuestionF
            });

        /// <summary>
        /// A null ID gives "". Otherwise it takes the first lookup whose LegacyID (not ID) equals
        /// ID and whose GUID matches, unless Helper.IsEmptyOrNull finds GUID empty. It returns that
        /// lookup's name in the current language, or "" if nothing matches.
        /// </summary>
        public static string getLookupValue(this List<PiTLookup> lookups, int? ID, string GUID)
        => ID == null ? ""
            : lookups.Where(lu => (Helper.IsEmptyOrNull<char>(GUID) || lu.GUID == GUID) && lu.LegacyID == ID )
                    .Select(lu => isEnglish ? lu.NameE : lu.NameF)
                        .FirstOrDefault() ?? "";
        #endregion
    }
}
