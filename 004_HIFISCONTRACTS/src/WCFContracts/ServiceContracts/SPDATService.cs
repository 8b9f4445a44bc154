using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS.CommonClasses;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts;

/// <summary>
/// Service that manages the insert, update, delete and get Operations for the SPDAT module..
/// </summary>
/// <remarks>
///
/// SPDAT - service: Service that manages the operations for the SPDAT module (GET, INSERT, UPDATE, REMOVE)
/// This module is the simple one in the system.
/// We can have three types of assessments, Basic Spdat, Single Adult, and Family
/// We can change assessment type on the base spdat assessment.
/// </remarks>
[ServiceContract]
public interface ISPDATService
{
    /// <summary>
    /// Gets the spdat by the ID identifier.
    /// </summary>
    /// <param name="intakeID">The intake identifier.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>the data contract for the spdat id</returns>
    /// <remarks>SPDAT - service: Gets the SPDAT by the ID</remarks>
    [OperationContract]
    SPDATIntake GetIntakeByID(int intakeID, Authentication authentication);

    /// <summary>
    /// Gets the client list.
    /// </summary>
    /// <param name="clientID">The client identifier.</param>
    /// <param name="SPDATType">Type of the spdat.</param>
    /// <param name="filters">The filters.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>the list of items based on the type, and the client id</returns>
    /// <remarks>SPDAT - service: Gets the list of the client by client id, and the type of the assessment</remarks>
    [OperationContract]
    List<SPDATIntake> GetClientList(int clientID, SPDATTypes SPDATType, SPDATFilter filters,
        Authentication authentication);

    /// <summary>
    /// Gets the list.
    /// </summary>
    /// <param name="authentication">The authentication.</param>
    /// <param name="SPDATType">Type of the spdat.</param>
    /// <param name="filters">The filters.</param>
    /// <param name="OrgFilter">if set to <c>true</c> [org filter].</param>
    /// <returns>the list of class based on the type, and if is the maximum assessment per client</returns>
    /// <remarks>SPDAT - service: Gets the list of the client countin the id of the client, and the class type</remarks>
    [OperationContract]
    List<SPDATIntake> GetList(Authentication authentication, SPDATTypes SPDATType, SPDATFilter filters,
        bool OrgFilter = false);

    /// <summary>
    /// Gets the questions by type.
    /// </summary>
    /// <param name="spdatIntakeTypeID">The spdat intake type identifier.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>the list of questions based on the assessment type </returns>
    /// <remarks>SPDAT - service: Gets the questions based on the type we pass as a prameter, the text depends of the language </remarks>
    [OperationContract]
    List<SPDATAssessmentQuestion> GetQuestionsByType(short spdatIntakeTypeID, Authentication authentication);

    /// <summary>
    /// Inserts the specified spdat intake.
    /// </summary>
    /// <param name="spdatIntake">The spdat intake.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>Validation Results.</returns>
    /// <remarks>SPDAT - service: Insert the intake is the first step of the assessment, then all the other values are calculated by other methods(CalculateSPDAT) </remarks>
    [OperationContract]
    WCFValidationResult Insert(SPDATIntake spdatIntake, Authentication authentication);

    /// <summary>
    /// Updates the specified spdat intake.
    /// </summary>
    /// <param name="spdatIntake">The spdat intake.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>Validation Results.</returns>
    /// <remarks>SPDAT - service: Update the itake with the new values, is used to calculate some variables such Average Age, Average age...</remarks>
    [OperationContract]
    WCFValidationResult Update(SPDATIntake spdatIntake, Authentication authentication);

    /// <summary>
    /// Removes the specified spdat intake identifier.
    /// </summary>
    /// <param name="spdatIntakeID">The spdat intake identifier.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>Validation Results.</returns>
    /// <remarks>SPDAT - service: Delete an intke from the intake table, and the cascade add the questions assign to the intake id that we are deleting</remarks>
    [OperationContract]
    WCFValidationResult Remove(long spdatIntakeID, Authentication authentication);

