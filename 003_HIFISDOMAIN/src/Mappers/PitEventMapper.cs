/*
 * Converts point-in-time templates, questionnaires, questions and question dropdowns between the
 * entity-model classes and the service contract classes, in both directions. Each ToWCF or
 * ToWCFMini builds a contract object from an entity, and each ToEF builds a new entity from a
 * contract. Collection overloads map item by item, and template and questionnaire mapping calls
 * down into the single-question mapper. Every mapper finishes by passing the pair to
 * BaseTableMapper with the matching direction. The Mini variants fill only flat fields and skip
 * child collections.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace HIFIS.DOMAIN.Mappers
{
    public static partial class PitEventMapper
    {
        public static bool isEnglish;
        public static string siteID;

        public static IEnumerable<PitTemplate> ToWCF(IEnumerable<HIFIS_PiTTemplates> efs, Authentication authentication)
        {
            var wcfs = new List<PitTemplate>();
            // Passes false, so only questions whose ActiveYN is "Y" are kept, and their inactive
            // dropdowns are dropped as well. The list is filled eagerly, so the source sequence is
            // read once, here.
            wcfs.AddRange(efs.Select(ef => ToWCF(ef, authentication, false)));
            return wcfs;
        }

        public const string LOCAL_MULTI_QUESTION = "^*-/QUESTION-TYPE:MULTISELECT\\-*^";

        public static PitTemplate ToWCF(HIFIS_PiTTemplates ef, Authentication authentication, bool InclueInactiveQuestions = false, bool IncludeInactiveDropdowns = false)
        {
            var db = new HIFISEntities();

            PitTemplate wcf =
                new PitTemplate
                {
                    PitTemplateID = ef.PitTemplateID,
                    FromPitTemplateID = ef.FromPiTTemplateID,
                    Name = ef.Name,
                    NameF = ef.NameF,
                    LockedYN = ef.LockedYN.YNBoolean(),
                    PitTemplateName = authentication.CurrentCulture.ToString() == "fr-CA" ? ef.NameF : ef.Name,
                    ActiveYN = ef.ActiveYN.YNBoolean(),
                    Questions = ef.HIFIS_PiTQuestions == null ? null : (ef.HIFIS_PiTQuestions.Where(q => InclueInactiveQuestions || q.ActiveYN == "Y").Select(q => ToWCF(q, authentication, true, IncludeInactiveDropdowns)).ToList()),
                };
            // Runs after the object initializer, so BaseTableMapper sees a contract whose own
            // fields are already set.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Carries only identity, display name and flags. Name, NameF and Questions stay unset, so
        /// callers needing those must use ToWCF.
        /// </summary>
        public static PitTemplate ToWCFMini(HIFIS_PiTTemplates ef, Authentication authentication, bool InclueInactiveQuestions = false)
        {
            PitTemplate wcf =
                new PitTemplate
                {
                    PitTemplateID = ef.PitTemplateID,
                    FromPitTemplateID = ef.FromPiTTemplateID,
                    PitTemplateName = authentication.CurrentCulture.ToString() == "fr-CA" ? ef.NameF : ef.Name,
                    ActiveYN = ef.ActiveYN.YNBoolean(),
                    LockedYN = ef.LockedYN.YNBoolean()
                };
            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        /// <summary>
        /// Builds a new entity with no questions attached. YNBoolean is applied in this direction
        /// too, because the entity keeps its flags as Y/N strings, as the "Y" comparisons elsewhere
        /// show.
        /// </summary>
        public static HIFIS_PiTTemplates ToEF(PitTemplate wcf, Authentication authentication)
        {
            var ef = new HIFIS_PiTTemplates
            {
                PitTemplateID = wcf.PitTemplateID,
                FromPiTTemplateID = wcf.FromPitTemplateID,
                Name = wcf.Name,
                NameF = wcf.NameF,
                ActiveYN = wcf.ActiveYN.YNBoolean(),
                LockedYN = wcf.LockedYN.YNBoolean()
            };

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// HIFIS_CityTypes must be loaded, since its NameE is read directly, always in English.
        /// Unlike the template mapper, HIFIS_PiTQuestions is filtered without a null check, so that
        /// collection must be present.
        /// </summary>
        public static PitQuestionnaire ToWCF(HIFIS_PiTQuestionnaires ef, Authentication authentication, bool InclueInactiveQuestions = false)
        {
            PitQuestionnaire wcf =
                new PitQuestionnaire
                {
                    PitQuestionnaireID = ef.PiTQuestionnaireID,
                    EventStartDate = ef.EventStartDate,
                    EventEndDate = ef.EventEndDate,
                    CityID = ef.CityID,
                    CityName = ef.HIFIS_CityTypes.NameE,
                    ProvinceID = ef.ProvinceID,
                    MinSurveyAge = ef.MinSurveyAge,
                    ActiveYN = ef.ActiveYN.YNBoolean(),
                    LockedYN = ef.LockedYN.YNBoolean(),
                    HiddenHomelessnessYN = ef.HiddenHomelessnessYN.YNBoolean(),
                    RegistryWeekYN = ef.RegistryWeekYN.YNBoolean(),
                    PeriodPrevalenceCountYN = ef.PeriodPrevalenceCountYN.YNBoolean(),
                    IntervieweeIdYN = ef.IntervieweeIdYN.YNBoolean(),
                    Comments = ef.Comments,
                    QuickInfo = ef.QuickInfo,
                    OwnerOrgID = ef.OwnerOrgID,
                    OwnerOrgName = (ef.OwnerOrgID.HasValue ? ef.HIFIS_Organizations.Name : ""),
                    PitTemplateName = ef.TemplateName,
                    LiveSurveyOffsetNo = ef.LiveSurveyOffsetNo,
                    HasSurveys = ef.HIFIS_PiTSurvey.Any(), 

                    Questions = ef.HIFIS_PiTQuestions.Where(q => InclueInactiveQuestions || q.ActiveYN == "Y").Select(q => ToWCF(q, authentication, true)).ToList(),

                    ContactName = ef.ContactName,
                    ContactEmail = ef.ContactEmail,
                    DPAName = ef.DPAName,
                    DPAEmail = ef.DPAEMail,
                    GUID = ef.GUID,
                    Status = ef.Status,
                    ActivationCode = ef.ActivationCode,
                    ExportID = ef.PiTExportID,
                    RegistraDateTime = ef.RegistrationDate,
                    Mobile = ef.MobileUsage
                };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Leaves out Questions and the contact, status, export and registration fields. The city
        /// name goes through LanguagePicker with both spellings. It becomes an empty string when no
        /// city type is loaded.
        /// </summary>
        public static PitQuestionnaire ToWCFMini(HIFIS_PiTQuestionnaires ef, Authentication authentication, bool InclueInactiveQuestions = false)
        {
            PitQuestionnaire wcf =
                new PitQuestionnaire
                {
                    PitQuestionnaireID = ef.PiTQuestionnaireID,
                    EventStartDate = ef.EventStartDate,
                    EventEndDate = ef.EventEndDate,
                    CityID = ef.CityID,
                    CityName = ef.HIFIS_CityTypes != null ? ef.HIFIS_CityTypes.NameE.LanguagePicker(ef.HIFIS_CityTypes.NameF, authentication) : "",
                    ProvinceID = ef.ProvinceID,
                    MinSurveyAge = ef.MinSurveyAge,
                    ActiveYN = ef.ActiveYN.YNBoolean(),
                    LockedYN = ef.LockedYN.YNBoolean(),
                    HiddenHomelessnessYN = ef.HiddenHomelessnessYN.YNBoolean(),
                    RegistryWeekYN = ef.RegistryWeekYN.YNBoolean(),
                    PeriodPrevalenceCountYN = ef.PeriodPrevalenceCountYN.YNBoolean(),
                    IntervieweeIdYN = ef.IntervieweeIdYN.YNBoolean(),
                    Comments = ef.Comments,
                    QuickInfo = ef.QuickInfo,
                    OwnerOrgID = ef.OwnerOrgID,
                    OwnerOrgName = (ef.OwnerOrgID.HasValue ? ef.HIFIS_Organizations.Name : ""),
                    PitTemplateName = ef.TemplateName,
                    LiveSurveyOffsetNo = ef.LiveSurveyOffsetNo,
                    HasSurveys = ef.HIFIS_PiTSurvey.Count() > 0,
                    GUID = ef.GUID
                };
            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        /// <summary>
        /// EventStartDate and EventEndDate are read with .Value, so a contract with either date
        /// null throws InvalidOperationException. PitTemplateID is always null, CommunityName is
        /// always empty, and the questions are not mapped here.
        /// </summary>
        public static HIFIS_PiTQuestionnaires ToEF(PitQuestionnaire wcf, Authentication authentication)
        {
            var ef = new HIFIS_PiTQuestionnaires()
            {
                PiTQuestionnaireID = wcf.PitQuestionnaireID,
                PitTemplateID = null,
                EventStartDate = wcf.EventStartDate.Value,
                EventEndDate = wcf.EventEndDate.Value,
                ProvinceID = wcf.ProvinceID,
                CityID = wcf.CityID,
                MinSurveyAge = wcf.MinSurveyAge,
                ActiveYN = wcf.ActiveYN.YNBoolean(),
                LockedYN = wcf.LockedYN.YNBoolean(),
                HiddenHomelessnessYN = wcf.HiddenHomelessnessYN.YNBoolean(),
                RegistryWeekYN = wcf.RegistryWeekYN.YNBoolean(),
                PeriodPrevalenceCountYN = wcf.PeriodPrevalenceCountYN.YNBoolean(),
                IntervieweeIdYN = wcf.IntervieweeIdYN.YNBoolean(),
                Comments = wcf.Comments,
                QuickInfo = wcf.QuickInfo,
                OwnerOrgID = wcf.OwnerOrgID,
                LiveSurveyOffsetNo = wcf.LiveSurveyOffsetNo,

                ContactName = wcf.ContactName,
                ContactEmail = wcf.ContactEmail,
                DPAName = wcf.DPAName,
                DPAEMail = wcf.DPAEmail,
                GUID = wcf.GUID,
                Status = wcf.Status,
                PiTExportID = wcf.ExportID,
                MobileUsage = wcf.Mobile,
                ActivationCode = wcf.ActivationCode,
                RegistrationDate = wcf.RegistraDateTime,
                TemplateName = wcf.PitTemplateName,
                CommunityName = ""
            };

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Each question is mapped with its dropdowns, but inactive dropdowns are left out.
        /// </summary>
        public static List<PitQuestion> ToWCF(IEnumerable<HIFIS_PiTQuestions> efs, Authentication authentication)
        {
            var wcfs = new List<PitQuestion>();
            wcfs.AddRange(efs.Select(ef => ToWCF(ef, authentication, true)));
            return wcfs;
        }

        /// <summary>
        /// Flat mapping only, with no affected questions, parent link or dropdowns on the results.
        /// </summary>
        public static List<PitQuestion> ToWCFMini(IEnumerable<HIFIS_PiTQuestions> efs, Authentication authentication)
        {
            var wcfs = new List<PitQuestion>();
            wcfs.AddRange(efs.Select(ef => ToWCFMini(ef, authentication)));
            return wcfs;
        }

        /// <summary>
        /// An expression, not a delegate, so it can be composed into queries over answers. It finds
        /// the answer's question dropdown whose id, as a string, equals LegacyAnswers. For example,
        /// LegacyAnswers "42" matches PitQuestionDropDownId 42 and yields its Value. It yields null
        /// when nothing matches.
        /// </summary>
        public static Expression<Func<HIFIS_PiTQuestionsAnswers, int?>> dropdownLegacyIDProjection = qa =>
            qa.HIFIS_PiTQuestions.HIFIS_PiTQuestionDropDown.Where(pqd => pqd.PitQuestionDropDownId.ToString() == qa.LegacyAnswers).Select(pqd => pqd.Value).FirstOrDefault();

        /// <summary>
        /// Only answers whose question has QuestionTypeID 8 get a number: the first non-null Value
        /// among the answer's dropdowns. Every other question type projects null.
        /// </summary>
        public static Expression<Func<HIFIS_PiTQuestionsAnswers, int?>> numericValueProjection = ans => (ans.HIFIS_PiTQuestions.QuestionTypeID == 8)
                ? (ans.HIFIS_PiTQuestionDropDown.Where(pqdd => pqdd.Value != null).Select(pqdd => pqdd.Value).FirstOrDefault()) : (int?)null;

        /// <summary>
        /// Shared base for the full question mapper. ParentOfQuestionID, affected questions and
        /// dropdowns are deliberately absent, so callers of this overload never see them.
        /// </summary>
        public static PitQuestion ToWCFMini(HIFIS_PiTQuestions ef, Authentication authentication)
        {
            PitQuestion wcf =
                new PitQuestion
                {
                    QuestionGUID = ef.GUID,
                    QuestionID = ef.QuestionID,
                    QuestionCategorytTypeID = ef.QuestionCategoryTypeID,
                    QuestionNo = ef.QuestionNo,
                    QuestionTypeID = ef.QuestionTypeID,
                    Question = ef.Question,
                    QuestionF = ef.QuestionF,
                    PitQuestionName = ef.Question.LanguagePicker(ef.QuestionF, authentication),
                    SequenceLabel = ef.SequenceLabel,
                    SequenceNo = ef.SequenceNo,
                    ActiveYN = ef.ActiveYN.YNBoolean(),
                    InitiallyEnabledYN = ef.InitiallyEnabledYN.YNBoolean(),
                    LockedYN = ef.LockedYN.YNBoolean(),
                    QuestionActionTypeID = ef.QuestionActionTypeID,
                    PitTemplateID = ef.PitTemplateID,
                    FromTemplateQuestionID = ef.FromTemplateQuestionID,
                    PitQuestionnaireID = ef.PiTQuestionnaireID,
                    EventSelectable = ef.EventSelectableYN.YNBoolean(),
                    HiddenHomelessness = ef.HiddenHomelessnessYN.YNBoolean()
                };
            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        public static PitQuestion ToWCF(HIFIS_PiTQuestions ef, Authentication authentication, bool includeDropdowns = true, bool includeInactiveDropdowns = false)
        {
            // Starts from the flat mapping and adds the relations the Mini form skips.
            PitQuestion wcf = ToWCFMini(ef, authentication);
            wcf.AffectedQuestionsIDs = ef.HIFIS_PiTQuestionAffectedQuestion.Select(aq => aq.AffectedQuestionID).ToList();
            wcf.ParentOfQuestionID = ef.ParentOfQuestionID;
            // When includeDropdowns is false, DropdownValues is null rather than empty. Otherwise
            // dropdowns are filtered on ActiveYN unless inactive ones are requested, sorted by
            // Sequence, and mapped one by one.
            wcf.DropdownValues = (includeDropdowns ? ef.HIFIS_PiTQuestionDropDown.Where(pqdd => includeInactiveDropdowns || pqdd.ActiveYN == "Y")
                                                                                 .OrderBy(odd => odd.Sequence).Select(pqdd => ToWCF(pqdd, authentication)).ToList() : null);
            return wcf;
        }

        /// <summary>
        /// Adds the question key and the affected-question link rows on top of ToEFBase.
        /// </summary>
        public static HIFIS_PiTQuestions ToEF(PitQuestion wcf, Authentication authentication)
        {
            HIFIS_PiTQuestions ef = ToEFBase(wcf, authentication);
            ef.QuestionID = wcf.QuestionID;
            // Each affected id becomes a link row keyed by this question. For example, QuestionID
            // 5 with AffectedQuestionsIDs [7, 9] gives rows (5,7) and (5,9). A null list leaves
            // the navigation null.
            ef.HIFIS_PiTQuestionAffectedQuestion = (wcf.AffectedQuestionsIDs == null ? null : wcf.AffectedQuestionsIDs.Select(qid =>
                new HIFIS_PiTQuestionAffectedQuestion
                {
                    QuestionID = wcf.QuestionID,
                    AffectedQuestionID = qid
                }).ToList());

            return ef;
        }
        /// <summary>
        /// Never sets QuestionID, so the entity keeps the default key unless the caller, as ToEF
        /// does, assigns it afterwards.
        /// </summary>
        public static HIFIS_PiTQuestions ToEFBase(PitQuestion wcf, Authentication authentication)
        {
            var ef = new HIFIS_PiTQuestions()
            {
                GUID = wcf.QuestionGUID,
                QuestionCategoryTypeID = wcf.QuestionCategorytTypeID,
                QuestionNo = wcf.QuestionNo,
                QuestionTypeID = wcf.QuestionTypeID,
                Question = wcf.Question,
                QuestionF = wcf.QuestionF,
                SequenceLabel = wcf.SequenceLabel,
                SequenceNo = wcf.SequenceNo,
                ActiveYN = wcf.ActiveYN.YNBoolean(),
                InitiallyEnabledYN = wcf.InitiallyEnabledYN.YNBoolean(),
                LockedYN = wcf.LockedYN.YNBoolean(),
                PitTemplateID = wcf.PitTemplateID == null ? null : wcf.PitTemplateID,
                ParentOfQuestionID = wcf.ParentOfQuestionID,
                QuestionActionTypeID = wcf.QuestionActionTypeID,
                FromTemplateQuestionID = wcf.FromTemplateQuestionID == null ? null : wcf.FromTemplateQuestionID,
                PiTQuestionnaireID = wcf.PitQuestionnaireID,
                HIFIS_PiTQuestionDropDown = (wcf.DropdownValues != null ? wcf.DropdownValues.Select(pddv => ToEFBase(pddv, authentication)).ToList() : null),
                EventSelectableYN = wcf.EventSelectable.YNBoolean(),
                HiddenHomelessnessYN = wcf.HiddenHomelessness.YNBoolean()
            };

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
        /// <summary>
        /// Maps each dropdown entity through its single-item overload and fills a list eagerly,
        /// returned as a sequence.
        /// </summary>
        public static IEnumerable<PitQuestionDropDown> ToWCF(IEnumerable<HIFIS_PiTQuestionDropDown> efs, Authentication authentication)
        {
            var wcfs = new List<PitQuestionDropDown>();
            wcfs.AddRange(efs.Select(ef => ToWCF(ef, authentication)));
            return wcfs;
        }
    }
}
