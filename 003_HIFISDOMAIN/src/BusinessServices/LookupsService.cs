/*
 * Lists the values of a named lookup subset as WCF Lookup objects, and sends inserts, updates and
 * deactivations to LookupTablesBusinessRules. Insert, update and delete first turn the subset name
 * into a table ID with GetLookupTablesID, then pass that ID to the rules. An update writes the
 * values and then the active flag, and it stops after the first step if that step fails.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.DOMAIN.Mappers;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class LookupsService : BaseService, ILookupsService
    {
        /// <summary>
        /// Built in the constructor over this service's UnitOfWork, so the rules and the service
        /// share one unit of work.
        /// </summary>
        private LookupTablesBusinessRules lookupsBR;

        public LookupsService() : base()
        {
            // The base() constructor has already run here, so this.UnitOfWork is set before the
            // rules receive it.
            lookupsBR = new LookupTablesBusinessRules(this.UnitOfWork);
        }

        public List<Lookup> GetList(string subset, Authentication authentication)
        {
            // Passes subset and authentication to each mapping, so Sequence is read for the
            // caller's current organization.
            return lookupsBR.GetLookupTableValues(subset, true).Select(l => LookupMapper.ToWCF(l, subset, authentication)).ToList();
        }

        public Lookup SelectLookup(int LookupID, string subset, Authentication authentication)
        {
            // Loads the whole subset and searches it in memory; returns null when no value has
            // that ID.
            return GetList(subset, authentication).FirstOrDefault(l => l.LookupID == LookupID);
        }

        public WCFValidationResult InsertLookup(Lookup lookup, Authentication authentication)
        {
            // Starts from a new GenericTableLookUp filled by ToGeneric, so only the ID, the names,
            // Stratum and ActiveYN come from the caller.
            return lookupsBR.InsertLookupTableValue(lookupsBR.GetLookupTablesID(lookup.Subset), new GenericTableLookUp().ToGeneric(lookup), true, authentication);
        }

        public WCFValidationResult UpdateLookup(Lookup lookup, Authentication authentication)
        {
            int lookupTablesID = lookupsBR.GetLookupTablesID(lookup.Subset);
            // Loads the stored value first and lays the lookup's fields over it, so any field that
            // ToGeneric does not set keeps its stored value.
            WCFValidationResult result = lookupsBR.UpdateLookupTableValue(lookupTablesID, lookupsBR.GetLookoutValue(lookupTablesID, (short)lookup.LookupID, authentication).ToGeneric(lookup), authentication);
            // The active flag is set in a second call only after the update succeeds; on failure
            // the update's result is returned unchanged.
            return result.Success ? lookupsBR.SetLookupTableValueActive(lookupTablesID, (short)lookup.LookupID, lookup.Active, authentication) : result;
        }

        public WCFValidationResult DeleteLookup(int LookupID, string subset, Authentication authentication)
        {
            // A soft delete: the value is marked inactive and its row is kept.
            return lookupsBR.SetLookupTableValueActive(lookupsBR.GetLookupTablesID(subset), (short)LookupID, false, authentication);
        }
    }
}
