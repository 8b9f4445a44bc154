/*
 * Builds LINQ expression trees that reshape point-in-time survey records into export rows. One
 * expression turns a PiTCore row into a flat PiTCoreFlat record: it copies plain columns and
 * resolves coded columns through getLookupValue against lookup lists supplied by the caller. The
 * other turns a HIFIS_PiTSurvey row into a PiTCOH record. For each output field it searches the
 * survey's answer collection for one question by GUID and projects the first match as a dropdown
 * code, a number, a city code or free text. Both methods only build and return the expressions;
 * nothing runs until a caller compiles them or hands them to a query provider.
 */
using AutoMapper;
using HIFIS.CONTRACTS;
using HIFIS.DATA;
using HIFIS.DATA.EntityDataModel;
using NHIS.Models.Export;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace HIFIS.DOMAIN.Mappers
{
    public static partial class PitEventMapper
    {
        /// <summary>
        /// Returns an expression rather than a result, so the four lists are captured in the
        /// lambda's closure and read when the expression is evaluated, not when it is built; the
        /// caller must fill them before that point. lookups serves every general coded question.
        /// countryTypes, provTypes and cityTypes are each used for one place field only:
        /// q07bccntry, q07bcprvtr and q07bccommt, all three called with null as the third argument.
        /// </summary>
        public static Expression<Func<PiTCore, PiTCoreFlat>> PiTCoreToFlatProjection(
            List<PiTLookup> lookups,
            List<PiTLookup> countryTypes, 
            List<PiTLookup> provTypes,
            List<PiTLookup> cityTypes)
        {
            // Plain columns such as siteid, surveynum and the day or age counts are copied
            // unchanged. Each coded column goes through getLookupValue with a lookup list, the
            // row's key value and either a GUID string or null, and the flat field takes whatever
            // that call returns. Several coded answers are paired with a raw number copied beside
            // them, for example q03aansage with q03aageyrs and q04aanscum with q04acmdays. Two
            // free-text fields depend on their coded column: q12agndoth is copied only when
            // q12aptgns equals 83371, and q13asxooth only when q13aptsor equals 83671. Any other
            // value gives an empty string, so q12aptgns = 83372 exports q12agndoth as "".
            Expression<Func<PiTCore, PiTCoreFlat>> projectionExpression = surv => new PiTCoreFlat()
            {
                siteid = surv.siteid,
                surveynum = surv.surveynum,
                famheadnum = surv.famheadnum,
                locatmacro = surv.locatmacro,
                locatmicro = surv.locatmicro,
                datsurv = surv.datsurv,
                timsurv = surv.timsurv,
                uniqueid = surv.uniqueid,
                familyrel = getLookupValue(lookups, surv.fk_lkptrel, null),
                c0tonight = getLookupValue(lookups, surv.qccccwhr, "AA9C21D3-30CB-4082-A714-5B1FB9D2F707"),
                c1haveplc = getLookupValue(lookups, surv.qccccynd, "F800C385-26C0-4C8F-87DC-BB592C9F418B"),
                qccunsure = surv.qccunsure,
                q01anight = getLookupValue(lookups, surv.q01aptand, "2FCDBD5E-444A-455A-A3A3-4B749A6A13E6"),
                q02afamily = getLookupValue(lookups, surv.q02aptynd, "CAC049C5-BECE-4F0C-800B-8D8CB639CA53"), 
                q03aansage = getLookupValue(lookups, surv.q03aptadd, "DE37F489-94A0-4835-A105-01000428CE8E"),
                q03aageyrs = surv.q03aage,
                q04aanscum = getLookupValue(lookups, surv.q04aptadd, "51D4D6B0-8B76-499A-85D5-3C2FCE6B11B3"),
                q04acmdays = surv.q04adays,
                q05aanshaa = getLookupValue(lookups, surv.q03aptadd, "FFF11985-5992-43AC-B9AA-0D5D0ED90130"),
                q05ahlsage = surv.q05aage,
                q06aimmref = getLookupValue(lookups, surv.q06aptref, "B8D8464C-5A8B-4D12-BDA5-1D24F7FA4D7C"),
                q06bansir = getLookupValue(lookups, surv.q06bptadd, "14DFFCDB-362D-4921-A797-06E6A85F7B7A"),
                q06birdays = surv.q06bdays,
                q07abchere = getLookupValue(lookups, surv.q07aptbic, "5B6A8C08-61C4-41F5-8C09-0A6E369D65C7"),
                q07abcdays = surv.q07adays,
                q07bansco = getLookupValue(lookups, surv.q07bptadd, "C4B8A4B4-3E5D-47BF-B88C-DAF33F28E4CF"),
                q07bccntry = getLookupValue(countryTypes, surv.q07bptctr, null),
                q07bcprvtr = getLookupValue(provTypes, surv.q07bptpts, null),
                q07bccommt = getLookupValue(cityTypes, surv.q07bptcit, null),
                q08aindgns = getLookupValue(lookups, surv.q08aptabo, "E2E900B0-B0B3-4649-B301-DFF16373BDA9"),
                q08banseth = getLookupValue(lookups, surv.q08bptynd, "F9501CAB-9A5C-431E-B75B-FBE88D8BEF8E"),
                q09avetern = getLookupValue(lookups, surv.q09aptvet, "D6DA2D8C-9B17-4014-84C1-B6C3640514DE"),
                q10afoster = getLookupValue(lookups, surv.q10aptynd, "32522520-5A10-404F-90DC-1409F9BCC06B"),
                q11aillnes = getLookupValue(lookups, surv.q11aptynd, "997C2571-4A58-439E-B6E9-416B479AAB15"),
                q11bphysds = getLookupValue(lookups, surv.q11bptynd, "42EC58B8-9EC8-45D6-9CED-2CA947F46349"),
                q11ccogntv = getLookupValue(lookups, surv.q11cptynd, "0D4F62FE-88AC-4911-992D-132FB1ECCCFC"),
                q11dbrain = getLookupValue(lookups, surv.q11cptynd, "151EB3F7-28C5-4295-8206-5CFD3A070BB5"),
                q11emental = getLookupValue(lookups, surv.q11dptynd, "F9F6C8C4-B3E4-41AA-A4C5-5040949F0125"),
                q11fsubstc = getLookupValue(lookups, surv.q11eptynd, "38DACB3C-9E67-46C4-970C-6EFEC8F1C8F4"),
                q12agender = getLookupValue(lookups, surv.q12aptgns, "F81A3F79-7A47-427F-A90A-DE03A27F3818"),
                q12agndoth = surv.q12aptgns == 83371 ? surv.q12agndoth : "",
                q13asexorn = getLookupValue(lookups, surv.q13aptsor, "4A33CA3A-304F-4B8B-B500-6FFD3C8EC271"),
                q13asxooth = surv.q13aptsor == 83671 ? surv.q13asxooth : "",
                q14aanshls = getLookupValue(lookups, surv.q14aptadd, "B3C26347-2E74-43BA-B008-89D8008FA362"),
                q14bevict = getLookupValue(lookups, surv.q14bptynd, "341346EF-DC41-46F1-AF7A-0D441654C4DA"),
                q14canshlh = getLookupValue(lookups, surv.q14cptadd, "F8FDAA8D-EA02-4672-9C6D-40978D91F843"),
                q14chldays = surv.q14cdays,
                q15aincome = getLookupValue(lookups, surv.q15aptynd, "0680A147-E22F-40FB-851D-79AB70B142EF"),
            };

            // The closure holds references to the lists themselves rather than copies, so entries
            // added to them after this returns but before evaluation are still seen.
            return projectionExpression;
        }

        /// <summary>
        /// Takes no arguments. siteid comes from siteID, a static member of this class, so every
        /// row produced by one evaluation gets the same site id. surveynum is SurveyNo turned into
        /// a string, EventID is the questionnaire id, and every other field is read from the row's
        /// HIFIS_PiTQuestionsAnswers collection.
        /// </summary>
        public static Expression<Func<HIFIS_PiTSurvey, PiTCOH>> PiTCOHProjection()
        {
            Expression<Func<HIFIS_PiTSurvey, PiTCOH>> projectionExpression = surv => new PiTCOH()
            {
                siteid = siteID,
                surveynum = surv.SurveyNo.ToString(),
                EventID = surv.PiTQuestionnaireID,
                q01bptadd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "18FD2053-2F4F-4DEC-ACF2-0F5948FF72BC")
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q04cptadd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "6FBC3314-161E-4D24-87C6-A6D5E4D43862")
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q04cepisod = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "2C61C21E-44B0-46D2-8B54-26E57A138115")
                        .AsQueryable()
                        .Select(numericValueProjection).FirstOrDefault(),
                q06cptctz = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "53909AFB-C2F3-4459-A630-B41A48B421AE")
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q06cctzshp = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "53909AFB-C2F3-4459-A630-B41A48B421AE")
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault() == 85771 ? 
                        surv.HIFIS_PiTQuestionsAnswers.Where(
                            q => q.HIFIS_PiTQuestions.GUID.ToString() == "82BE072C-24EC-4AFF-BBEF-194C1EC280AF").Select(
                            q => q.TextValue).FirstOrDefault() : "", //LegacyID 85771 = "Other", if question unanswered default to blank value
                q07cptrtc = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "5C5B3CD4-485B-424B-86FD-15A1ABAA0704")
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q07creason = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "5C5B3CD4-485B-424B-86FD-15A1ABAA0704")
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault() == 83971 ? 
                        surv.HIFIS_PiTQuestionsAnswers.Where(
                            q => q.HIFIS_PiTQuestions.GUID.ToString() == "932B4ECA-A0C1-4B50-9684-3A831FF5B5FE").Select(
                            q => q.TextValue).FirstOrDefault() : "", //LegacyID 83971 = "Other", if question unanswered default to blank value
                q08cptadd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "31EE2FB0-1B5D-4A02-AC46-4412541CCAEA")
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q08ccomnty = (int)surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "1B4CE307-5DD9-46C0-BF6D-0614C594D089")
                        .Select(q => q.HIFIS_CityTypes.LegacyID).FirstOrDefault(),
                q10bptadd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "7BABE75B-FDB5-424E-B8A8-8BD2FFB42B97")
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                q10bdays = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "6D4E5A2D-E162-4822-9B86-6305BE37118D")
                        .AsQueryable()
                        .Select(numericValueProjection).FirstOrDefault(),
                q10cptynd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "5CF61D10-62E0-43B5-BBFC-EBD39321BCD5")
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                c01aptedu = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "986DD754-76DB-4E9C-BF6E-44015759DD4A")
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                c02aemrgcy = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "299F4E23-6F04-41A5-B8FC-0D2DBD5465E7")
                        .AsQueryable()
                        .Select(numericValueProjection).FirstOrDefault(),
                c02bhsptm = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "D8780079-0E4C-4A98-AD80-512ABE6ED532")
                        .AsQueryable()
                        .Select(numericValueProjection).FirstOrDefault(),
                c02chspday = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "13C344BC-858C-46D8-939B-5834D6BB071F")
                        .AsQueryable()
                        .Select(numericValueProjection).FirstOrDefault(),
                c02dpolice = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "DC48BD19-CE85-4754-998D-4537C88FA8A7")
                        .AsQueryable()
                        .Select(numericValueProjection).FirstOrDefault(),
                c02epsntm = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "FFCB0C8F-81F9-4404-9BF7-ADF44D28C56E")
                        .AsQueryable()
                        .Select(numericValueProjection).FirstOrDefault(),
                c02fpsnday = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "815D06C3-EFE6-458C-9065-A5564BC0C284")
                        .AsQueryable()
                        .Select(numericValueProjection).FirstOrDefault(),
                c03aptynd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "457B59AF-F659-49F7-B7F2-ADE6B6753B8A")
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                c04aptynd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "B3D54454-9F6C-47E1-9146-AA99EC9FD566")
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                c05aptlng = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "AE1E59A0-4BBA-41D6-BAF9-1170B5E7D540")
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault(),
                c05alngoth = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "AE1E59A0-4BBA-41D6-BAF9-1170B5E7D540")
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault() == 86471 ? 
                        surv.HIFIS_PiTQuestionsAnswers.Where(
                            q => q.HIFIS_PiTQuestions.GUID.ToString() == "E868B0EB-F344-438F-BA6F-E04FD376A990").Select(
                            q => q.TextValue).FirstOrDefault() : "", //Dropdown Item ID 86471 = "Other", if question unanswered default to blank value
                c06aptynd = surv.HIFIS_PiTQuestionsAnswers
                        .Where(q => q.HIFIS_PiTQuestions.GUID.ToString() == "3949D033-F37E-46DB-B105-C670528A89F3")
                        .AsQueryable()
                        .Select(dropdownLegacyIDProjection).FirstOrDefault()
            };

            // As with PiTCoreToFlatProjection, only the tree is returned. Every field's subquery
            // is evaluated later, when the caller runs it, and the three conditional text fields
            // evaluate their dropdown subquery twice, once for the code field and once for the
            // condition.
            return projectionExpression;
        }
    }
}
