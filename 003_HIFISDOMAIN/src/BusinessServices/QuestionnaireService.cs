/*
 * Serves the questionnaire contract, covering questionnaires, their questions, dropdown options
 * for questions, answers and per-client questionnaires. Most members forward the call, with its
 * Authentication, to a QuestionnairesBusinessRules object. The rules method names often differ
 * from the contract's: for example, InsertQuestion maps to AddQuestionnaireQuestion and
 * DeleteQuestion to RemoveQuestion, so the rules name is the one to search for. Every read of the
 * private property builds a new rules object over the inherited UnitOfWork, leaving this class
 * without fields of its own. Batch members take IEnumerable sequences and pass them on without
 * enumerating them here.
 */
using System;
using System.Collections.Generic;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class QuestionnaireService : BaseService, IQuestionnaireService
    {
        /// <summary>
        /// Built anew on each read. Any state that persists between calls sits in the UnitOfWork
        /// from BaseService, not in the rules object.
        /// </summary>
        private QuestionnairesBusinessRules QuestionnairesBusinessRules
        {
            get
            {
                return new QuestionnairesBusinessRules(UnitOfWork);
            }
        }


        /// <summary>
        /// The InclueInactiveQuestions flag is forwarded as is. The rules layer decides whether
        /// inactive questions come back with the questionnaire.
        /// </summary>
        public Questionnaire Get(int questionnaireID, Authentication authentication, bool InclueInactiveQuestions)
        {
            return QuestionnairesBusinessRules.Get(questionnaireID, authentication, InclueInactiveQuestions);
        }

        /// <summary>
        /// IncludeInactive widens the list in the rules layer when true.
        /// </summary>
        public List<Questionnaire> GetList(Authentication authentication, bool IncludeInactive)
        {
            return QuestionnairesBusinessRules.GetList(authentication, IncludeInactive);
        }


        public WCFValidationResult Insert(Questionnaire wcf, Authentication authentication)
        {
            return QuestionnairesBusinessRules.Insert(wcf, authentication);
        }

        public WCFValidationResult Update(Questionnaire wcf, Authentication authentication)
        {
            return QuestionnairesBusinessRules.Update(wcf, authentication);
        }

        /// <summary>
        /// The outcome comes back as a validation result, so callers check it rather than catch an
        /// exception from this layer.
        /// </summary>
        public WCFValidationResult Delete(int questionnaireID, Authentication authentication)
        {
            return QuestionnairesBusinessRules.Delete(questionnaireID, authentication);
        }

        /// <summary>
        /// The two organization IDs are passed in the same order they arrive. The rules layer
        /// decides what subscribing one organization to the other involves.
        /// </summary>
        public WCFValidationResult SubscribeToQuestionnaires(int fromOrgID, int toOrgID, Authentication authentication)
        {
            return QuestionnairesBusinessRules.SubscribeToQuestionnaires(fromOrgID, toOrgID, authentication);
        }

        /// <summary>
        /// Maps to GetQuestionnaireQuestion. IncludeInactiveDropdowns controls whether inactive
        /// dropdown options are included with the question.
        /// </summary>
        public QuestionnaireQuestion GetQuestion(int questionnaireQuestionID, Authentication authentication, bool IncludeInactiveDropdowns)
        {
            return QuestionnairesBusinessRules.GetQuestionnaireQuestion(questionnaireQuestionID, authentication, IncludeInactiveDropdowns);
        }

        public WCFValidationResult InsertQuestion(QuestionnaireQuestion wcf, Authentication authentication)
        {
            return QuestionnairesBusinessRules.AddQuestionnaireQuestion(wcf, authentication);
        }

        /// <summary>
        /// The sequence is handed over without being enumerated, so a deferred query supplied by
        /// the caller runs inside the rules layer.
        /// </summary>
        public WCFValidationResult InsertQuestions(IEnumerable<QuestionnaireQuestion> wcfs, Authentication authentication)
        {
            return QuestionnairesBusinessRules.AddQuestionnaireQuestions(wcfs, authentication);
        }

        public WCFValidationResult UpdateQuestion(QuestionnaireQuestion wcf, Authentication authentication)
        {
            return QuestionnairesBusinessRules.UpdateQuestionnaireQuestion(wcf, authentication);
        }

        public WCFValidationResult UpdateQuestions(IEnumerable<QuestionnaireQuestion> wcfs, Authentication authentication)
        {
            return QuestionnairesBusinessRules.UpdateQuestionnaireQuestions(wcfs, authentication);
        }

        /// <summary>
        /// Maps to RemoveQuestion rather than a Delete-named rules method.
        /// </summary>
        public WCFValidationResult DeleteQuestion(int questionID, Authentication authentication)
        {
            return QuestionnairesBusinessRules.RemoveQuestion(questionID, authentication);
        }

        /// <summary>
        /// Returns IEnumerable. If the rules layer hands back a deferred query, it runs when the
        /// caller enumerates the result, not inside this call.
        /// </summary>
        public IEnumerable<QuestionnaireQuestionDropdown> GetAllQuestionDropdowns(int questionID, Authentication authentication)
        {
            return QuestionnairesBusinessRules.GetAllQuestionnaireQuestionDropdowns(questionID, authentication);
        }

        public QuestionnaireQuestionDropdown GetQuestionnaireQuestionDropdown(int questionnaireQuestionDropdownID, Authentication authentication)
        {
            return QuestionnairesBusinessRules.GetQuestionnaireQuestionDropdown(questionnaireQuestionDropdownID, authentication);
        }

        /// <summary>
        /// Single and batch dropdown inserts go to separate rules methods, so validation can differ
        /// between them.
        /// </summary>
        public WCFValidationResult InsertQuestionDropdown(QuestionnaireQuestionDropdown wcf, Authentication authentication)
        {
            return QuestionnairesBusinessRules.AddQuestionnaireQuestionDropdown(wcf, authentication);
        }

        public WCFValidationResult InsertQuestionDropdowns(IEnumerable<QuestionnaireQuestionDropdown> wcfs, Authentication authentication)
        {
            return QuestionnairesBusinessRules.AddQuestionnaireQuestionDropdowns(wcfs, authentication);
        }

        public WCFValidationResult UpdateQuestionDropdown(QuestionnaireQuestionDropdown wcf, Authentication authentication)
        {
            return QuestionnairesBusinessRules.UpdateQuestionnaireQuestionDropdown(wcf, authentication);
        }

        public WCFValidationResult UpdateQuestionDropdowns(IEnumerable<QuestionnaireQuestionDropdown> wcfs, Authentication authentication)
        {
            return QuestionnairesBusinessRules.UpdateQuestionnaireQuestionDropdowns(wcfs, authentication);
        }

        public WCFValidationResult RemoveQuestionDropdown(int questionnaireQuestionDropdownID, Authentication authentication)
        {
            return QuestionnairesBusinessRules.RemoveQuestionnaireQuestionDropdown(questionnaireQuestionDropdownID, authentication);
        }

        /// <summary>
        /// Takes only IDs and passes them unenumerated, like the other batch members.
        /// </summary>
        public WCFValidationResult RemoveQuestionDropdowns(IEnumerable<int> questionnaireQuestionDropdownIDs, Authentication authentication)
        {
            return QuestionnairesBusinessRules.RemoveQuestionnaireQuestionDropdowns(questionnaireQuestionDropdownIDs, authentication);
        }

        /// <summary>
        /// Asks for answers to one question with no client filter, unlike the next member, which
        /// adds clientID.
        /// </summary>
        public IEnumerable<QuestionnaireAnswer> GetAllAnswersQuestion(int questionID, Authentication authentication)
        {
            return QuestionnairesBusinessRules.GetAllQuestionnaireAnswersForQuestion(questionID, authentication);
        }

        public IEnumerable<QuestionnaireAnswer> GetAllAnswersClientAndQuestion(int clientID, int questionID, Authentication authentication)
        {
            return QuestionnairesBusinessRules.GetAllQuestionnaireAnswersForClientAndQuestion(clientID, questionID, authentication);
        }

        public QuestionnaireAnswer GetAnswer(int questionnaireAnswerID, Authentication authentication)
        {
            return QuestionnairesBusinessRules.GetQuestionnaireAnswer(questionnaireAnswerID, authentication);
        }

        /// <summary>
        /// Single answers go through AddQuestionnaireAnswer, with its result returned unchanged.
        /// </summary>
        public WCFValidationResult InsertAnswer(QuestionnaireAnswer wcf, Authentication authentication)
        {
            return QuestionnairesBusinessRules.AddQuestionnaireAnswer(wcf, authentication);
        }

        public WCFValidationResult InsertAnswers(IEnumerable<QuestionnaireAnswer> wcfs, Authentication authentication)
        {
            return QuestionnairesBusinessRules.AddQuestionnaireAnswers(wcfs, authentication);
        }

        public WCFValidationResult UpdateAnswer(QuestionnaireAnswer wcf, Authentication authentication)
        {
            return QuestionnairesBusinessRules.UpdateQuestionnaireAnswer(wcf, authentication);
        }

        public WCFValidationResult UpdateAnswers(IEnumerable<QuestionnaireAnswer> wcfs, Authentication authentication)
        {
            throw new NotImplementedException();
        }

        public WCFValidationResult RemoveAnswer(int questionnaireAnswerID, Authentication authentication)
        {
            return QuestionnairesBusinessRules.RemoveQuestionnaireAnswer(questionnaireAnswerID, authentication);
        }

        public WCFValidationResult RemoveAnswers(IEnumerable<int> questionnaireAnswerIDs, Authentication authentication)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Takes no filter beyond Authentication. Any scoping of the returned questionnaires
        /// happens in the rules layer.
        /// </summary>
        public IEnumerable<ClientQuestionnaire> GetAllClientQuestionnaires(Authentication authentication)
        {
            return QuestionnairesBusinessRules.GetAllClientQuestionnaires(authentication);
        }

        /// <summary>
        /// Limits the result to one client by clientID before the rules layer returns it.
        /// </summary>
        public IEnumerable<ClientQuestionnaire> GetAllClientQuestionnairesForClient(int clientID, Authentication authentication)
        {
            return QuestionnairesBusinessRules.GetAllClientQuestionnairesForClient(clientID, authentication);
        }

        public ClientQuestionnaire GetClientQuestionnaire(int clientQuestionnaireID, Authentication authentication)
        {
            return QuestionnairesBusinessRules.GetClientQuestionnaire(clientQuestionnaireID, authentication);
        }
        /// <summary>
        /// The incompleteOnly flag is forwarded so the rules layer can narrow the ListItem results
        /// for one client.
        /// </summary>
        public List<ListItem> GetQuestionnairesList(int clientID, bool incompleteOnly, Authentication authentication)
        {
            return QuestionnairesBusinessRules.GetQuestionnairesList(clientID, incompleteOnly, authentication);
        }
        /// <summary>
        /// Removes one client questionnaire by its own ID, not by the questionnaire definition ID.
        /// </summary>
        public WCFValidationResult DeleteClientQuestionnaire(int clientQuestionnaireID, Authentication authentication)
        {
            return QuestionnairesBusinessRules.DeleteClientQuestionnaire(clientQuestionnaireID, authentication);
        }
        public WCFValidationResult UpdateClientQuestionnaire(ClientQuestionnaire wcf, Authentication authentication)
        {
            return QuestionnairesBusinessRules.UpdateClientQuestionnaire(wcf, authentication);
        }
        public WCFValidationResult AddClientQuestionnaire(ClientQuestionnaire wcf, Authentication authentication)
        {
            return QuestionnairesBusinessRules.AddClientQuestionnaire(wcf, authentication);
        }

        /// <summary>
        /// History for one client, filtered by the QuestionnaireFilter given.
        /// </summary>
        public List<ClientQuestionnaire> GetQuestionnaireHistoryForClient(int clientID, QuestionnaireFilter filters, Authentication authentication)
        {
            return QuestionnairesBusinessRules.GetQuestionnaireHistoryForClient(clientID, filters, authentication);
        }

        public ClientQuestionnaire GetClientAnswersForQuestionnaire(int clientID, int questionnaireID, Authentication authentication)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Same filter type as the client history, but without a clientID, at organization scope.
        /// </summary>
        public List<ClientQuestionnaire> GetQuestionnaireHistoryForOrg(QuestionnaireFilter filters, Authentication authentication)
        {
            return QuestionnairesBusinessRules.GetQuestionnaireHistoryForOrg(filters, authentication);
        }

        /// <summary>
        /// The Excel variants call separate rules methods with the same arguments as their plain
        /// counterparts, so each pair can be changed independently.
        /// </summary>
        public List<ClientQuestionnaire> GetQuestionnaireHistoryForOrgExcel(QuestionnaireFilter filters, Authentication authentication)
        {
            return QuestionnairesBusinessRules.GetQuestionnaireHistoryForOrgExcel(filters, authentication);
        }

        public List<ClientQuestionnaire> GetQuestionnaireHistoryForClientExcel(int clientID, QuestionnaireFilter filters, Authentication authentication)
        {
            return QuestionnairesBusinessRules.GetQuestionnaireHistoryForClientExcel(clientID, filters, authentication);
        }
        /// <summary>
        /// Builds the answer choices for one question as ListItem entries via the rules layer.
        /// </summary>
        public List<ListItem> GetAnswerList(int questionId, Authentication authentication)
        {
            return QuestionnairesBusinessRules.GetAnswerList(questionId, authentication);
        }
    }
}
