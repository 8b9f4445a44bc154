/*
 * Builds LINQ expression trees that turn PiT survey data into rows of the export CSV models.
 * PiTCoreProjection yields one PiTCore per survey and finds each core answer in the survey's
 * answer collection by the question's GUID. PitLocalAnswersProjection yields one PitLocalAnswers
 * per local answer. Its qnumber is "L" plus a two-digit number: QuestionNo 7 gives "L07", 12 gives
 * "L12", and 0 gives the question's GUID text. Both use the class members siteID, isEnglish,
 * dropdownLegacyIDProjection and LOCAL_MULTI_QUESTION. The lambdas are expressions, so a query
 * provider translates them and they are not run as ordinary C#.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using HIFIS.DATA.EntityDataModel;
using HIFIS.ENUMS.CommonClasses;
using NHIS.Models.Export;

namespace HIFIS.DOMAIN.Mappers
{
    public static partial class PitEventMapper
    {
        /// <summary>
        /// Projects a PiT survey to its row of the core CSV: the answers to the core questions (found by their GUID) as lookup codes,
        /// numbers and texts; comment9 carries the event (questionnaire) ID. The respondent is a family head (83102) when the survey
        /// lists family members, single (83101) otherwise.
        /// </summary>
        /// <param name="toOntario">true for the complete (Ontario) data set</param>
        /// <param name="toHPS">true for the data set sent to NHIS (HPS)</param>
        /// <param name="hiddenHomeless">HiddenHomelessnessYN of the event: "Y" when the event asks the hidden homelessness screening question</param>
        public static Expression<Func<HIFIS_PiTSurvey, PiTCore>> PiTCoreProjection(bool toOntario, bool toHPS, string hiddenHomeless)
        {
            // The question read into qccccwhr depends on the event. A hiddenHomeless value of
            // exactly "Y" selects the first GUID; any other value, null included, selects the
            // second. The two GUIDs differ only in their last digit.
            Guid tonightGUID = hiddenHomeless == "Y"
                ? new Guid("AA9C21D3-30CB-4082-A714-5B1FB9D2F706")
                : new Guid("AA9C21D3-30CB-4082-A714-5B1FB9D2F707");

            // Each question field keeps the survey's answers whose question has the given GUID and
            // takes the first one. With no match, FirstOrDefault gives null, which is why numeric
            // answers are cast to int?: a missing answer is null, not 0. Dropdown answers call
            // AsQueryable so that Select takes the Queryable overload, which accepts the
            // expression dropdownLegacyIDProjection. A survey is a family when any answer has at
            // least one family-member answer. For survey 57 with such an answer, famheadnum is
            // "57" and fk_lkptrel is 83102; without one, famheadnum is null and fk_lkptrel is
            // 83101.
            Expression<Func<HIFIS_PiTSurvey, PiTCore>> projectionExpression = surv => new PiTCore()
            {
                siteid = siteID,
                surveynum = surv.SurveyNo.ToString(),
                famheadnum = surv.HIFIS_PiTQuestionsAnswers.Any(q => q.HIFIS_PiTFamilyMemberAnswers.Any()) ? surv.SurveyNo.ToString() : null,
                locatmacro = surv.Location,
                datsurv = surv.SurveyDate.Value.ToString(),
                timsurv = surv.ShiftTime.Value.ToString(),
                uniqueid = surv.SurveyIdentifier,
                fk_lkptrel = surv.HIFIS_PiTQuestionsAnswers.Any(q => q.HIFIS_PiTFamilyMemberAnswers.Any()) ? 83102 : 83101,
                qccccwhr = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == tonightGUID)
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                qccccynd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("F800C385-26C0-4C8F-87DC-BB592C9F418B"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                qccunsure = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("258A2DBF-B88C-458D-8B38-1090D74BDB9C"))
                        .Select(q => q.TextValue).FirstOrDefault(),
                q01aptand = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("2FCDBD5E-444A-455A-A3A3-4B749A6A13E6"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q02aptynd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("CAC049C5-BECE-4F0C-800B-8D8CB639CA53"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q03aptadd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("DE37F489-94A0-4835-A105-01000428CE8E"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q03aage = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("47B141A7-C709-4FF0-8FD6-EACD8417BE8A"))
                        .Select(q => (int?)q.NumericValue).FirstOrDefault(),
                q04aptadd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("51D4D6B0-8B76-499A-85D5-3C2FCE6B11B3"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q04adays = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("FDFDF73C-2644-4005-A54B-5E7BBF94C47D"))
                        .Select(q => (int?)q.NumericValue).FirstOrDefault(),
                q05aage = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("35DEDA28-72FF-4F95-A290-678BDE00F7E4"))
                        .Select(q => (int?)q.NumericValue).FirstOrDefault(),
                q06aptref = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("B8D8464C-5A8B-4D12-BDA5-1D24F7FA4D7C"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q06bptadd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("14DFFCDB-362D-4921-A797-06E6A85F7B7A"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q06bdays = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("2AAA0491-D9C4-4FBC-83D0-F1090AD7CBC9"))
                        .Select(q => (int?)q.NumericValue).FirstOrDefault(),
                q07aptbic = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("5B6A8C08-61C4-41F5-8C09-0A6E369D65C7"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q07adays = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("5AD090B9-86AD-4906-8876-813D65A2CC1A"))
                        .Select(q => (int?)q.NumericValue).FirstOrDefault(),
                q07bptadd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("C4B8A4B4-3E5D-47BF-B88C-DAF33F28E4CF"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q07bptctr = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("E9AE66F7-E2C7-4375-82A1-D98A8A8C4814"))
                        .Select(q => (int?)q.CountryID).FirstOrDefault(),
                q07bptpts = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("9A9D7644-AD99-46CB-8D18-B057B9D14959"))
                        .Select(q => (int?)q.ProvinceID).FirstOrDefault(),
                q07bptcit = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("381F3039-B391-4FF6-9EE8-21DAA4CE2802"))
                        .Select(q => (int?)q.HIFIS_CityTypes.LegacyID).FirstOrDefault(),
                q08aptabo = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("E2E900B0-B0B3-4649-B301-DFF16373BDA9"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q08bptynd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("F9501CAB-9A5C-431E-B75B-FBE88D8BEF8E"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q09aptvet = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("D6DA2D8C-9B17-4014-84C1-B6C3640514DE"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q10aptynd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("32522520-5A10-404F-90DC-1409F9BCC06B"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q11aptynd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("997C2571-4A58-439E-B6E9-416B479AAB15"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q11bptynd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("42EC58B8-9EC8-45D6-9CED-2CA947F46349"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q11cptynd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("0D4F62FE-88AC-4911-992D-132FB1ECCCFC"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q11dptynd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("F9F6C8C4-B3E4-41AA-A4C5-5040949F0125"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q11eptynd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("38DACB3C-9E67-46C4-970C-6EFEC8F1C8F4"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q12aptgns = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("F81A3F79-7A47-427F-A90A-DE03A27F3818"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q12agndoth = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("48DCDD4C-ECAE-465C-91D9-47CE7BCDC32A"))
                        .Select(q => q.TextValue).FirstOrDefault(),
                q13aptsor = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("4A33CA3A-304F-4B8B-B500-6FFD3C8EC271"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q13asxooth = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("6252F569-187E-46EC-BE8C-D2285469BFC8"))
                        .Select(q => q.TextValue).FirstOrDefault(),
                q14aptadd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("B3C26347-2E74-43BA-B008-89D8008FA362"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q14bptynd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("341346EF-DC41-46F1-AF7A-0D441654C4DA"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q14cptadd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("F8FDAA8D-EA02-4672-9C6D-40978D91F843"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q14cdays = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("C313D7EB-E575-43E0-86CF-AB07511CD552"))
                        .Select(q => (int?)q.NumericValue).FirstOrDefault(),
                q15aptynd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID == new Guid("0680A147-E22F-40FB-851D-79AB70B142EF"))
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                comment9 = surv.PiTQuestionnaireID
            };

            // Nothing is read here. The returned expression runs only when a query applies it, as
            // in surveys.Select(PiTCoreProjection(...)).
            return projectionExpression;
        }

        /// <summary>
        /// Projects an answer to a local question to its row of the local answers CSV: yes/no, number, text or date as written,
        /// the chosen option of a picklist, and for a multiple choice picklist the marker that the CSV writer replaces by the chosen options.
        /// </summary>
        public static Expression<Func<HIFIS_PiTQuestionsAnswers, PitLocalAnswers>> PitLocalAnswersProjection()
            => (qa => new PitLocalAnswers
            {
                surveynum = qa.HIFIS_PiTSurvey.SurveyNo.ToString(),
                qnumber = qa.HIFIS_PiTQuestions.QuestionNo == 0 ? qa.HIFIS_PiTQuestions.GUID.ToString() ?? "L00" : "L" + (qa.HIFIS_PiTQuestions.QuestionNo < 10 ? "0" + qa.HIFIS_PiTQuestions.QuestionNo : qa.HIFIS_PiTQuestions.QuestionNo.ToString()),
                answer = qa.HIFIS_PiTQuestions.QuestionTypeID == (short)PitQuestionTypes.YesNo ? qa.YNValue
                        : qa.HIFIS_PiTQuestions.QuestionTypeID == (short)PitQuestionTypes.Numeric ? qa.NumericValue.Value.ToString()
                        : qa.HIFIS_PiTQuestions.QuestionTypeID == (short)PitQuestionTypes.Date ? qa.DateValue.Value.ToString()
                        : qa.HIFIS_PiTQuestions.QuestionTypeID == (short)PitQuestionTypes.DropdownSingle ? qa.HIFIS_PiTQuestions.HIFIS_PiTQuestionDropDown
                            .Where(pqd => pqd.PitQuestionDropDownId.ToString() == qa.LegacyAnswers)
                            .Select(pqd => isEnglish ? pqd.Name : pqd.NameF).FirstOrDefault()
                        : (qa.HIFIS_PiTQuestions.QuestionTypeID == (short)PitQuestionTypes.DropdownMultiple || qa.HIFIS_PiTQuestions.QuestionTypeID == (short)PitQuestionTypes.DropdownMultipleAddition) ? LOCAL_MULTI_QUESTION
                        : qa.TextValue
            });
    }
}
