/*
 * Declares the WCF contract for stored items: fetch one by ID or a filtered list, insert, update
 * and remove, each taking the caller's Authentication.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts;

[ServiceContract]
public interface IStorageService
{
    #region Storage

    [OperationContract]
    StorageItem Get(int storedItemID, Authentication authentication);

    [OperationContract]
    List<StorageItem> GetList(Authentication authentication, StorageFilter filters, bool OrgFilter = false);

    /// <summary>
    /// Insert takes the owning client ID separately from the item, while Update and Remove work
    /// from the item or its ID alone.
    /// </summary>
    [OperationContract]
    WCFValidationResult Insert(int clientID, StorageItem storage, Authentication authentication);

    [OperationContract]
    WCFValidationResult Update(StorageItem storage, Authentication authentication);

    [OperationContract]
    WCFValidationResult Remove(int storedItemID, Authentication authentication);
    #endregion
}
