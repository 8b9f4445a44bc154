/*
 * Declares the WCF contract for data export: table-view reads, export status and progress queries,
 * and one-way operations that start export work. Most table-view reads take skip and take counts;
 * GetCustomIndicatorsTableViewData takes only authentication. GetExportHistory and SendAutoExport
 * take an UnAuthenticatedAppToken instead of Authentication.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS.CommonClasses;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IDataExportService
    {
        /*
         * 
         * 
         * Data Table Methods
         * 
         * 
        */

        [OperationContract]
        DataExportTableViewData GetOrganizationsTableViewData(int skip, int take, Authentication authentication);

        /// <summary>
        /// Each paged table-view read returns the same DataExportTableViewData type, whatever the
        /// table.
        /// </summary>
        [OperationContract]
        DataExportTableViewData GetClientsTableViewData(int skip, int take, Authentication authentication);

        [OperationContract]
        DataExportTableViewData GetAdmissionsTableViewData(int skip, int take, Authentication authentication);

        [OperationContract]
        DataExportTableViewData GetTurnawaysTableViewData(int skip, int take, Authentication authentication);

        [OperationContract]
        DataExportTableViewData GetIndicatorsTableViewData(int skip, int take, Authentication authentication);

        [OperationContract]
        DataExportTableViewData GetCustomIndicatorsTableViewData(Authentication authentication);

        [OperationContract]
        DataExportTableViewData GetBedCountHistoryTableViewData(int skip, int take, Authentication authentication);

        /*
        *  
        *  
        *  Automatic and Manual Export Data Methods
        *  
        *  
        */

        [OperationContract]
        List<DataExportInfo> GetExportHistory(UnAuthenticatedAppToken token);

        /// <summary>
        /// These status and progress queries return values, unlike the one-way operations below.
        /// </summary>
        [OperationContract]
        ExportDataStatus IsGeneratedDataValid(Authentication authentication);

        [OperationContract]
        DataExportProgress GetExportProgress(Authentication authentication);

        /// <summary>
        /// IsOneWay makes WCF send no reply, so the call returns once the message is sent and the
        /// caller sees neither the outcome nor any service fault.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void SendExport(string userEmail, Authentication authentication);

        [OperationContract(IsOneWay = true)]
        void SendAutoExport(UnAuthenticatedAppToken key);

        /// <summary>
        /// Also one-way, so generation gives no result to the caller; GetExportProgress and
        /// IsGeneratedDataValid are the queries this contract offers afterwards.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void GenerateExportData(Authentication authentication);

        /// <summary>
        /// Returns only a bool for the caller's admin email check.
        /// </summary>
        [OperationContract]
        bool CheckAdminEmail(Authentication authentication);
    }
}
