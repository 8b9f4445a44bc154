/*
 * Declares the WCF service contract for PiT event work: questionnaires, templates, questions with
 * their dropdowns and answers, surveys, shifts, uploaded volunteers, market questions and event
 * exports. Every operation takes an Authentication data contract as an ordinary parameter next to
 * its request data. Most create, update and remove calls report their outcome through a
 * WCFValidationResult, while reads return data contracts or lists of them. CreatePiTDataSet and
 * SendHPSExport are one-way, so their callers get neither a result nor a fault back. Changing any
 * signature here changes the wire contract that services and clients share.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS.CommonClasses;
using NHIS.Models;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// WCF exposes only members marked OperationContract, and operation names must be unique within
    /// a contract, so any overload added here needs its own Name set on the attribute.
    /// </summary>
    [ServiceContract]
    public interface IPitEventService
    {
        [OperationContract]
        bool HasOneActiveQuestionnaire(DataContracts.Authentication authentication);

        [OperationContract]
        PitQuestionnaire GetActiveQuestionnaire(bool includeQuestions, Authentication authentication);

        /// <summary>
        /// The ID is nullable, so callers must handle a null reply instead of assuming a value is
        /// always returned.
        /// </summary>
        [OperationContract]
        int? GetActiveQuestionnaireID(Authentication authentication);

        /// <summary>
        /// Parameter names such as InclueInactiveQuestions and IncludeInactive become element names
        /// in the serialized message, so renaming one changes the contract for existing clients
        /// even though C# callers would still compile.
        /// </summary>
        [OperationContract]
        PitQuestionnaire GetPitQuestionnaire(int pitQuestionnaireID, Authentication authentication, bool InclueInactiveQuestions);

        [OperationContract]
        List<PitQuestionnaire> GetPitQuestionnairesList(Authentication authentication, bool IncludeInactive);

        [OperationContract]
        WCFValidationResult CreatePitQuestionnaire(PitQuestionnaire wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdatePitQuestionnaire(PitQuestionnaire wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemovePitQuestionnaire(int pitQuestionnaireID, Authentication authentication);


        /// <summary>
        /// The template ID is a short here and in GeneratePitTemplateXML, so it holds at most
        /// 32,767, and an int ID must be cast down before the call.
        /// </summary>
        [OperationContract]
        PitTemplate GetPitTemplate(short pitTemplateID, Authentication authentication, bool InclueInactiveQuestions);

        [OperationContract]
        List<PitTemplate> GetPitTemplatesList(Authentication authentication, bool IncludeInactive);

        [OperationContract]
        WCFValidationResult CreatePitTemplate(PitTemplate wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult CreatePitTemplateFromTemplate(PitTemplate wcf, Authentication authentication);


        [OperationContract]
        WCFValidationResult UpdatePitTemplate(PitTemplate wcf, Authentication authentication);

        /// <summary>
        /// The caller supplies fileName, and the reply is a WCFValidationResult rather than the XML
        /// content itself.
        /// </summary>
        [OperationContract]
        WCFValidationResult GeneratePitTemplateXML(short PITtemplateID, string fileName, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemovePitTemplate(int pitTemplateID, Authentication authentication);

        [OperationContract]
        WCFValidationResult GetCurrentTemplateName(Authentication authentication);

        

        [OperationContract]
        PitQuestion GetPitQuestion(int pitQuestionID, Authentication authentication, bool includeDropdowns, bool includeInactiveDropdowns);

        [OperationContract]
        List<PitQuestion> GetPitQuestionnaireQuestions(int pitQuestionnaireID, Authentication authentication, bool InclueInactiveQuestions);

        [OperationContract]
        WCFValidationResult CreatePitQuestion(PitQuestion wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdatePitQuestion(PitQuestion wcf, Authentication authentication);

        /// <summary>
        /// The whole list goes in one call and comes back as a single WCFValidationResult, so the
        /// caller gets one outcome for the batch, not one per question.
        /// </summary>
        [OperationContract]
        WCFValidationResult UpdatePitQuestions(List<PitQuestion> wcfs, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemovePitQuestion(int pitQuestionID, Authentication authentication);


        /// <summary>
        /// A returned IEnumerable is enumerated on the service when the reply is serialized, and
        /// the client receives it as a concrete collection, not as a lazy sequence.
        /// </summary>
        [OperationContract]
        IEnumerable<PitQuestionDropDown> GetAllPitQuestionDropdowns(int pitQuestionID, bool isRollUpTo, Authentication authentication);

        [OperationContract]
        PitQuestionDropDown GetPitQuestionDropdown(int pitQuestionDropDownID, Authentication authentication);

        [OperationContract]
        WCFValidationResult CreatePitQuestionDropdown(PitQuestionDropDown wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdatePitQuestionDropdown(PitQuestionDropDown wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemovePitQuestionDropdown(int pitQuestionDropdownID, Authentication authentication);

        /// <summary>
        /// Takes the dropdown contracts as one list and returns a single result for the whole
        /// batch.
        /// </summary>
        [OperationContract]
        WCFValidationResult ReorderDropDownValues(List<PitQuestionDropDown> wcf, Authentication authentication);


        [OperationContract]
        IEnumerable<PitQuestionAnswer> GetAllPitQuestionAnswersForQuestion(int questionID, DataContracts.Authentication authentication);

        [OperationContract]
        PitQuestionAnswer GetPitQuestionAnswer(int PitQuestionAnswerID, DataContracts.Authentication authentication);

        [OperationContract]
        WCFValidationResult AddPitQuestionAnswer(PitQuestionAnswer wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdatePitQuestionAnswer(PitQuestionAnswer wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemovePitQuestionAnswer(int PitQuestionAnswerID, DataContracts.Authentication authentication);


        [OperationContract]
        PitSurvey GetPitSurvey(int pitSurveyID, Authentication authentication);

        /// <summary>
        /// The UserID default of null applies only to C# code calling through this interface; WCF
        /// sends whatever value is passed, and generated proxies need not keep the default.
        /// </summary>
        [OperationContract]
        IEnumerable<PitSurvey> GetPitSurveysList(int questionnaireID, Authentication authentication, Nullable<int> UserID = null);

        [OperationContract]
        Nullable<int> GetIncompletePitSurveys(DataContracts.Authentication authentication, Nullable<int> UserID = null);

        /// <summary>
        /// A plain enum parameter travels by member name, so service and client need matching
        /// PiTSurveyStatus members for the call to deserialize.
        /// </summary>
        [OperationContract]
        WCFValidationResult SetSurveyStatus(int surveyID, PiTSurveyStatus SurveyStatus, DataContracts.Authentication authentication);

        [OperationContract]
        WCFValidationResult CreatePitSurveyDataEntry(PitSurvey wcf, Authentication authentication);

        /// <summary>
        /// Unlike most create operations, this one returns the PitSurvey contract itself rather
        /// than a WCFValidationResult.
        /// </summary>
        [OperationContract]
        PitSurvey CreateBlankPitSurveyLive(int EventID, DataContracts.Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdatePitSurvey(PitSurvey wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdatePitSurveyAttr(PitSurvey wcf, Authentication authentication);

        [OperationContract]
        List<ListItem> GetReservesCityList(int? ProvinceID, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemovePitSurvey(int pitSurveyID, Authentication authentication);

        [OperationContract]
        WCFValidationResult AbandonSurvey(PitSurvey wcf, Authentication authentication);



        [OperationContract]
        List<string> GetSurveyIdentifiers(string siId, int qId, Authentication authentication);



        [OperationContract]
        List<PitSurvey> GetFamilySurveyList(int shiftID, Authentication authentication);

        [OperationContract]
        int CheckSurveyNumberExistsForDataEntrySurveys(int pitSurveyNumber, Authentication authentication);



        /// <summary>
        /// Both optional IDs default to null only for C# callers of this interface; the message
        /// carries whatever values are passed.
        /// </summary>
        [OperationContract]
        List<PitShift> GetPitShiftsList(int questionnaireID, Authentication authentication, int? personID = null, int? reportingOrgID = null);

        [OperationContract]
        PitShift GetPitShift(int pitShiftID, Authentication authentication);

        [OperationContract]
        WCFValidationResult CreatePitShift(PitShift wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdatePitShift(PitShift wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemovePitShift(int pitShiftID, Authentication authentication);


        /// <summary>
        /// Takes a list of volunteer profiles plus a template ID and replies with a collection of
        /// PitUploadedVolunteer contracts rather than a validation result.
        /// </summary>
        [OperationContract]
        IEnumerable<PitUploadedVolunteer> CreatePitLiveVolunteers(List<PitVolunteerUserProfile> wcfs, int templateID, Authentication authentication);




        [OperationContract]
        List<PITMarketQuestion> GetQuestionsList(Authentication authentication);

        /// <summary>
        /// Market questions are addressed by Guid; the import call also takes the event ID it
        /// applies to.
        /// </summary>
        [OperationContract]
        WCFValidationResult ImportQuestionByGUID(Guid pGuid, int EventID, Authentication authentication);

        [OperationContract]
        PITMarketQuestion GetQuestionByGUID(Guid pGuid, Authentication authentication);

        /// <summary>
        /// Delete and Put reply with a bare bool, so a false result carries no detail about why.
        /// </summary>
        [OperationContract]
        bool DeleteQuestionByGUID(Guid pGuid, Authentication authentication);

        [OperationContract]
        bool PutQuestionByGUID(PITMarketQuestion question, Authentication authentication);



        /// <summary>
        /// IsOneWay makes the client return once the message is sent; WCF requires such operations
        /// to return void, and service exceptions never reach the caller.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void CreatePiTDataSet(
            int EventID,
            DataContracts.PiTDataSetType dataSetType,
            Authentication authentication);


        /// <summary>
        /// PrepareHPSExport is request-reply and returns a WCFValidationResult, while SendHPSExport
        /// takes the same arguments but is one-way, so only the first gives the caller an answer.
        /// </summary>
        [OperationContract]
        WCFValidationResult PrepareHPSExport(
            int EventID,
            bool includeCOH,
            Authentication authentication);

        [OperationContract(IsOneWay = true)]
        void SendHPSExport(
            int EventID,
            bool includeCOH,
            Authentication authentication);

        /// <summary>
        /// Progress comes back as a plain string keyed by event ID, not as a structured contract.
        /// </summary>
        [OperationContract]
        string GetExportProgress(int eventID, Authentication authentication);

        [OperationContract]
        List<String> GetExportFileList(int eventID, Authentication authentication);

        /// <summary>
        /// Looks up the file by name alone, with no event ID, and returns the File data contract.
        /// </summary>
        [OperationContract]
        File DownloadExportFile(string filename, Authentication authentication);
    }
}
