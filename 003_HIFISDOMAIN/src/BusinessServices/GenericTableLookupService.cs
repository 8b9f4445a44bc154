/*
 * Exposes the generic lookup-table operations of the service contract by handing each request
 * straight to LookupTablesBusinessRules. Every method creates its own rules object over the
 * UnitOfWork inherited from BaseService and returns that object's result unchanged, with no checks
 * or reshaping in between. Reads return lookup values, table lists and subscribed organization
 * IDs, while writes return the WCFValidationResult the rules produce. Two of the writes take the
 * organization from the caller's authentication rather than from a parameter.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    /// <summary>
    /// No rules object is kept in a field. Each call builds a fresh LookupTablesBusinessRules over
    /// the inherited UnitOfWork, so nothing carries over between calls on this service object.
    /// </summary>
    public class GenericTableLookupService : BaseService, IGenericLookUpTableService
    {

        /// <summary>
        /// includeInactive is forwarded as given. Whether inactive values appear in the list is
        /// decided by the rules for the named table.
        /// </summary>
        public List<GenericTableLookUp> GetLookupTableValues(string tableName, bool includeInactive, Authentication authentication)
        {
            return new LookupTablesBusinessRules(UnitOfWork).GetLookupTableValues(tableName, includeInactive);
        }         

        public List<string> GetExludedTables(Authentication authentication)
        {
            return  new LookupTablesBusinessRules(UnitOfWork).GetExludedTables();
        }
        


        public List<LookupTable> GetLookupTablesList(Authentication authentication)
        {
            return new LookupTablesBusinessRules(UnitOfWork).GetLookupTablesList();
        }
        public LookupTable GetLookupTable(int lookupTablesID, bool excludeInactiveLookups, Authentication authentication)
        {
            return new LookupTablesBusinessRules(UnitOfWork).GetLookupTable(lookupTablesID, excludeInactiveLookups, authentication);
        }

        /// <summary>
        /// The organization comes from authentication.CurrentOrgID, so authentication must not be
        /// null here. The same object is then passed on whole as the last argument.
        /// </summary>
        public WCFValidationResult UpdateLookupTableOrder(LookupTable lookupTable, Authentication authentication)
        {
            return new LookupTablesBusinessRules(UnitOfWork).UpdateLookupTableOrder(lookupTable, authentication.CurrentOrgID, authentication);
        }



        /// <summary>
        /// As with UpdateLookupTableOrder, CurrentOrgID is read from authentication before the
        /// rules run. The subscribed flag and both IDs pass through unchanged.
        /// </summary>
        public WCFValidationResult SubscribeToLookup(int lookupTablesID, short lookupID, bool subscribed, Authentication authentication)
        {
            return new LookupTablesBusinessRules(UnitOfWork).SubscribeToLookup(lookupTablesID, lookupID, subscribed, authentication.CurrentOrgID, authentication);
        }

        public GenericTableLookUp GetLookupValue(int lookupTablesID, short lookupID, Authentication authentication)
        {
            return new LookupTablesBusinessRules(UnitOfWork).GetLookoutValue(lookupTablesID, lookupID, authentication);
        }

        /// <summary>
        /// The subscribe flag travels with the new value, so inserting and subscribing are both
        /// requested in this one call to the rules.
        /// </summary>
        public WCFValidationResult InsertLookupTableValue(int lookupTablesID, GenericTableLookUp lookup, bool subscribe, Authentication authentication)
        {
            return new LookupTablesBusinessRules(UnitOfWork).InsertLookupTableValue(lookupTablesID, lookup, subscribe, authentication);
        }

        public WCFValidationResult UpdateLookupTableValue(int lookupTablesID, GenericTableLookUp lookup, Authentication authentication)
        {
            return new LookupTablesBusinessRules(UnitOfWork).UpdateLookupTableValue(lookupTablesID, lookup, authentication);
        }

        public WCFValidationResult UpdateSubscriptions(int lookupTablesID, GenericTableLookUp lookup, bool subscribe, Authentication authentication)
        {
            return new LookupTablesBusinessRules(UnitOfWork).UpdateSubscriptions(lookupTablesID, lookup, subscribe, authentication);
        }

        public WCFValidationResult TogglePlaceableFlag(int lookupTablesID, short lookupID, string placeableYN, Authentication authentication)
        {
            return new LookupTablesBusinessRules(UnitOfWork).TogglePlaceableFlag(lookupTablesID, lookupID, placeableYN, authentication);
            
        }

        /// <summary>
        /// Returns the IDs of the organizations subscribed to one value, as the rules compute them
        /// for the given table and lookup ID.
        /// </summary>
        public List<int> GetLookupValueSubscribedOrgs(int lookupTablesID, short lookupID, Authentication authentication)
        {
            return new LookupTablesBusinessRules(UnitOfWork).GetLookupValueSubscribedOrgIDs(lookupTablesID, lookupID, authentication);
        }

        /// <summary>
        /// The two provider IDs keep the from-then-to order of the rules' signature. This method
        /// adds nothing beyond forwarding them.
        /// </summary>
        public WCFValidationResult CopyLookupSubscriptionsFromServiceProvider(int fromServiceProvider, int toServiceProvider, Authentication authentication)
        {
            return new LookupTablesBusinessRules(UnitOfWork).CopyLookupSubscriptionsFromServiceProvider(fromServiceProvider, toServiceProvider, authentication);
        }
    }
}
