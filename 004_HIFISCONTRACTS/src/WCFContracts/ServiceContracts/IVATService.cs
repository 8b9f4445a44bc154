using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// Every operation here requires the caller's Authentication; none of them accepts an
    /// UnAuthenticatedAppToken.
    /// </summary>
    [ServiceContract]
    public interface IVATService
    {
        [OperationContract]
        VATIntake GetIntakeByID(int intakeID, Authentication authentication);

        [OperationContract]
        List<VATIntake> GetClientList(int clientID, VATTypes VATType, Authentication authentication);

        /// <summary>
        /// The false default for OrgFilter is filled in by the compiler at call sites that use this
        /// interface, so every request still carries an explicit value.
        /// </summary>
        [OperationContract]
        List<VATIntake> GetList(Authentication authentication, VATTypes VATType, VATFilter filters, bool OrgFilter = false);

        /// <summary>
        /// The intake type is selected by a short identifier here, while GetClientList and GetList
        /// take the VATTypes enum.
        /// </summary>
        [OperationContract]
        List<VATAssessmentQuestion> GetQuestionsByType(short VATIntakeTypeID, Authentication authentication);

        [OperationContract]
        WCFValidationResult Insert(VATIntake VATIntake, Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(VATIntake VATIntake, Authentication authentication);

        [OperationContract]
        WCFValidationResult Delete(long VATIntakeID, Authentication authentication);

        [OperationContract]
        List<ListItem> GetCommonPlaceTypesList(Authentication authentication);

        [OperationContract]
        List<ListItem> GetHealthCareTypesList(Authentication authentication);

        [OperationContract]
        List<ListItem> GetAssessmentPeriodTypesList(Authentication authentication);

        [OperationContract]
        List<ListItem> GetPreScreenPeriodTypesList(Authentication authentication);

        [OperationContract]
        List<ListItem> GetCategoryTypesList(bool isFamily, Authentication authentication);

        [OperationContract]
        WCFValidationResult SaveQuestions(List<VATQuestionAnswered> questions, Authentication authentication);

        [OperationContract]
        WCFValidationResult SaveQuestion(VATQuestionAnswered question, Authentication authentication);

        /// <summary>
        /// isPregnant defaults to false at the call site, so callers that omit it always send
        /// false.
        /// </summary>
        [OperationContract]
        WCFValidationResult CalculateVAT(List<VATQuestionAnswered> questions, short VATTypeID, int clientID, Authentication authentication, bool isPregnant = false);

        [OperationContract]
        WCFValidationResult ScoreVATAssessments(Authentication authentication);

        [OperationContract]
        WCFValidationResult RemoveVATDocument(int intakeID, Authentication authentication);
    }
}
