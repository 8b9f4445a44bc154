/*
 * Exposes get, list, insert, update and remove for stored client items as IStorageService,
 * forwarding each call to a StorageBusinessRules object. The br property builds a new rules object
 * from the current UnitOfWork on every access. No rules-object state carries over between calls.
 */
using System.Collections.Generic;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessServices
{
    class StorageService : BaseService, IStorageService
    {
        /// <summary>
        /// Each read creates a fresh instance. Caching it in a field would tie all calls on this
        /// service to one rules object.
        /// </summary>
        private StorageBusinessRules br
        {
            get
            {
                return new StorageBusinessRules(this.UnitOfWork);
            }            
        }
        public StorageItem Get(int storedItemID, Authentication authentication)
        {
            return br.Get(storedItemID, authentication);
        }
        public List<StorageItem> GetList(Authentication authentication, StorageFilter filters, bool OrgFilter = false)
        {
            return br.GetList(authentication, filters, OrgFilter);
            
        }
        public WCFValidationResult Insert(int clientID, StorageItem storage, Authentication authentication)
        {
            return br.Insert(clientID, storage, authentication);
        }
        public WCFValidationResult Update(StorageItem storage, Authentication authentication)
        {
            return br.Update(storage, authentication);
        }
        public WCFValidationResult Remove(int storedItemID, Authentication authentication)
        {
            return br.Remove(storedItemID, authentication);
        }

    }
}
