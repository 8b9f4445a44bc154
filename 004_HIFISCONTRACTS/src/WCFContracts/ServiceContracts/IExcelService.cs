/*
 * WCF contract that returns rows for spreadsheet export: housing history, stays, stay statistics,
 * reservations, call and visit logs, case-management cases, clients by name, conflicts, food bank
 * transactions and questionnaire history. Each operation takes a filter plus Authentication and
 * returns a list. The questionnaire operation uses QuestionnaireFilter rather than ExcelFilter.
 */
using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IExcelService
    {
        [OperationContract]
        List<ClientHousingHistoryAndStays> GetHousingHistoryData(ExcelFilter filter, bool hideStays, Authentication authentication);

        [OperationContract]
        List<Stay> GetStayData(ExcelFilter filter, Authentication authentication);

        [OperationContract]
        List<AdmissionsStatistics> GetStayStatisticalData(ExcelFilter filter, Authentication authentication);

        /// <summary>
        /// Reservations come back as the same Stay type that GetStayData returns.
        /// </summary>
        [OperationContract]
        List<Stay> GetReservationData(ExcelFilter filter, Authentication authentication);

        [OperationContract]
        List<CallsVisitsLog> GetCallsVisitsLogs(ExcelFilter filter, Authentication authentication);

        [OperationContract]
        List<Case> GetCaseManagementCases(ExcelFilter filter, Authentication authentication);

        /// <summary>
        /// hideName defaults to false for callers that omit it.
        /// </summary>
        [OperationContract]
        List<ClientListByNameInfo> GetClientListByName(ExcelFilter filter, Authentication authentication, bool hideName = false);

        [OperationContract]
        List<Conflict> GetConflicts(ExcelFilter filter, Authentication authentication);

        [OperationContract]
        List<HIFISService> GetFoodBankTransactions(ExcelFilter filter, Authentication authentication);

        [OperationContract]
        List<ClientQuestionnaire> GetQuestionnaireHistory(QuestionnaireFilter filter, Authentication authentication);


    }
}
