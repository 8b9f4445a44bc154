/*
 * Reads, filters, creates, updates and deletes stored items, each belonging to a parent service
 * record. Reads and updates go through two repositories that share the unit of work passed to the
 * constructor. Deletion instead uses its own entity context and removes dependent rows before the
 * service. Each write method returns a WCFValidationResult whose ObjectID is the ServiceID, not
 * the StoredItemID. Exceptions are caught and written into that result rather than rethrown.
 */
namespace HIFIS.DOMAIN.BusinessRules
{
    #region Using
    using HIFIS.CONTRACTS.WCFContracts.DataContracts;
    using HIFIS.DATA.EntityDataModel;
    using HIFIS.ENUMS.CommonClasses;
    using HIFIS.DATA.Repositories;
    using HIFIS.DOMAIN.Mappers;
    using HIFIS.DOMAIN.Classes;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    #endregion Using

    /// <summary>
    /// Storage Business rules
    /// </summary>
    /// <seealso cref="HIFIS.DOMAIN.BusinessRules.BaseBusinessRules" />
    internal class StorageBusinessRules
        : BaseBusinessRules
    {
        #region Private Member Variables
        /// <summary>
        /// The dr storage
        /// </summary>
        private DataRepository<HIFIS_StoredItems> drStorage;
        #endregion Private Member Variables

        #region Protected Member Variables
        /// <summary>
        /// The services
        /// </summary>
        protected DataRepository<HIFIS_Services> drServices;
        #endregion Protected Member Variables

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StorageBusinessRules" /> class.
        /// </summary>
        /// <param name="UnitOfWork">The unit of work.</param>
        public StorageBusinessRules(HIFIS.DATA.UnitsOfWork.UnitOfWork UnitOfWork)
            : base(UnitOfWork)
        {
            // Both repositories use the same unit of work, so one SaveChanges commits changes made
            // through either.
            drStorage = new DataRepository<HIFIS_StoredItems>(UnitOfWork);
            // Used for the parent service rows that writes add or update.
            drServices = new DataRepository<HIFIS_Services>(UnitOfWork);
        }
        #endregion Constructors

        #region Internal Methods
        /// <summary>
        /// Gets the specified stored item identifier.
        /// </summary>
        /// <param name="storedItemID">The stored item identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        internal StorageItem Get(int storedItemID, Authentication authentication)
        {
            HIFIS_StoredItems ef = drStorage.GetByID(storedItemID);
            // The stored item is handed to the mapper as loaded, with no existence check here.
            return StorageMapper.ToWCF(ef, authentication);
        }

        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="authentication">The authentication.</param>
        /// <param name="filters">The filters.</param>
        /// <returns></returns>
        internal List<StorageItem> GetList(Authentication authentication, StorageFilter filters, bool OrgFilter = false)
        {
            // With OrgFilter set, the caller's OrganizationID is cleared on the passed filter
            // object itself. Results are restricted to the current organization instead of the
            // privacy-aware organization rule in applyFilters.
            if (OrgFilter)
            {
                filters.OrganizationID = null;
                // The first ToList runs the query in the database; mapping then runs in memory on
                // the loaded entities.
                return applyFilters(drStorage.Get().Where(s => s.HIFIS_Services.OrganizationID == authentication.CurrentOrgID), filters).ToList().Select(r => StorageMapper.ToWCF(r, authentication)).ToList();
            }
            else
            {
                return applyFilters(drStorage.Get(), filters).ToList().Select(r => StorageMapper.ToWCF(r, authentication)).ToList();
            }
        }

        /// <summary>
        /// Inserts the specified client identifier.
        /// </summary>
        /// <param name="clientID">The client identifier.</param>
        /// <param name="storage">The storage.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        internal WCFValidationResult Insert(Int32 clientID, StorageItem storage, Authentication authentication)
        {

            WCFValidationResult vr = new WCFValidationResult(false);
            StorageBusinessRules businessRules = new StorageBusinessRules(this.UnitOfWork);
            // Saving is attempted only if validation succeeds; otherwise vr is returned as
            // TryValidate left it.
            if (DataObjectValidator.TryValidate(storage, ref vr))
            {
                try
                {
                    HIFIS_Services ef;
                    // The mapper produces a new service entity from the stored item and client ID;
                    // the service is what gets added.
                    StorageMapper.ToEF(out ef, storage, clientID, authentication);

                    drServices.Add(ef);
                    // Saved before the client-state update and before reading ServiceID, so both
                    // see the committed row and its key.
                    UnitOfWork.SaveChanges();
                    Helper.UpdateClientState(clientID, UnitOfWork) ;
                    // ObjectID reports the new service's ID.
                    vr.ObjectID = ef.ServiceID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref vr, ex);
                }
            }

            return vr;
        }

