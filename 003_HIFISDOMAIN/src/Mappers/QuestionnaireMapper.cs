/*
 * Converts questionnaire data between Entity Framework entities (the HIFIS_* types) and WCF data
 * contracts, in both directions. It covers questionnaires, questions, dropdown options, answers
 * and client questionnaires. ToWCF methods build contracts and nest by calling the lower-level
 * overloads: a client questionnaire maps its answers and its questionnaire, the questionnaire maps
 * its questions, and each question maps its dropdown options. Display labels come from
 * BaseTableMapper.LanguagePicker using the caller's Authentication. ToEF methods build fresh
 * entity graphs from contracts. Every single-object mapper except the two list-item helpers
 * finishes by passing the new object to BaseTableMapper, and navigation properties are read
 * directly, so they must be loaded before mapping.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers

{
    /// <summary>
    /// Stateless extension methods, so any thread may call them; all state lives in the entities
    /// and contracts passed in.
    /// </summary>
    public static class QuestionnaireMapper
    {
        #region Questionnaire

        public static IEnumerable<Questionnaire> ToWCF(IEnumerable<HIFIS_Questionnaires> efs, Authentication authentication)
        {
            var wcfs = new List<Questionnaire>();
            // The call binds to the single-entity overload with InclueInactiveQuestions left
            // false, so every questionnaire in the result carries only active questions; results
            // go into a List so the source sequence is enumerated once.
            wcfs.AddRange(efs.Select(ef => ToWCF(ef, authentication)));
            return wcfs;
        }

        /// <summary>
        /// Full mapping including the question list. SelectedSPs keeps only join rows whose
        /// QuestionnaireID equals this questionnaire's ID and returns their organization IDs.
        /// Questions stays null when the navigation is null, rather than becoming an empty list.
        /// HasCompletedSurveys is true when at least one client questionnaire row exists.
        /// </summary>
        public static Questionnaire ToWCF(this HIFIS_Questionnaires ef, Authentication authentication, bool InclueInactiveQuestions = false)
        {
            var wcf = new Questionnaire
            {
                ActiveYN = BaseTableMapper.YNBoolean(ef.ActiveYN),
                Name = ef.Name,
                NameF = ef.NameF,
                QuestionnaireName = BaseTableMapper.LanguagePicker(ef.Name, ef.NameF, authentication),
                QuestionnaireID = ef.QuestionnaireID,
                SelectedSPs = ef.HIFIS_Questionnaires_SP
                            .Where(q => q.QuestionnaireID == ef.QuestionnaireID)
                             .Select(qp => qp.OrganizationID).ToList(),
                Questions = ef.HIFIS_Questions == null ? null : ef.HIFIS_Questions
                            .Where(q =>
                            {
                                // With the flag set every question passes; otherwise the test is
                                // an exact match on "Y", so a question marked "N" (or any other
                                // value, such as lowercase "y") is left out.
                                if (InclueInactiveQuestions)
                                {
                                    return true;
                                }
                                else
                                {
                                    return q.ActiveYN == "Y";
                                }
                            }).Select(q => ToWCF(q, authentication)).ToList(),
                OwnerOrgID = ef.OwnerOrgID,
                OwnerOrgName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication),
                HasCompletedSurveys = ef.HIFIS_ClientQuestionnaires != null && ef.HIFIS_ClientQuestionnaires.Count > 0
            };
            // Shared base-table fields are applied by BaseTableMapper after the type-specific
            // fields are set; the other mappers follow the same order.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Lighter summary for lists: no raw Name/NameF, no question objects and no SelectedSPs.
        /// NumberOfQuestions counts only questions marked "Y", e.g. five questions with two marked
        /// "N" gives 3. HIFIS_Questions is read here without a null check, so it must be loaded.
        /// </summary>
        public static Questionnaire ToWCFMini(this HIFIS_Questionnaires ef, Authentication authentication, bool InclueInactiveQuestions = false)
        {
            var wcf = new Questionnaire
            {
                ActiveYN = BaseTableMapper.YNBoolean(ef.ActiveYN),
                QuestionnaireName = BaseTableMapper.LanguagePicker(ef.Name, ef.NameF, authentication),
                QuestionnaireID = ef.QuestionnaireID,
                NumberOfQuestions = ef.HIFIS_Questions.Where(q => q.ActiveYN == "Y").Count(),
                OwnerOrgID = ef.OwnerOrgID,
                OwnerOrgName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication),
                HasCompletedSurveys = ef.HIFIS_ClientQuestionnaires != null && ef.HIFIS_ClientQuestionnaires.Count > 0
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Produces a dropdown entry whose Value is the questionnaire ID and whose Label is the
        /// name in the user's language.
        /// </summary>
        public static ListItem ToListItem(this HIFIS_Questionnaires ef, Authentication authentication)
        {
            var wcf = new ListItem
            {
                Value = ef.QuestionnaireID,
                Label = BaseTableMapper.LanguagePicker(ef.Name, ef.NameF, authentication)
            };
            return wcf;
        }
        /// <summary>
        /// Same shape for one answer option, using QuestionPickListID as the Value.
        /// </summary>
        public static ListItem ToAnswerListItem(this HIFIS_QuestionDropDown ef, Authentication authentication)
        {
            var wcf = new ListItem
            {
                Value = ef.QuestionPickListID,
                Label = BaseTableMapper.LanguagePicker(ef.Name, ef.NameF, authentication)
            };
            return wcf;
        }

        /// <summary>
        /// Builds a new entity from the contract. Questions are converted one by one through the
        /// question ToEF, which in turn converts their dropdown options. Display-only fields such
        /// as QuestionnaireName, OwnerOrgName, SelectedSPs and HasCompletedSurveys are not carried
        /// back.
        /// </summary>
        public static HIFIS_Questionnaires ToEF(this Questionnaire wcf, Authentication authentication)
        {
            var ef = new HIFIS_Questionnaires
            {
                ActiveYN = BaseTableMapper.YNBoolean(wcf.ActiveYN),
                Name = wcf.Name,
                NameF = wcf.NameF,
                QuestionnaireID = wcf.QuestionnaireID,
                HIFIS_Questions = wcf.Questions == null ? null : wcf.Questions.Select(w => ToEF(w, authentication)).ToList(),
                OwnerOrgID = wcf.OwnerOrgID
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        #endregion Questionnaire

        #region Questionnaire Question

        /// <summary>
        /// List overload for questions; each item goes through the single-question ToWCF with
        /// includeInactiveDropdowns false.
        /// </summary>
        public static IEnumerable<QuestionnaireQuestion> ToWCF(IEnumerable<HIFIS_Questions> efs, Authentication authentication)
        {
            var wcfs = new List<QuestionnaireQuestion>();
            wcfs.AddRange(efs.Select(ef => ToWCF(ef, authentication)));
            return wcfs;
        }

        /// <summary>
        /// HIFIS_QuestionTypes and HIFIS_Questionnaires are dereferenced for the type and
        /// questionnaire labels, so both must be loaded. When includeInactiveDropdowns is true
        /// every option is kept; otherwise an option is kept only if its QuestionID matches this
        /// question and ActiveYN is "Y". For example, options marked Y, N and Y yield two entries.
        /// QuestionAnswered is true when any answer row exists.
        /// </summary>
        public static QuestionnaireQuestion ToWCF(this HIFIS_Questions ef, Authentication authentication, bool includeInactiveDropdowns = false)
        {
            var wcf = new QuestionnaireQuestion
            {
                ActiveYN = BaseTableMapper.YNBoolean(ef.ActiveYN),
                Question = ef.Question,
                QuestionF = ef.QuestionF,
                QuestionName = BaseTableMapper.LanguagePicker(ef.Question, ef.QuestionF, authentication),
                QuestionID = ef.QuestionID,
                QuestionnaireID = ef.QuestionnaireID,
                QuestionNo = ef.QuestionNo,
                QuestionTypeID = ef.QuestionTypeID,
                QuestionTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_QuestionTypes.NameE, ef.HIFIS_QuestionTypes.NameF, authentication),
                DropdownValues = ef.HIFIS_QuestionDropDown == null ? null : ef.HIFIS_QuestionDropDown
                                    .Where(qdd => includeInactiveDropdowns || (qdd.QuestionID == ef.QuestionID && qdd.ActiveYN == "Y"))
                                    .Select(qdd => ToWCF(qdd, authentication)).ToList(),
                QuestionaireName = BaseTableMapper.LanguagePicker(ef.HIFIS_Questionnaires.Name, ef.HIFIS_Questionnaires.NameF, authentication),
                QuestionAnswered = ef.HIFIS_QuestionAnswered != null && ef.HIFIS_QuestionAnswered.Count > 0
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Reverse of the question mapping; dropdown options are converted through the dropdown
        /// ToEF, and a null DropdownValues leaves the entity collection null.
        /// </summary>
        public static HIFIS_Questions ToEF(this QuestionnaireQuestion wcf, Authentication authentication)
        {
            var ef = new HIFIS_Questions
            {
                ActiveYN = BaseTableMapper.YNBoolean(wcf.ActiveYN),
                Question = wcf.Question,
                QuestionF = wcf.QuestionF,
                QuestionID = wcf.QuestionID,
                QuestionnaireID = wcf.QuestionnaireID,
                QuestionNo = wcf.QuestionNo,
                QuestionTypeID = wcf.QuestionTypeID,
                HIFIS_QuestionDropDown = wcf.DropdownValues == null ? null : wcf.DropdownValues.Select(ddv => ToEF(ddv, authentication)).ToList(),
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
        #endregion Questionnaire Question

        #region Questionnaire Answer

        /// <summary>
        /// Returns List rather than IEnumerable, unlike the sibling collection overloads, so
        /// callers can use it directly as a list.
        /// </summary>
        public static List<QuestionnaireAnswer> ToWCF(IEnumerable<HIFIS_QuestionAnswered> efs, Authentication authentication)
        {
            var wcfs = new List<QuestionnaireAnswer>();
            wcfs.AddRange(efs.Select(ef => ToWCF(ef, authentication)));
            return wcfs;
        }

        /// <summary>
        /// Each multi-select row contributes its DropdownValue, with a missing value replaced by 0.
        /// For example, rows holding 4, null and 7 give [4, 0, 7]. HIFIS_MultiSelectAnswers is read
        /// without a null check, so it must be loaded.
        /// </summary>
        public static QuestionnaireAnswer ToWCF(this HIFIS_QuestionAnswered ef, Authentication authentication)
        {
            var wcf = new QuestionnaireAnswer
            {
                ClientQuestionnaireID = ef.ClientQuestionnaireID,
                DateValue = ef.DateValue,
                SingleDropdownValue = ef.DropdownValue,
                NumericValue = ef.NumericValue,
                QuestionAnsweredID = ef.QuestionAnsweredID,
                QuestionID = ef.QuestionID,
                TextValue = ef.TextValue,
                YNValue = BaseTableMapper.YNBoolean(ef.YNValue),
                MultipleDropdownValue = ef.HIFIS_MultiSelectAnswers.Select(s => s.DropdownValue.HasValue ? s.DropdownValue.Value : 0).ToList(),
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// A null or empty MultipleDropdownValue yields a null child collection, so no multi-select
        /// rows are created. Otherwise each selected value becomes one child row tagged with this
        /// answer's QuestionAnsweredID, e.g. [3, 5] on answer 12 gives rows (3, 12) and (5, 12).
        /// </summary>
        public static HIFIS_QuestionAnswered ToEF(this QuestionnaireAnswer wcf, Authentication authentication)
        {
            var ef = new HIFIS_QuestionAnswered
            {
                ClientQuestionnaireID = wcf.ClientQuestionnaireID,
                DateValue = wcf.DateValue,
                DropdownValue = wcf.SingleDropdownValue,
                NumericValue = wcf.NumericValue,
                QuestionAnsweredID = wcf.QuestionAnsweredID,
                QuestionID = wcf.QuestionID,
                TextValue = wcf.TextValue,
                YNValue = BaseTableMapper.YNBoolean(wcf.YNValue),
                HIFIS_MultiSelectAnswers = wcf.MultipleDropdownValue == null || !wcf.MultipleDropdownValue.Any() ? null : wcf.MultipleDropdownValue.Select(s => new HIFIS_MultiSelectAnswers { DropdownValue = s, QuestionAnsweredID = wcf.QuestionAnsweredID }).ToList(),
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        #endregion Questionnaire Answer

        #region Question Dropdown Value

        /// <summary>
        /// Collection wrapper that maps each option through the single-option ToWCF below.
        /// </summary>
        public static IEnumerable<QuestionnaireQuestionDropdown> ToWCF(IEnumerable<HIFIS_QuestionDropDown> efs, Authentication authentication)
        {
            var wcfs = new List<QuestionnaireQuestionDropdown>();
            wcfs.AddRange(efs.Select(ef => ToWCF(ef, authentication)));
            return wcfs;
        }

        /// <summary>
        /// Walks from the option to its question and on to the questionnaire, so both levels must
        /// be loaded. This gives each option the localized questionnaire name, question number and
        /// question text for display.
        /// </summary>
        public static QuestionnaireQuestionDropdown ToWCF(this HIFIS_QuestionDropDown ef, Authentication authentication)
        {
            var wcf = new QuestionnaireQuestionDropdown
            {
                ActiveYN = BaseTableMapper.YNBoolean(ef.ActiveYN),
                Name = ef.Name,
                NameF = ef.NameF,
                DDName = BaseTableMapper.LanguagePicker(ef.Name, ef.NameF, authentication),
                QuestionID = ef.QuestionID,
                QuestionPickListID = ef.QuestionPickListID,
                QuestionaireName = BaseTableMapper.LanguagePicker(ef.HIFIS_Questions.HIFIS_Questionnaires.Name, ef.HIFIS_Questions.HIFIS_Questionnaires.NameF, authentication),
                QuestionNo = ef.HIFIS_Questions.QuestionNo,
                Question = BaseTableMapper.LanguagePicker(ef.HIFIS_Questions.Question, ef.HIFIS_Questions.QuestionF, authentication)
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Flat copy; the option's parent question is linked only through QuestionID.
        /// </summary>
        public static HIFIS_QuestionDropDown ToEF(this QuestionnaireQuestionDropdown wcf, Authentication authentication)
        {
            var ef = new HIFIS_QuestionDropDown
            {
                ActiveYN = BaseTableMapper.YNBoolean(wcf.ActiveYN),
                Name = wcf.Name,
                NameF = wcf.NameF,
                QuestionID = wcf.QuestionID,
                QuestionPickListID = wcf.QuestionPickListID
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        #endregion Question Dropdown Value

        #region Client Questionnaire

        /// <summary>
        /// Wraps the mapped list in a ClientQuestionnaireHistory, keeping the input order; an empty
        /// list gives an empty history.
        /// </summary>
        public static ClientQuestionnaireHistory ToWCF(List<HIFIS_ClientQuestionnaires> efs, Authentication authentication)
        {
            var wcf = new ClientQuestionnaireHistory();
            wcf.ClientQuestionnaires = efs.Select(ef => ToWCF(ef, authentication)).ToList();
            return wcf;
        }

        /// <summary>
        /// Heaviest client mapping: every answer is converted, and the whole questionnaire is
        /// converted through its ToWCF with inactive questions left out, which also maps each
        /// question's active dropdown options.
        /// </summary>
        public static ClientQuestionnaire ToWCF(this HIFIS_ClientQuestionnaires ef, Authentication authentication)
        {
            var wcf = new ClientQuestionnaire
            {
                ClientID = ef.ClientID,
                ClientQuestionnaireID = ef.ClientQuestionnaireID,
                QuestionnaireID = ef.QuestionnaireID,
                ClientAnswers = ef.HIFIS_QuestionAnswered.Select(qa => ToWCF(qa, authentication)).ToList(),
                Questionnaire = ToWCF(ef.HIFIS_Questionnaires, authentication),
                DateAnswered = ef.DateAnswered
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Summary row with names only, no answers. OrgID.Value throws InvalidOperationException
        /// when the record has no organization, so OrgID must be set.
        /// </summary>
        public static ClientQuestionnaire ToWCFMiniList(this HIFIS_ClientQuestionnaires ef, Authentication authentication)
        {
            var wcf = new ClientQuestionnaire
            {
                ClientID = ef.ClientID,
                ClientQuestionnaireID = ef.ClientQuestionnaireID,
                QuestionnaireID = ef.QuestionnaireID,
                QuestionnaireName = BaseTableMapper.LanguagePicker(ef.HIFIS_Questionnaires.Name, ef.HIFIS_Questionnaires.NameF, authentication),
                OrgName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication),
                OrgID = ef.OrgID.Value,
                DateAnswered = ef.DateAnswered
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Adds the client's name as last name, comma, space, first name (last "L" and first "F"
        /// give "L, F"). This reads HIFIS_Clients and HIFIS_People, and OrgName comes straight from
        /// the organization's Name instead of the localizing helper. OrgID must have a value.
        /// </summary>
        public static ClientQuestionnaire ToWCFMiniOrgList(this HIFIS_ClientQuestionnaires ef, Authentication authentication)
        {
            var wcf = new ClientQuestionnaire
            {
                ClientID = ef.ClientID,
                ClientName = ef.HIFIS_Clients.HIFIS_People.LastName + ", " + ef.HIFIS_Clients.HIFIS_People.FirstName,
                ClientQuestionnaireID = ef.ClientQuestionnaireID,
                QuestionnaireID = ef.QuestionnaireID,
                QuestionnaireName = BaseTableMapper.LanguagePicker(ef.HIFIS_Questionnaires.Name, ef.HIFIS_Questionnaires.NameF, authentication),
                OrgName = ef.HIFIS_Organizations.Name,
                OrgID = ef.OrgID.Value,
                DateAnswered = ef.DateAnswered
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Combines the org-list fields with the full answer and questionnaire graphs so one row
        /// holds everything needed for a spreadsheet export; it needs all the navigations used by
        /// both paths and a non-null OrgID.
        /// </summary>
        public static ClientQuestionnaire ToWCFExcel(this HIFIS_ClientQuestionnaires ef, Authentication authentication)
        {
            var wcf = new ClientQuestionnaire
            {
                ClientID = ef.ClientID,
                ClientName = ef.HIFIS_Clients.HIFIS_People.LastName + ", " + ef.HIFIS_Clients.HIFIS_People.FirstName,
                ClientQuestionnaireID = ef.ClientQuestionnaireID,
                QuestionnaireID = ef.QuestionnaireID,
                QuestionnaireName = BaseTableMapper.LanguagePicker(ef.HIFIS_Questionnaires.Name, ef.HIFIS_Questionnaires.NameF, authentication),
                ClientAnswers = ef.HIFIS_QuestionAnswered.Select(qa => ToWCF(qa, authentication)).ToList(),
                Questionnaire = ToWCF(ef.HIFIS_Questionnaires, authentication),
                OrgName = BaseTableMapper.OrgName(ef.HIFIS_Organizations, authentication),
                OrgID = ef.OrgID.Value,
                DateAnswered = ef.DateAnswered
            };
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// ClientAnswers is enumerated directly, so it must not be null (an empty list gives no
        /// answer rows). Each answer goes through the answer ToEF, which also creates its
        /// multi-select rows. The linked questionnaire is referenced only by QuestionnaireID and is
        /// not rebuilt.
        /// </summary>
        public static HIFIS_ClientQuestionnaires ToEF(this ClientQuestionnaire wcf, Authentication authentication)
        {
            var ef = new HIFIS_ClientQuestionnaires
            {
                ClientID = wcf.ClientID,
                ClientQuestionnaireID = wcf.ClientQuestionnaireID,
                QuestionnaireID = wcf.QuestionnaireID,
                OrgID = wcf.OrgID,
                HIFIS_QuestionAnswered = wcf.ClientAnswers.Select(a => ToEF(a, authentication)).ToList(),
                DateAnswered = wcf.DateAnswered
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        #endregion Client Questionnaire
    }
}