    /// <summary>
    /// Saves the questions.
    /// </summary>
    /// <param name="questions">The questions.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>Validation results.</returns>
    /// <remarks>SPDAT - service: add all the question per assessment</remarks>
    [OperationContract]
    WCFValidationResult SaveQuestions(List<SPDATQuestionAnswered> questions, Authentication authentication);

    /// <summary>
    /// Calculates the spdat.
    /// </summary>
    /// <param name="questions">The questions.</param>
    /// <param name="SPDATTypeID">The spdat type identifier.</param>
    /// <param name="clientID">The client identifier.</param>
    /// <param name="authentication">The authentication.</param>
    /// <param name="isPregnant">is pregnant.</param>
    /// <returns>Validation Results.</returns>
    /// <remarks>SPDAT - service: calculate the intake values.</remarks>
    [OperationContract]
    WCFValidationResult CalculateSPDAT(List<SPDATQuestionAnswered> questions, short SPDATTypeID, int clientID,
        Authentication authentication, bool isPregnant = false);

    /// <summary>
    /// Saves the question.
    /// </summary>
    /// <param name="question">The question.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>Validation Results.</returns>
    /// <remarks>SPDAT - service: save the answer of the question.</remarks>
    [OperationContract]
    WCFValidationResult SaveQuestion(SPDATQuestionAnswered question, Authentication authentication);

    /// <summary>
    /// Gets the common place types list.
    /// </summary>
    /// <param name="authentication">The authentication.</param>
    /// <returns>List of the data contract.</returns>
    [OperationContract]
    List<ListItem> GetCommonPlaceTypesList(Authentication authentication);

    /// <summary>
    /// Gets the health care types list.
    /// </summary>
    /// <param name="authentication">The authentication.</param>
    /// <returns>List of the data contract.</returns>
    [OperationContract]
    List<ListItem> GetHealthCareTypesList(Authentication authentication);

    /// <summary>
    /// Gets the category types list.
    /// </summary>
    /// <param name="authentication">The authentication.</param>
    /// <param name="isFamily">if set to <c>true</c> [is family].</param>
    /// <returns>List of the data contract.</returns>
    [OperationContract]
    List<ListItem> GetCategoryTypesList(bool isFamily, Authentication authentication);

    /// <summary>
    /// Gets the assessment period types list.
    /// </summary>
    /// <param name="authentication">The authentication.</param>
    /// <returns>List of the data contract.</returns>
    [OperationContract]
    List<ListItem> GetAssessmentPeriodTypesList(Authentication authentication);

    /// <summary>
    /// Gets the pre screen period types list.
    /// </summary>
    /// <param name="authentication">The authentication.</param>
    /// <returns>List of the data contract.</returns>
    [OperationContract]
    List<ListItem> GetPreScreenPeriodTypesList(Authentication authentication);

    /// <summary>
    /// Pitvis the insert.
    /// </summary>
    /// <param name="PITVIIntake">The pitvi intake.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>Validation Results.</returns>
    [OperationContract]
    WCFValidationResult PITVIInsert(PITVIIntake PITVIIntake, Authentication authentication);

    /// <summary>
    /// Existings the va assessments.
    /// </summary>
    /// <param name="clientID">The client identifier.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>List of the data contract.</returns>
    [OperationContract]
    List<PITVIIntake> ExistingVIAssessments(int clientID, Authentication authentication);

    /// <summary>
    /// Links the existing assessment.
    /// </summary>
    /// <param name="intakeID">The intake identifier.</param>
    /// <param name="surveyID">The survey identifier.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>Validation Results.</returns>
    [OperationContract]
    WCFValidationResult LinkExistingAssessment(int intakeID, int surveyID, Authentication authentication);

    /// <summary>
    /// Scores the RW assessments.
    /// </summary>
    /// <param name="authentication">The authentication.</param>
    /// <returns>Validation Results.</returns>
    [OperationContract]
    WCFValidationResult ScoreRWAssessments(Authentication authentication);
}