        /// <summary>
        /// Updates the specified wcf.
        /// </summary>
        /// <param name="wcf">The WCF.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        internal WCFValidationResult Update(StorageItem wcf, Authentication authentication)
        {

            WCFValidationResult vr = new WCFValidationResult(false);
            StorageBusinessRules businessRules = new StorageBusinessRules(this.UnitOfWork);
            if (DataObjectValidator.TryValidate(wcf, ref vr))
            {
                try
                {
                    HIFIS_StoredItems ef = drStorage.GetByID(wcf.StoredItemID);
                    // The mapper's return value replaces ef, so updates continue on whatever
                    // entity it returns.
                    ef = StorageMapper.ToEF(ef, wcf, authentication);

                    drStorage.Update(ef);
                    // The parent service is marked as updated as well, so mapped changes to it are
                    // saved in the same SaveChanges.
                    drServices.Update(ef.HIFIS_Services);
                    UnitOfWork.SaveChanges();
                    vr.ObjectID = ef.ServiceID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref vr, ex);
                }
            }

            return vr;
        }

        /// <summary>
        /// Removes the specified stored item identifier.
        /// </summary>
        /// <param name="storedItemID">The stored item identifier.</param>
        /// <param name="authentication">The authentication.</param>
        /// <returns></returns>
        internal WCFValidationResult Remove(int storedItemID, Authentication authentication)
        {
            var vr = new WCFValidationResult(false);
            try
            {
                HIFIS_StoredItems thisStorageService = drStorage.GetByID(storedItemID);
                StorageBusinessRules businessRules = new StorageBusinessRules(this.UnitOfWork);

                // Removal is delegated by ServiceID, which deletes the whole service and not only
                // this stored item. A missing stored item throws here and is reported through vr.
                vr = businessRules.DeleteStorageService((int)thisStorageService.ServiceID, authentication);
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref vr, ex);
            }
            return vr;
        }

        /// <summary>
        /// Deletes a storage service with its dependents in a separate context and marks the result
        /// Success only after SaveChanges succeeds.
        /// </summary>
        internal WCFValidationResult DeleteStorageService(int serviceID, Authentication authentication)
        {
            var vr = new WCFValidationResult(false);

            try
            {
                HIFISEntities entities = new HIFISEntities(); // Special context needed due to Cascading deletes
                HIFIS_Services thisStorageService = entities.HIFIS_Services.FirstOrDefault(s => s.ServiceID == serviceID);
                // Only the first stored item's ID is used. A missing service or a service with no
                // stored items throws and is reported as an error.
                var storageID = thisStorageService.HIFIS_StoredItems.FirstOrDefault().StoredItemID;
                // Dependents are removed before the service row, and all removals commit together
                // in the single SaveChanges below.
                entities.HIFIS_StoredItems.RemoveRange(entities.HIFIS_StoredItems.Where(s => s.StoredItemID == storageID));
                entities.HIFIS_Client_Services.RemoveRange(entities.HIFIS_Client_Services.Where(c => c.ServiceID == serviceID));
                entities.HIFIS_Services_SP_Programs.RemoveRange(entities.HIFIS_Services_SP_Programs.Where(s => s.ServiceID == serviceID));
                entities.HIFIS_Services.Remove(thisStorageService);
                entities.SaveChanges();

                vr.ObjectID = serviceID;
                vr.ValidationResultCode = ValidationResultCode.Success;
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref vr, ex);
            }

            return vr;
        }
        #endregion Internal Methods

        #region Private Methods
        #region apply Filters

        /// <summary>
        /// Applies the filters.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="filters">The filters.</param>
        /// <returns></returns>
        private IQueryable<HIFIS_StoredItems> applyFilters(
            IQueryable<HIFIS_StoredItems> query, StorageFilter filters)
        {

            // A null filter means no narrowing at all.
            if (filters == null)
                return query;

            if (filters.ClientID.HasValue)
            {
                // Requires a client link for the client and a service type of 32.
                query = query.Where(si => si.HIFIS_Services.HIFIS_Client_Services.Any(cs => cs.ClientID == filters.ClientID && si.HIFIS_Services.ServiceTypeID == 32));
            }

            if (filters.OrganizationID.HasValue)
            {
                // && binds tighter than ||, so an item from an organization with PrivacyYN "N"
                // passes regardless of organization or type. Any other item needs both the
                // matching OrganizationID and type 32.
                query = query.Where(si => si.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || si.HIFIS_Services.HIFIS_Organizations.OrganizationID == filters.OrganizationID && si.HIFIS_Services.ServiceTypeID == 32);
            }

            if (filters.ShowAll == false)
            {
                // Only items without an end date are kept.
                query = query.Where(si => si.DateEnd == null);
            }
            if (filters.DaysPast != null)
            {
                // DaysPast 0 removes the date bound entirely. For DaysPast 7, oldest is now minus
                // seven days, keeping the current time of day.
                DateTime oldestDate = filters.DaysPast == 0 ? DateTime.MinValue : DateTime.Now.Subtract(TimeSpan.FromDays((double)filters.DaysPast));
                // Newest is the last second of today, so items starting later today still match.
                DateTime newestDate = filters.DaysPast == 0 ? DateTime.MaxValue : DateTime.Today + new TimeSpan(23, 59, 59);

                query = query.Where(d => d.DateStart <= newestDate && d.DateStart >= oldestDate);
            }

            return query;
        }
        #endregion apply Filters
        #endregion Private Methods
    }
}
