/*
 * Manages food bank transactions, which are service records of type 36 linked to clients, along
 * with the item lines recorded on each transaction and the catalog those lines draw from. Reads go
 * through repositories that share one unit of work, and mapper extension methods turn the entity
 * rows into WCF data objects. Writes first validate the incoming object with DataObjectValidator,
 * then map it to an entity and save. Each write reports its outcome in a WCFValidationResult, and
 * exceptions are folded into its messages instead of being thrown. Repeating a previous visit
 * copies the service first and then its item lines, and the list methods narrow their results
 * through applyFilters.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;


namespace HIFIS.DOMAIN.BusinessRules
{
    class FoodBanksBusinessRules : BaseBusinessRules
    {
        #region Properties

        /// <summary>
        /// Item lines attached to a transaction (HIFIS_FoodBank rows, keyed to a service by
        /// ServiceID).
        /// </summary>
        private DataRepository<HIFIS_FoodBank> drFoodBanks;
        /// <summary>
        /// Catalog of items (HIFIS_FoodBankItems) with product code, unit cost and coverage; item
        /// lines are looked up against it by product code.
        /// </summary>
        private DataRepository<HIFIS_FoodBankItems> drFoodBankItem;
        protected DataRepository<HIFIS_Services> drServices;
        protected DataRepository<HIFIS_Client_Services> drClientServices;

        #endregion Properties

        #region Constructors

        /// <summary>
        /// All four repositories are built on the same unit of work, so a single SaveChanges call
        /// writes whatever any of them has pending.
        /// </summary>
        public FoodBanksBusinessRules(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
            drFoodBanks = new DataRepository<HIFIS_FoodBank>(this.UnitOfWork);
            drFoodBankItem = new DataRepository<HIFIS_FoodBankItems>(this.UnitOfWork);
            drServices = new DataRepository<HIFIS_Services>(this.UnitOfWork);
            drClientServices = new DataRepository<HIFIS_Client_Services>(this.UnitOfWork);
        }

        #endregion Constructors

        #region HIFIS_Service & FoodBank

        /// <summary>
        /// Returns the client's type-36 services, reached through their client-service link rows,
        /// with the caller's filters applied and each row converted to the mini form.
        /// </summary>
        internal List<HIFISServiceMini> GetListTransactionsForClient(int clientID, FoodBankFilter filters,
            Authentication authentication)
        {
            // ToList runs the database query first, so the filters in applyFilters run in memory
            // over rows that are already loaded.
            return (applyFilters(
                drServices.Get(filter: si => si.HIFIS_Client_Services.Any(c_s => c_s.ClientID == clientID)
                && si.ServiceTypeID == 36).ToList(), filters)).Select(ef => ef.ToWCFMini(authentication)).ToList();
        }

        /// <summary>
        /// Unlike the mini variant below, this method applies no organization restriction before
        /// filtering, so every organization's type-36 services are candidates.
        /// </summary>
        internal List<HIFISService> GetListTransactions(Authentication authentication, FoodBankFilter filters)
        {

            return (applyFilters(
                drServices.Get(filter: si => si.ServiceTypeID == 36).ToList(), filters))
            .Select(ef => ef.ToWCF(authentication)).ToList();
        }
        /// <summary>
        /// Restricts to the caller's current organization before the filters run; that Where clause
        /// also runs after the repository query.
        /// </summary>
        internal List<HIFISServiceMini> GetListTransactionsMini(Authentication authentication, FoodBankFilter filters)
        {
            return (applyFilters(
                drServices.Get(filter: si => si.ServiceTypeID == 36).Where(p => p.OrganizationID == authentication.CurrentOrgID).ToList(), filters))
                    .Select(s => s.ToWCFMini(authentication)).ToList();

        }
        /// <summary>
        /// Runs any caller-supplied predicate against services and converts each match to the full
        /// WCF form, with no service-type restriction.
        /// </summary>
        private List<HIFISService> GetList(System.Linq.Expressions.Expression<Func<HIFIS_Services, bool>> query,
            Authentication authentication)
        {
            return (drServices.Get(query).ToList()).Select(ef => ef.ToWCF(authentication)).ToList();
        }
        /// <summary>
        /// Treats the highest ServiceID as the latest transaction, among the client's type-36
        /// services in the current organization; returns null when the client has none there.
        /// </summary>
        public HIFISService GetLatestFoodBanksTransactionForClient(int ClientID, Authentication authentication)
        {

            HIFIS_Services transaction = new HIFIS_Services();

            transaction = drServices.Get(s => s.HIFIS_Client_Services.Any(cs => cs.ClientID == ClientID && s.ServiceID == cs.ServiceID && s.ServiceTypeID == 36) && s.OrganizationID == authentication.CurrentOrgID)
                .OrderByDescending(s => s.ServiceID)
                .FirstOrDefault();
            if (transaction != null)
            { return transaction.ToWCF(authentication); }
            else
            { return null; }
        }
        /// <summary>
        /// Returns the entity itself rather than a WCF object, because
        /// InsertTransactionUsingLastVisit converts it itself; null when the ID is unknown.
        /// </summary>
        public HIFIS_Services GetTransaction(long serviceID, Authentication authentication)
        {
            return drServices.Get(c_s => c_s.ServiceID.Equals(serviceID)).FirstOrDefault();
        }

        /// <summary>
        /// Issues one service query per client-service row and is not limited to type 36, so the
        /// result covers every service linked to the client. If no service matches a link row, null
        /// is added to the list.
        /// </summary>
        protected List<HIFIS_Services> GetListTransactionForClient(int clientID)
        {
            List<HIFIS_Services> lstFoodBankTransactions = new List<HIFIS_Services>();

            IQueryable<HIFIS_Client_Services> lstClientServices = drClientServices.Get(r => r.ClientID == clientID);

            foreach (HIFIS_Client_Services clientService in lstClientServices)
            {
                var foodBankTransactions = drServices.Get(r => r.ServiceID == clientService.ServiceID).FirstOrDefault();
                lstFoodBankTransactions.Add(foodBankTransactions);
            }
            return lstFoodBankTransactions;
        }
        /// <summary>
        /// Repeats a previous visit by inserting a copy of the old service and then copying its
        /// item lines onto the new one.
        /// </summary>
        public WCFValidationResult InsertTransactionUsingLastVisit(int clientID,
            long serviceID, Authentication authentication)
        {

            WCFValidationResult valResult = InsertTransaction(clientID, this.GetTransaction(serviceID, authentication).ToWCF(authentication), authentication, true);
            // Item lines are copied only when the service insert returned result code zero;
            // otherwise the insert's result is returned as is.
            if (valResult.ValidationResultCode == 0)
            {
                long newID = (long)valResult.ObjectID;
                // This replaces valResult with the result of copying the items, which carries the
                // last item's ID, so ObjectID is set back to the new service's ID.
                valResult = InsertFoodBankItemsFromPreviousTransaction(serviceID, newID, authentication);
                valResult.ObjectID = newID;
            }
            return valResult;
        }
        /// <summary>
        /// When FromLastTransaction is true, the service is a copy of an earlier one, and only its
        /// dates are reset below.
        /// </summary>
        public WCFValidationResult InsertTransaction(int clientID,
            HIFISService service, Authentication authentication, bool FromLastTransaction = false)
        {
            WCFValidationResult valResult = new WCFValidationResult(false);
            // When validation fails, nothing is saved and valResult holds the validation messages.
            if (DataObjectValidator.TryValidate(service, ref valResult))
            {
                try
                {
                    HIFIS_Services svc;
                    FoodBanksMapper.ToEF(out svc, service, clientID, authentication);
                    //These are the only fields that should have new values if the transaction was duplicated from previous one
                    if (FromLastTransaction)
                    {
                        // Example: copying a visit that started last week gives the new row a
                        // start of now and no end date, while all other mapped fields are kept.
                        svc.DateStart = DateTime.Now;
                        svc.DateEnd = null;
                    }
                    drServices.Add(svc);
                    // Saved before UpdateClientState runs, so the client state is recomputed with
                    // the new service in place and ServiceID has its generated value.
                    UnitOfWork.SaveChanges();
                    Helper.UpdateClientState(clientID, UnitOfWork);
                    valResult.ObjectID = svc.ServiceID;

                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref valResult, ex);
                }

            }
            return valResult;
        }

        /// <summary>
        /// Uses GetByID with no service-type check, so any service ID is accepted.
        /// </summary>
        internal HIFISService Select(long serviceID, Authentication authentication)
        {
            var d = this.drServices.GetByID(serviceID);
            return d.ToWCF(authentication);
        }

        /// <summary>
        /// Loads the stored entity by ID and lets the mapper overwrite its fields from the incoming
        /// object before saving.
        /// </summary>
        public WCFValidationResult UpdateTransaction(HIFISService service, Authentication authentication)
        {
            WCFValidationResult valResult = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(service, ref valResult))
            {
                try
                {
                    var serviceID = service.ServiceID;
                    HIFIS_Services serviceEF = drServices.Get(s => s.ServiceID == serviceID).FirstOrDefault();
                    FoodBanksMapper.ToEF(ref serviceEF, service, authentication);
                    drServices.Update(serviceEF);
                    this.UnitOfWork.SaveChanges();
                    // The shared unit of work is disposed here after the save, so the repositories
                    // on this instance rely on it no further in this call.
                    this.UnitOfWork.Dispose();
                    valResult.ObjectID = serviceID;
                    serviceEF = null;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref valResult, ex);
                }

            }
            return valResult;
        }
        /// <summary>
        /// Uses its own entity context rather than the shared unit of work, so nothing pending in
        /// the unit of work is saved by this call.
        /// </summary>
        internal WCFValidationResult DeleteFoodBanksService(int serviceID, Authentication authentication)
        {
            WCFValidationResult valResult = new WCFValidationResult(false);
            try
            {
                HIFISEntities dc = new HIFISEntities();
                var SvcToBeDeleted = dc.HIFIS_Services.FirstOrDefault(s => s.ServiceID == serviceID);
                // Rows that refer to the service (item lines, client links and program links) are
                // queued for removal along with the service row itself, and a single SaveChanges
                // applies them all.
                dc.HIFIS_FoodBank.RemoveRange(dc.HIFIS_FoodBank.Where(f => f.HIFIS_Services.ServiceID == serviceID));
                dc.HIFIS_Client_Services.RemoveRange(dc.HIFIS_Client_Services.Where(c => c.ServiceID == serviceID));
                dc.HIFIS_Services_SP_Programs.RemoveRange(dc.HIFIS_Services_SP_Programs.Where(s => s.ServiceID == serviceID));
                dc.HIFIS_Services.Remove(SvcToBeDeleted);
                dc.SaveChanges();

                valResult.ObjectID = serviceID;
                valResult.ValidationResultCode = ValidationResultCode.Success;

            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref valResult, ex);
            }
            return valResult;
        }

        #endregion

        #region ListItems

        /// <summary>
        /// Returns every item line whose ServiceID matches, in the form used both for display and
        /// for copying to a new transaction.
        /// </summary>
        public List<FoodBankItem> GetListFoodBankItemsForTransaction(long serviceID, Authentication authentication)
        {
            return drFoodBanks.Get(filter: fb => fb.ServiceID.Equals(serviceID)).ToList().Select(bt => bt.ToWCF(authentication)).ToList();
        }

        public FoodBankItem SelectFoodBankItem(int FoodBankID, Authentication authentication)
        {
            return this.drFoodBanks.GetByID((object)FoodBankID).ToWCF(authentication);
        }

        /// <summary>
        /// Each copied line is re-pointed at the new service and inserted on its own. Only the last
        /// insert's result is returned. With no lines, the freshly built result is returned.
        /// </summary>
        public WCFValidationResult InsertFoodBankItemsFromPreviousTransaction(long oldSrviceID, long newServiceID, Authentication authentication)
        {

            WCFValidationResult valResult = new WCFValidationResult(false);
            List<FoodBankItem> fbItems = this.GetListFoodBankItemsForTransaction(oldSrviceID, authentication);
            foreach (FoodBankItem fbItem in fbItems)
            {
                fbItem.ServiceID = newServiceID;
                valResult = InsertFoodBankItem(fbItem, authentication);
            }
            return valResult;
        }
        /// <summary>
        /// When a product code is given, the catalog entry is resolved by code and attached before
        /// mapping. A null code skips the lookup.
        /// </summary>
        public WCFValidationResult InsertFoodBankItem(FoodBankItem foodBankItem, Authentication authentication)
        {
            WCFValidationResult valResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(foodBankItem, ref valResult))
            {
                // Get the Details Info
                if (foodBankItem.ProductCode != null)
                {
                    foodBankItem.FoodBankItemDetails = SelectFoodBankItemDetailsByProductCode(foodBankItem.ProductCode, authentication);

                    // An unknown product code stops the insert with a BusinessRuleError and the
                    // message key msgNoProductCodeExists; nothing is saved.
                    if (foodBankItem.FoodBankItemDetails == null)
                    {
                        valResult.ValidationResultCode = ValidationResultCode.BusinessRuleError;
                        valResult.ValidationMessages.Add("msgNoProductCodeExists");
                        return valResult;
                    }
                }
                HIFIS_FoodBank ef = FoodBanksMapper.ToEF(foodBankItem, authentication);
                try
                {
                    drFoodBanks.Add(ef);
                    UnitOfWork.SaveChanges();
                    valResult.ObjectID = ef.FoodBankItemID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref valResult, ex);
                }
            }
            return valResult;
        }

        /// <summary>
        /// Builds a new entity from the incoming item rather than loading the stored row, then
        /// attaches its service.
        /// </summary>
        public WCFValidationResult UpdateFoodBankItem(FoodBankItem foodBankItem, Authentication authentication)
        {
            WCFValidationResult valResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(foodBankItem, ref valResult))
            {
                HIFIS_FoodBank ef = foodBankItem.ToEF(authentication);
                // Single requires exactly one service with this ID that already owns this
                // FoodBankID. It runs outside the try block, so a missing or mismatched pair
                // throws to the caller instead of being returned in the result.
                ef.HIFIS_Services = new DataRepository<HIFIS_Services>(UnitOfWork).Get(s => s.ServiceID == ef.ServiceID && s.HIFIS_FoodBank.Any(fb => fb.FoodBankID == ef.FoodBankID)).Single();
                // Row version and last-updated user are copied from the incoming item onto the
                // mapped entity before the update.
                ef.HifisRowVersion = foodBankItem.HifisRowVersion;
                ef.LastUpdatedBy = foodBankItem.LastUpdatedBy;
                try
                {
                    this.drFoodBanks.Update(ef);
                    this.UnitOfWork.SaveChanges();
                    valResult.ObjectID = ef.FoodBankID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref valResult, ex);
                }
            }
            return valResult;
        }
  

        /// <summary>
        /// Removes one item line from a transaction by its key.
        /// </summary>
        internal WCFValidationResult RemoveFoodBankItem(int foodBankItemID, Authentication authentication)
        {
            WCFValidationResult valResult = new WCFValidationResult(false);

            // The deleted message is added before the attempt, so it is present even when the
            // removal fails; ObjectID is likewise set in both cases.
            valResult.ValidationMessages.Add("msgDocumentDeleted");

            try
            {
                this.drFoodBanks.Remove(foodBankItemID);
                this.UnitOfWork.SaveChanges();
                valResult.ValidationResultCode = ValidationResultCode.Success;
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref valResult, ex);
            }
            valResult.ObjectID = foodBankItemID;
            return valResult;
        }

        /// <summary>
        /// Same pattern as RemoveFoodBankItem, but it removes a catalog entry through the catalog
        /// repository.
        /// </summary>
        internal WCFValidationResult RemoveFoodBankItemDetails(int foodBankItemID, Authentication authentication)
        {
            WCFValidationResult valResult = new WCFValidationResult(false);

            valResult.ValidationMessages.Add("msgDocumentDeleted");

            try
            {
                this.drFoodBankItem.Remove(foodBankItemID);
                this.UnitOfWork.SaveChanges();
                valResult.ValidationResultCode = ValidationResultCode.Success;
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref valResult, ex);
            }
            valResult.ObjectID = foodBankItemID;
            return valResult;
        }
        /// <summary>
        /// The projection runs in the query, so each catalog row arrives with only these columns.
        /// </summary>
        internal List<FoodBankItemDetails> GetListFoodBankItemDetails(Authentication authentication)
        {
            List<FoodBankItemDetails> listFoodBanksItemDetails = new List<FoodBankItemDetails>();

            // ActiveYN becomes true only for the value "Y". Deleteable is true only when no item
            // line refers to the catalog entry. For example, an entry used on two transactions
            // gets false.
            var foodBankItems = this.drFoodBankItem.Get()
                   .Select(i => new { i.FoodBankItemID, i.NameE, i.NameF, i.DaysCovered, i.UnitCost, i.NumberOfAdults, i.NumberOfChildren, i.BehaviourTypeID, ActiveYN = i.ActiveYN == "Y", i.ProductCode, Deleteable = (i.HIFIS_FoodBank.Count() > 0 ? false : true) });
            foreach (var u in foodBankItems)
            {
                listFoodBanksItemDetails.Add(new FoodBankItemDetails()
                {
                    FoodBankItemID = u.FoodBankItemID,
                    Name = BaseTableMapper.LanguagePicker(u.NameE, u.NameF,authentication),
                    DaysCovered = u.DaysCovered,
                    UnitCost = u.UnitCost,
                    NumberOfAdults = u.NumberOfAdults,
                    NumberOfChildren = u.NumberOfChildren,
                    BehaviourTypeID = u.BehaviourTypeID,
                    ActiveYN = u.ActiveYN,
                    ProductCode = u.ProductCode,
                    Deletable = u.Deleteable
                });
            }
            return listFoodBanksItemDetails;
        }

        /// <summary>
        /// Loads the whole catalog and converts each entry to a select-list item, with no filter on
        /// ActiveYN.
        /// </summary>
        internal List<ListItem> GetListFoodBankItemSelectList(Authentication authentication)
        {
            List<ListItem> listUtilityItems = drFoodBankItem.Get()
                .ToList()
                .Select(bt => bt.ToWCFSelectList(authentication)).ToList();

            return listUtilityItems;

        }

        /// <summary>
        /// Returns the first catalog entry with this exact code, or null. Both insert methods use
        /// it to check product codes.
        /// </summary>
        internal FoodBankItemDetails SelectFoodBankItemDetailsByProductCode(string productCode, Authentication authentication)
        {
            var ef = drFoodBankItem.Get(filter: fi => fi.ProductCode == productCode).FirstOrDefault();
            if (ef == null)
                return null;
            else
                return ef.ToWCF(authentication);
        }

        /// <summary>
        /// True when at least one catalog entry has the code; counts rows instead of loading them.
        /// </summary>
        internal bool existsItembyProductCode(string productCode, Authentication authentication)
        {
            var ef = drFoodBankItem.Count(query: fi => fi.ProductCode == productCode);
            return (ef > 0);
        }

        internal FoodBankItemDetails SelectFoodBankItemDetails(int foodBankItemDetailsID, Authentication authentication)
        {
            return this.drFoodBankItem.GetByID((object)foodBankItemDetailsID).ToWCF(authentication);
        }

        /// <summary>
        /// Rejects a new catalog entry whose non-blank product code is already in use.
        /// </summary>
        internal WCFValidationResult InsertFoodBankItemDetails(FoodBankItemDetails foodBankItemDetails, Authentication authentication)
        {
            WCFValidationResult valResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(foodBankItemDetails, ref valResult))
            {
                HIFIS_FoodBankItems ef = foodBankItemDetails.ToEF(authentication);

                // Codes that are null or only whitespace skip the duplicate check, so several
                // entries may share a blank code.
                var p = (foodBankItemDetails.ProductCode != null && foodBankItemDetails.ProductCode.Trim() != "") ? SelectFoodBankItemDetailsByProductCode(foodBankItemDetails.ProductCode, authentication) : null;
                if (p != null)
                {
                    valResult.ValidationResultCode = ValidationResultCode.BusinessRuleError;
                    // A clash returns a BusinessRuleError with the message key "duplicate" before
                    // anything is added.
                    valResult.ValidationMessages.Add("duplicate");
                    return valResult;
                }

                try
                {
                    drFoodBankItem.Add(ef);
                    UnitOfWork.SaveChanges();
                    valResult.ObjectID = ef.FoodBankItemID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref valResult, ex);
                }
            }
            return valResult;
        }

        /// <summary>
        /// Loads the stored catalog row by ID and lets the mapper overwrite its fields, so columns
        /// the mapper does not set keep their stored values.
        /// </summary>
        internal WCFValidationResult UpdateFoodBankItemDetails(FoodBankItemDetails foodBankItemDetails, Authentication authentication)
        {
            WCFValidationResult valResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(foodBankItemDetails, ref valResult))
            {
                HIFIS_FoodBankItems ef = this.drFoodBankItem.GetByID((object)foodBankItemDetails.FoodBankItemID);
                FoodBanksMapper.ToEF(ref ef, foodBankItemDetails, authentication);
                try
                {
                    this.drFoodBankItem.Update(ef);
                    this.UnitOfWork.SaveChanges();
                    valResult.ObjectID = ef.FoodBankItemID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref valResult, ex);
                }
            }
            return valResult;
        }

        #endregion ListItems

        #region filter logic
        /// <summary>
        /// Applies the set of filters provided to a
        /// query of HIFIS_Services
        /// </summary>
        /// <returns>New Query which the original query has the filters applied</returns>
        IEnumerable<HIFIS_Services> applyFilters(IEnumerable<HIFIS_Services> query, FoodBankFilter filters)
        {
            // A null filter object returns the input unchanged.
            if (filters == null)
                return query;

            if (filters.OrganizationID != null)
            {
                // Keeps services whose organization has PrivacyYN "N", plus those of the filter's
                // organization; private services of other organizations are dropped.
                query = query.Where(si => si.HIFIS_Organizations.PrivacyYN == "N" || si.HIFIS_Organizations.OrganizationID == filters.OrganizationID);
            }
            // if days past == 0, then ignore it
            if (filters.DaysPast != null)
            {
                // Example: DaysPast 7 keeps start dates from exactly seven days before now through
                // 23:59:59 today. DaysPast 0 widens the window to the full DateTime range.
                DateTime oldestDate = filters.DaysPast == 0 ? DateTime.MinValue : DateTime.Now.Subtract(TimeSpan.FromDays((double)filters.DaysPast));
                DateTime newestDate = filters.DaysPast == 0 ? DateTime.MaxValue : DateTime.Today + new TimeSpan(23, 59, 59);
                query = query.Where(d => d.DateStart <= newestDate && d.DateStart >= oldestDate);

            }
            return query;
        }
        #endregion
    }
}
