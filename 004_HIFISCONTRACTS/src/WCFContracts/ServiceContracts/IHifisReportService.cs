/*
 * Declares the WCF contract for reports: listing, fetching, downloading, uploading, updating,
 * marking favourites, looking up parameters, building and removing. It also syncs reports from a
 * resource list. Every call takes an Authentication argument.
 */
namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using HIFIS.CONTRACTS.WCFContracts.DataContracts;
    using NHIS.Models;

    #region Service Contracts
    [ServiceContract]
    public interface IHifisReportService
    {
        [OperationContract]
        ReportCollection ReportLists(Authentication authentication);

        /// <summary>
        /// File and Parameters resolve from the imported contract or NHIS.Models namespaces, not
        /// System.IO, which is not imported.
        /// </summary>
        [OperationContract]
        File Download(int reportID, Authentication authentication);

        [OperationContract]
        WCFValidationResult Upload(Report report, Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(Report report, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateFavorite(int reportID, bool value, Authentication authentication);

        [OperationContract]
        Report Get(int reportID, Authentication authentication);

        /// <summary>
        /// Parameters come back wrapped in a WCFValidationResult rather than as a typed object, and
        /// Build takes a filled Parameters model.
        /// </summary>
        [OperationContract]
        WCFValidationResult GetParameters(int reportID, Authentication authentication);

        [OperationContract]
        WCFValidationResult Build(Parameters model, Authentication authentication);

        [OperationContract]
        WCFValidationResult Remove(int reportID, Authentication authentication);

        [OperationContract]
        List<ResourceContract> GetReportsList(Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateFromResources(int reportID, Authentication authentication);

        /// <summary>
        /// Inserts from resources are keyed by Guid, while UpdateFromResources uses the int
        /// reportID of an existing report.
        /// </summary>
        [OperationContract]
        WCFValidationResult InsertFromResources(Guid guid, Authentication authentication);
    }
    #endregion
}
