using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts;

/// <summary>
/// The service provides all methods needed to work with turnaways
/// </summary>
/// <remarks>
/// TURNAWAYS - SERVICE
/// </remarks>
[ServiceContract]
public interface ITurnawaysService
{
    /// <summary>
    /// Gets turnaway by its unique idenitifier
    /// </summary>
    /// <param name="turnawayID">ID of turnaway to get</param>
    /// <param name="authentication">Authentication object</param>
    /// <returns>Requested turnaway object or null if turnaway with given ID does not exist</returns>
    [OperationContract]
    Turnaway Get(int turnawayID, Authentication authentication);

    /// <summary>
    /// Gets list of all turnaways for specified filters.
    /// </summary>
    /// <param name="authentication">Authentication object</param>
    /// <param name="filters">Filterss to apply</param>
    /// <param name="OrgFilter">If true, the filter should be applied against the current
    /// org only; otherwise all orgs are used</param>
    /// <returns></returns>
    [OperationContract]
    List<Turnaway> GetList(Authentication authentication, TurnawayFilters filters = null, bool OrgFilter = false);

    /// <summary>
    /// Add new turnaway
    /// </summary>
    /// <param name="turnaway">Turnaway object to add</param>
    /// <param name="authentication">Authentication object</param>
    /// <returns></returns>
    [OperationContract]
    WCFValidationResult Insert(Turnaway turnaway, Authentication authentication);

    /// <summary>
    /// Update turnaways
    /// </summary>
    /// <param name="turnaway">Updated turnaway object</param>
    /// <param name="authentication">Authentication object</param>
    /// <returns></returns>
    [OperationContract]
    WCFValidationResult Update(Turnaway turnaway, Authentication authentication);

    /// <summary>
    /// Removes a turnaway.
    /// </summary>
    /// <param name="turnawayID">ID of turnaway to remove</param>
    /// <param name="authentication">Authentication object</param>
    /// <returns></returns>
    [OperationContract]
    WCFValidationResult Remove(int turnawayID, Authentication authentication);
}
