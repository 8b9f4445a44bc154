using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts;

/// <summary>
/// Every operation takes the caller's Authentication except UpdateAgeValues, which takes an
/// UnAuthenticatedAppToken instead.
/// </summary>
[ServiceContract]
public interface ISupportService
{
    [OperationContract]
    SideMenuListContract GetSideMenu(List<SideMenuParameter> pParameters, string RouteUri, Authentication authentication);


    /// <summary>
    /// Gets the readonly vitals.
    /// </summary>
    /// <param name="pClientID">The client identifier.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>The read-only vitals of the client.</returns>
    [OperationContract]
    ClientReadOnlyVitals GetReadOnlyVitals(int pClientID, Authentication authentication);

    /// <summary>
    /// Lookups by name, identifier and email each need their own operation name, because WCF
    /// requires every operation in a contract to have a unique name. Renaming one changes the
    /// action that existing clients bind to.
    /// </summary>
    [OperationContract]
    UserProfile GetUserProfileByUserName(string pUserName, Authentication authentication);

    /// <summary>
    /// The identifier is typed object, so the data contract serializer must recognise its runtime
    /// type. Primitives such as int, string or Guid go through as they are; any other type must be
    /// registered as a known type, or the call fails to serialize.
    /// </summary>
    [OperationContract]
    UserProfile GetUserProfileBy(object pUserID, Authentication authentication);

    [OperationContract]
    UserProfile GetUserProfileByEmail(string pEmail, Authentication authentication);

    /// <summary>
    /// This delete and the user-name variant below are separate operations, not overloads, because
    /// WCF does not allow two operations with the same name in one contract.
    /// </summary>
    [OperationContract]
    WCFValidationResult DeleteUserProfileByGuid(System.Guid pUserID, Authentication authentication);

    [OperationContract]
    WCFValidationResult DeleteUserProfileByUserName(string pUserName, Authentication authentication);

    /// <summary>
    /// The person ID comes back as a plain int, so this result cannot use null to report a missing
    /// client.
    /// </summary>
    [OperationContract]
    int GetPersonIDByClientID(int clientId, Authentication authentication);

    [OperationContract]
    List<ListItem> GetUserList(Authentication authentication);

    /// <summary>
    /// Gets List of Active Users and Active Inactive Users for all the organizations by Cluster
    /// </summary>
    /// <param name="authentication"></param>
    /// <returns>list of status flagged user profiles</returns>
    [OperationContract]
    List<ListItem> GetActiveUsersByCluster(Authentication authentication);

    /// <summary>
    /// Gets List of Active Users and Active Inactive Users for the organization
    /// </summary>
    /// <param name="authentication"></param>
    /// <returns>list of status flagged user profiles</returns>
    [OperationContract]
    List<ListItem> GetActiveUsersByOrganization(Authentication authentication);

    [OperationContract]
    List<ListItem> GetMessageRecipients(int messageID, Authentication authentication);

    [OperationContract]
    List<ListItem> GetMailingListMembers(int mailListID, Authentication authentication);

    /// <summary>
    /// Gets list of all active mailing lists for a user's current organization
    /// </summary>
    /// <param name="userID">The user identifier.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>list of mailing lists</returns>
    [OperationContract]
    List<ListItem> GetActiveMailingListsByUser(int userID, Authentication authentication);

    /// <summary>
    /// Province, country and geo identifiers are all passed as short values across these list
    /// lookups.
    /// </summary>
    [OperationContract]
    List<ListItem> GetCityList(short ProvinceID, Authentication authentication);

    [OperationContract]
    List<ListItem> GetAvailableGeoCityList(short ProvinceID, short GeoID, Authentication authentication);

    [OperationContract]
    List<ListItem> GetGeoCityList(short GeoID, Authentication authentication);

    #region Provinces

    [OperationContract]
    List<ListItem> GetProvinceList(short CountryID, Authentication authentication);
    #endregion

    /// <summary>
    /// Updates the age values.
    /// </summary>
    /// <param name="token">The token.</param>
    /// <returns><c>true</c> if the ages were updated.</returns>
    [OperationContract]
    bool UpdateAgeValues(UnAuthenticatedAppToken token);

    /// <summary>
    /// Merges the two clients, checks if client have more than one id out of range, fixes and merges the client
    /// Bookings, Bed Nites, Turnaways, Cases, Bans, Referrals, Services, Surveys, StorageItems,
    /// and Alerts moved from the two people to the "from" client.
    /// </summary>
    /// <param name="clients">The clients.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>validation results</returns>
    [OperationContract]
    WCFValidationResult MergeDuplicateClients(MergeClients clients, Authentication authentication);

    /// <summary>
    /// Gets the booking conflicts within the onque range of two dates.
    /// </summary>
    /// <param name="toClientID">To client unique identifier.</param>
    /// <param name="fromClientID">From client unique identifier.</param>
    /// <param name="authentication">The authentication object.</param>
    [OperationContract]
    bool GetBookinConflicts(int toClientID, int fromClientID, Authentication authentication);

    /// <summary>
    /// Gets the family conflicts.
    /// </summary>
    /// <param name="toClientID">To client unique identifier.</param>
    /// <param name="fromClientID">From client unique identifier.</param>
    [OperationContract]
    bool GetFamilyConflicts(int toClientID, int fromClientID, Authentication authentication);

    /// <summary>
    /// Unlike the booking and family checks, which return only a bool, this check returns a
    /// MergeConflicts object.
    /// </summary>
    [OperationContract]
    MergeConflicts GetStayHistoryConflicts(int toClientID, int fromClientID, Authentication authentication);

    /// <summary>
    /// Gets List of Services for a client
    /// </summary>
    /// <param name="clientID">clientID</param>
    /// <param name="serviceTypeIDs">The service type identifiers.</param>
    /// <param name="authentication"></param>
    /// <returns>list of services of the client</returns>
    [OperationContract]
    List<Services> GetClientServicesList(int clientID, List<short> serviceTypeIDs, Authentication authentication);

    /// <summary>
    /// Gets List of Service Category Types for a client
    /// </summary>
    /// <param name="clientID">clientID</param>
    /// <param name="authentication"></param>
    /// <returns>list of service type identifiers used by the client</returns>
    [OperationContract]
    List<int> GetUsedServiceTypes(int clientID, Authentication authentication);

    /// <summary>
    /// Method to remove a service WCF call
    /// </summary>
    /// <param name="serviceType"></param>
    /// <param name="serviceID"></param>
    /// <param name="authentication"></param>
    /// <returns></returns>
    [OperationContract]
    WCFValidationResult DeleteService(short serviceType, int serviceID, Authentication authentication);

    /// <summary>
    /// Merges the clusters - applicable for the admin users only.
    /// </summary>
    /// <param name="FromClusterID">From cluster.</param>
    /// <param name="ToClusterID">To cluster.</param>
    /// <param name="MaintainClusterYN">The maintain cluster yn.</param>
    /// <param name="authentication">The authentication.</param>
    /// <returns>validation results</returns>
    [OperationContract]
    WCFValidationResult MergeClusters(int FromClusterID, int ToClusterID, bool MaintainClusterYN, Authentication authentication);

    /// <summary>
    /// Takes no target parameters; the caller's Authentication is the only input.
    /// </summary>
    [OperationContract]
    WCFValidationResult RebuildIndex(Authentication authentication);
}
