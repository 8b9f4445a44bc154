/*
 * Declares two WCF contracts, housing placement and housing retention. Each has filtered list,
 * notification, single-item, vitals, insert and update operations. Placement adds paging, urgent
 * counts, attempts, a move-in check, securing housing and moving into housing. Every operation
 * takes an Authentication argument, and writes return a WCFValidationResult. Both contracts reuse
 * the names GetList, Get, Insert and Update, which WCF allows because operation names need only be
 * unique within one contract.
 */
namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using HIFIS.CONTRACTS.WCFContracts.DataContracts;

    #region Service Contracts
    [ServiceContract]
    public interface IHousingPlacementService
    {
        #region READ (Housing Placement)
        /// <summary>
        /// OrgFilter defaults to false only for C# callers compiled against this interface. WSDL
        /// carries no default, so generated clients send the value explicitly.
        /// </summary>
        [OperationContract]
        List<HousingPlacement> GetList(Authentication authentication, HousingPlacementFilter filter, bool OrgFilter=false);

        /// <summary>
        /// The paged variant takes a Pagination argument instead of OrgFilter and returns a
        /// PagedList wrapper.
        /// </summary>
        [OperationContract]
        PagedList<HousingPlacement> GetPagedList(Authentication authentication, HousingPlacementFilter filter, Pagination pagination);

        [OperationContract]
        List<HousingPlacementNotification> GetNotificationList(Authentication authentication, HousingPlacementFilter filter, bool OrgFilter=false);

        [OperationContract]
        List<HousingPlacementNotification> GetUrgentPlacementCounts(Authentication authentication);

        [OperationContract]
        HousingPlacement Get(int housingPlacementID, Authentication authentication);

        [OperationContract]
        HousingPlacementVitals GetVitals(int placementID, Authentication authentication);
        #endregion

        #region WRITE (Housing Placement)
        [OperationContract]
        WCFValidationResult Insert(HousingPlacement wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(HousingPlacement wcf, Authentication authentication);
        #endregion

        #region Currently in Retention Movement
        /// <summary>
        /// Returns a HousingPlacement, not a WCFValidationResult, for the given client and
        /// placement pair.
        /// </summary>
        [OperationContract]
        HousingPlacement CheckMoveInValidity(int clientID, int housingPlacementID, Authentication authentication);
        #endregion

        #region Housing Placement Helper Services
        [OperationContract]
        WCFValidationResult InsertAttempt(HousingPlacementAttempt wcf, Authentication authentication);
        [OperationContract]
        List<HousingPlacementAttempt> GetAttempts(int placementID, Authentication authentication);
        [OperationContract]
        List<ListItem> GetHousingTypeList(Authentication authentication);
        [OperationContract]
        List<ListItem> GetClientsInHousingList(int placementID, Authentication authentication);
        [OperationContract]
        WCFValidationResult SecureHousing(HousingPlacement wcf, Authentication authentication);
        /// <summary>
        /// firstFollowUp is nullable, so callers may pass null, and the housing record itself
        /// travels as a ClientHousingHistory.
        /// </summary>
        [OperationContract]
        WCFValidationResult MoveIntoHousing(DateTime? firstFollowUp, ClientHousingHistory wcf, Authentication authentication);
        #endregion
    }
    #endregion

    #region Service Contracts
    [ServiceContract]
    public interface IHousingRetentionService
    {
        #region READ (Housing Retention)
        [OperationContract]
        List<HousingRetention> GetList(Authentication authentication, HousingRetentionFilter filter, bool OrgFilter = false);

        [OperationContract]
        List<ListItem> GetClientsInHousingList(int placementID, Authentication authentication);

        /// <summary>
        /// Unlike GetList above, retention notifications take no OrgFilter flag.
        /// </summary>
        [OperationContract]
        List<HousingRetentionNotification> GetNotificationList(Authentication authentication, HousingRetentionFilter filter);

        [OperationContract]
        HousingRetention Get(int HousingRetentionID, Authentication authentication);
        /// <summary>
        /// GetFull takes the same retention ID as Get but returns the HousingPlacement type.
        /// </summary>
        [OperationContract]
        HousingPlacement GetFull(int HousingRetentionID, Authentication authentication);

        [OperationContract]
        HousingRetentionVitals GetVitals(int placementID, Authentication authentication);
        #endregion

        #region WRITE (Housing Retention)
        [OperationContract]
        WCFValidationResult Insert(HousingRetention wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(HousingRetention wcf, Authentication authentication);
        #endregion
    }
    #endregion
}
