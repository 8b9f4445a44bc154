using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// This contract for providing service for managing Outreach.
    /// </summary>
    [ServiceContract]
    public interface IOutreachService
    {
        #region Outreach
        #region Encampment

        /// <summary>
        /// Inserts the new encampment
        /// </summary>
        /// <param name="wcf"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult CreateEncampment(Encampment wcf, Authentication authentication);

        /// <summary>
        /// Gets the encampment.
        /// </summary>
        /// <param name="encampmentID">The Encampment ID.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        Encampment GetEncampment(int encampmentID, Authentication authentication);

        /// <summary>
        /// Gets the encampment list.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="pagination">The pagination.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        PagedList<Encampment> GetEncampmentList(EncampmentFilter filter, Pagination pagination, Authentication authentication);


        /// <summary>
        /// Gets the encampment info to populate the map pins
        /// </summary>
        /// <param name="filters">The filters.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        List<EncampmentsMapInfo> GetMapInfoList(EncampmentFilter filters, Authentication authentication);

        /// <summary>
        /// Gets the encampment pin information.
        /// </summary>
        /// <param name="encampmentID">The encampment identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        Encampment GetPinInfo(int encampmentID, Authentication authentication);

        /// <summary>
        /// Updates the encampment.
        /// </summary>
        /// <param name="wcf">The encampment.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult UpdateEncampment(Encampment wcf, Authentication authentication);

        #region EncampmentClients

        /// <summary>
        /// Gets the list of encampment clients.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="pagination">The pagination.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        PagedList<EncampmentClient> GetEncampmentClients(EncampmentFilter filter, Pagination pagination, Authentication authentication);

        /// <summary>
        /// Updates the anon count and date
        /// </summary>
        /// <param name="wcf">The WCF.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult UpdateEncAnonCount(Encampment wcf, Authentication authentication);

        /// <summary>
        /// Adds the encampment clients to the encampment
        /// </summary>
        /// <param name="clientIDs"></param>
        /// <param name="encampmentID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult InsertEncClients(List<int> clientIDs, int encampmentID, Authentication authentication);

        /// <summary>
        /// Removes an encampment clients to the encampment
        /// </summary>
        /// <param name="encampmentID"></param>
        /// <param name="clientID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult RemoveEncClient(int encampmentID, int clientID, Authentication authentication);

        /// <summary>
        /// Updates Encampment demographics
        /// </summary>
        /// <param name="wcf"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult UpdateEncDemos(Encampment wcf, Authentication authentication);

        /// <summary>
        /// Gets clients demographic info for a specific encampment
        /// </summary>
        /// <param name="encampmentID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        EncampmentClientDemographics GetClientEncDemos(int encampmentID, Authentication authentication);

        /// <summary>
        /// Gets anon demographic info for a specific encampment
        /// </summary>
        /// <param name="encampmentID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        EncampmentAnonDemographics GetAnonEncDemos(int encampmentID, Authentication authentication);

        /// <summary>
        /// check if client is in encampment.
        /// </summary>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        [OperationContract]
        bool IsClientInEnc(int clientID, int encampmentID, Authentication authentication);

        /// <summary>
        /// Toggles whether or not the client is still present in the encampment and updates the DateModified/LastModifiedBy
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="encampmentID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        WCFValidationResult ToggleIsClientStillPresent(int clientID, int encampmentID, Authentication authentication);
        #endregion


        #region OutreachService
        /// <summary>
        /// Use to get service info to render map pins
        /// Client filters: returns true or false if clients present
        /// client demographic: returns only services with clients that match client demo in encampment client demographic in the encampment
        /// 
        /// </summary>
        /// <param name="filters"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        [OperationContract]
        List<OutreachServiceMapInfo> GetSvcMapInfoList(OutreachServiceFilter filters, Authentication authentication);

        /// <summary>
        /// Returns the details for one outreach service, keyed by service identifier. It mirrors
        /// GetPinInfo for encampments: GetSvcMapInfoList supplies the list of service pins, and
        /// this call fetches one of them.
        /// </summary>
        [OperationContract]
        OutreachServices GetSvcPinInfo(int serviceID, Authentication authentication);

        /// <summary>
        /// Paged listing of outreach services. It takes the same OutreachServiceFilter as
        /// GetSvcMapInfoList, so a change to that filter contract affects both operations. The
        /// Pagination argument and PagedList result follow the same shape as GetEncampmentList.
        /// </summary>
        [OperationContract]
        PagedList<OutreachServices> GetOutreachServicesList(OutreachServiceFilter filter, Pagination pagination, Authentication authentication);


        #endregion

        #endregion Encampment
        #endregion Outreach
    }
}
