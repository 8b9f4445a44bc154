/*
 * WCF contract for managing shared lookup tables and the values in them. Tables are addressed by
 * an int lookupTablesID, and values within a table by a short lookupID. Values can be read, added,
 * edited, reordered, marked placeable, and subscribed to or unsubscribed from. Subscriptions can
 * also be copied from one service provider to another. Every operation takes Authentication.
 */
using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IGenericLookUpTableService
    {
        [OperationContract]
        List<LookupTable> GetLookupTablesList(Authentication authentication);

        [OperationContract]
        LookupTable GetLookupTable(int lookupTablesID, bool excludeInactiveLookups, Authentication authentication);

        /// <summary>
        /// Unlike the other reads, this looks values up by table name rather than by
        /// lookupTablesID.
        /// </summary>
        [OperationContract]
        List<GenericTableLookUp> GetLookupTableValues(string tableName, bool includeInactive, Authentication authentication);

        [OperationContract]
        List<string> GetExludedTables(Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateLookupTableOrder(LookupTable lookupTable, Authentication authentication);

        [OperationContract]
        WCFValidationResult SubscribeToLookup(int lookupTablesID, short lookupID, bool subscribed, Authentication authentication);

        [OperationContract]
        GenericTableLookUp GetLookupValue(int lookupTablesID, short lookupID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertLookupTableValue(int lookupTablesID, GenericTableLookUp lookup, bool subscribe, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateLookupTableValue(int lookupTablesID, GenericTableLookUp lookup, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateSubscriptions(int lookupTablesID, GenericTableLookUp lookup, bool subscribe, Authentication authentication);

        /// <summary>
        /// placeableYN is passed as a string, not a bool.
        /// </summary>
        [OperationContract]
        WCFValidationResult TogglePlaceableFlag(int lookupTablesID, short lookupID, string placeableYN, Authentication authentication);

        /// <summary>
        /// Returns the int IDs of the organizations subscribed to one lookup value.
        /// </summary>
        [OperationContract]
        List<int> GetLookupValueSubscribedOrgs(int lookupTablesID, short lookupID, Authentication authentication);

        [OperationContract]
        WCFValidationResult CopyLookupSubscriptionsFromServiceProvider(int fromServiceProvider, int toServiceProvider, Authentication authentication);
    }
}
