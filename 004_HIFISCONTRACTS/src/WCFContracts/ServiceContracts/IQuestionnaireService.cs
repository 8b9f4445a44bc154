/*
 * Declares the WCF contract that clients call to read and change questionnaires, their questions,
 * the dropdown choices on each question, the answers given, and the questionnaires held for each
 * client. Every operation takes an Authentication, and every write reports its outcome through a
 * WCFValidationResult instead of returning nothing. Questions, dropdowns and answers each have
 * batch writes taking an IEnumerable alongside the single-item ones, so a caller can send many
 * items in one call.
 */
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// WCF exposes only members marked with OperationContract, so a method added here without that
    /// attribute cannot be called by clients.
    /// </summary>
    [ServiceContract]
    public interface IQuestionnaireService
    {
        /// <summary>
        /// Operation parameter names become element names in the WCF request message, so renaming
        /// InclueInactiveQuestions as it stands would break clients built against the current
        /// contract. The flag chooses whether inactive questions are included in the returned
        /// Questionnaire.
        /// </summary>
        [OperationContract]
        Questionnaire Get(int questionnaireID, Authentication authentication, bool InclueInactiveQuestions);


        [OperationContract]
        List<Questionnaire> GetList(Authentication authentication, bool IncludeInactive);


        [OperationContract]
        WCFValidationResult Insert(Questionnaire wcf, Authentication authentication);


        [OperationContract]
        WCFValidationResult Update(Questionnaire wcf, Authentication authentication);


        [OperationContract]
        WCFValidationResult Delete(int questionnaireID, Authentication authentication);

        /// <summary>
        /// Both organization identifiers are plain ints given by position, fromOrgID first and
        /// toOrgID second, so the compiler cannot catch them being swapped at a call site.
        /// </summary>
        [OperationContract]
        WCFValidationResult SubscribeToQuestionnaires(int fromOrgID, int toOrgID, Authentication authentication);

        [OperationContract]
        QuestionnaireQuestion GetQuestion(int questionnaireQuestionID, Authentication authentication, bool IncludeInactiveDropdowns);


        [OperationContract]
        WCFValidationResult InsertQuestion(QuestionnaireQuestion wcf, Authentication authentication);


        /// <summary>
        /// IEnumerable parameters and results cross the wire as serialized collections, so a lazily
        /// built sequence is enumerated in full when the message is written.
        /// </summary>
        [OperationContract]
        WCFValidationResult InsertQuestions(IEnumerable<QuestionnaireQuestion> wcfs, Authentication authentication);


        [OperationContract]
        WCFValidationResult UpdateQuestion(QuestionnaireQuestion wcf, Authentication authentication);


        [OperationContract]
        WCFValidationResult UpdateQuestions(IEnumerable<QuestionnaireQuestion> wcfs, Authentication authentication);


        [OperationContract]
        WCFValidationResult DeleteQuestion(int questionID, Authentication authentication);


        [OperationContract]
        IEnumerable<QuestionnaireQuestionDropdown> GetAllQuestionDropdowns(int questionID, Authentication authentication);


        [OperationContract]
        QuestionnaireQuestionDropdown GetQuestionnaireQuestionDropdown(int questionnaireQuestionDropdownID, Authentication authentication);


        [OperationContract]
        WCFValidationResult InsertQuestionDropdown(QuestionnaireQuestionDropdown wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertQuestionDropdowns(IEnumerable<QuestionnaireQuestionDropdown> wcfs, Authentication authentication);


        [OperationContract]
        WCFValidationResult UpdateQuestionDropdown(QuestionnaireQuestionDropdown wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateQuestionDropdowns(IEnumerable<QuestionnaireQuestionDropdown> wcfs, Authentication authentication);


        [OperationContract]
        WCFValidationResult RemoveQuestionDropdown(int questionnaireQuestionDropdownID, Authentication authentication);

        /// <summary>
        /// Takes only identifiers, unlike the dropdown insert and update batches, which carry whole
        /// QuestionnaireQuestionDropdown objects.
        /// </summary>
        [OperationContract]
        WCFValidationResult RemoveQuestionDropdowns(IEnumerable<int> questionnaireQuestionDropdownIDs, Authentication authentication);


        [OperationContract]
        IEnumerable<QuestionnaireAnswer> GetAllAnswersQuestion(int questionID, Authentication authentication); //get all answers keyed to a question


        /// <summary>
        /// Narrows the answers to one client as well as one question; clientID comes before
        /// questionID and both are ints, so their order must be kept at each call.
        /// </summary>
        [OperationContract]
        IEnumerable<QuestionnaireAnswer> GetAllAnswersClientAndQuestion(int clientID, int questionID, Authentication authentication); //get a clients answers to a question


        [OperationContract]
        QuestionnaireAnswer GetAnswer(int questionnaireAnswerID, Authentication authentication);


        [OperationContract]
        WCFValidationResult InsertAnswer(QuestionnaireAnswer wcf, Authentication authentication);


        [OperationContract]
        WCFValidationResult InsertAnswers(IEnumerable<QuestionnaireAnswer> wcfs, Authentication authentication);


        [OperationContract]
        WCFValidationResult UpdateAnswer(QuestionnaireAnswer wcf, Authentication authentication);


        [OperationContract]
        WCFValidationResult UpdateAnswers(IEnumerable<QuestionnaireAnswer> wcfs, Authentication authentication);


        [OperationContract]
        WCFValidationResult RemoveAnswer(int questionnaireAnswerID, Authentication authentication);


        [OperationContract]
        WCFValidationResult RemoveAnswers(IEnumerable<int> questionnaireAnswerIDs, Authentication authentication);

        //Client Questionnaires:

        [OperationContract]
        IEnumerable<ClientQuestionnaire> GetAllClientQuestionnaires(Authentication authentication);

        /// <summary>
        /// Returns ListItem entries rather than full ClientQuestionnaire objects, a lighter shape
        /// for lists.
        /// </summary>
        [OperationContract]
        List<ListItem> GetQuestionnairesList(int clientID, bool incompleteOnly, Authentication authentication);

        [OperationContract]
        List<ClientQuestionnaire> GetQuestionnaireHistoryForClient(int clientID, QuestionnaireFilter filters, Authentication authentication);

        [OperationContract]
        IEnumerable<ClientQuestionnaire> GetAllClientQuestionnairesForClient(int clientID, Authentication authentication);


        [OperationContract]
        ClientQuestionnaire GetClientQuestionnaire(int clientQuestionnaireID, Authentication authentication);

        [OperationContract]
        ClientQuestionnaire GetClientAnswersForQuestionnaire(int clientID, int questionnaireID, Authentication authentication);

        [OperationContract]
        WCFValidationResult AddClientQuestionnaire(ClientQuestionnaire wcf, Authentication authentication);


        [OperationContract]
        WCFValidationResult UpdateClientQuestionnaire(ClientQuestionnaire wcf, Authentication authentication);

        /// <summary>
        /// Takes the same parameters and returns the same type as GetQuestionnaireHistoryForClient,
        /// and the organization-wide pair below mirrors this pairing, so a change to a history
        /// operation's signature should be weighed against its twin.
        /// </summary>
        [OperationContract]
        List<ClientQuestionnaire> GetQuestionnaireHistoryForClientExcel(int clientID, QuestionnaireFilter filters, Authentication authentication);

        [OperationContract]
        List<ClientQuestionnaire> GetQuestionnaireHistoryForOrg(QuestionnaireFilter filters, Authentication authentication);

        [OperationContract]
        List<ClientQuestionnaire> GetQuestionnaireHistoryForOrgExcel(QuestionnaireFilter filters, Authentication authentication);

        /// <summary>
        /// Returns ListItem entries for one question, a lighter shape than the QuestionnaireAnswer
        /// objects that GetAllAnswersQuestion returns.
        /// </summary>
        [OperationContract]
        List<ListItem> GetAnswerList(int questionId, Authentication authentication);


        [OperationContract]
        WCFValidationResult DeleteClientQuestionnaire(int clientQuestionnaireID, Authentication authentication);

    }
}
