/*
 * Manages waiting lists, client entries on them and their status history through four repositories
 * that share one unit of work, so that adds, updates and removals staged in a method are committed
 * together by its single SaveChanges call. Each write method validates the incoming contract
 * object first, converts it to an entity, stages changes and then saves. Exceptions raised while
 * staging or saving are caught and recorded in the returned validation result. Read methods query
 * entities, optionally narrow them by organization and by applyFilters, then map them to contract
 * objects. The current culture picks English or French display names.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal class WaitingListBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Compared against authentication.CurrentCulture. Any other culture value selects the
        /// French names (NameF).
        /// </summary>
        private const string CULTURE_COMPARE_EN = "en-CA";

        /// <summary>
        /// The constructor builds all four repositories on the same unit of work, so changes staged
        /// through any of them are saved by one UnitOfWork.SaveChanges call.
        /// </summary>
        private DataRepository<HIFIS_ClientWaitingLists> drClientWaitingLists;
        private DataRepository<HIFIS_WaitingListStatusHistory> drWaitingListStatusHistory;
        private DataRepository<HIFIS_Providers_WaitingLists> drProvidersWaitingLists;
        private DataRepository<HIFIS_WaitingLists> drWaitingLists;

        public WaitingListBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            drWaitingLists = new DataRepository<HIFIS_WaitingLists>(unitOfWork);
            drWaitingListStatusHistory = new DataRepository<HIFIS_WaitingListStatusHistory>(unitOfWork);
            drClientWaitingLists = new DataRepository<HIFIS_ClientWaitingLists>(unitOfWork);
            drProvidersWaitingLists = new DataRepository<HIFIS_Providers_WaitingLists>(unitOfWork);
        }

        public List<ListItem> GetListDropdown(Authentication authentication)
        {
            // The predicate f != null matches every row, so all waiting lists are returned with no
            // organization restriction.
            var query = drWaitingLists.Get(f => f != null).ToList();
            var list = new List<ListItem>();
            list.AddRange(query.Select(ef => WaitingListMapper.ToListItem(ef, authentication)));
            return list;
        }

        public List<ListItem> GetListDropdownByOrg(int OrgID, Authentication authentication)
        {
            // Keeps only lists with at least one provider link to OrgID. The filter applies to the
            // list itself, so a list linked to several organizations still appears once.
            var query = drWaitingLists.Get(f => f.HIFIS_Providers_WaitingLists.Any(m => m.OrganizationID == OrgID)).ToList();
            var list = new List<ListItem>();
            list.AddRange(query.Select(ef => WaitingListMapper.ToListItem(ef, authentication)));
            return list;
        }

        internal WCFValidationResult InsertOrUpdate(WaitingList wcf, Authentication authentication)
        {
            // The result starts as false and is passed by ref so that the validator and the error
            // formatter can record outcomes in it. If validation fails, nothing is staged or
            // saved.
            var validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                var waitingList = wcf.ToEF(authentication);
                try
                {
                    // An ID of 0 marks a new list to add. Any other ID updates the existing row.
                    if (waitingList.WaitingListID == 0)
                    {
                        drWaitingLists.Add(waitingList);
                    }
                    else
                    {
                        drWaitingLists.Update(waitingList);
                    }
                    // Provider links are replaced before the single SaveChanges, so the list and
                    // its links are committed together.
                    UpdateProvidersForWaitingList(wcf);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }

        internal WaitingList Get(int waitingListID, bool ShowActive, Authentication authentication)
        {
            ConsentBusinessRules consBR = new ConsentBusinessRules(UnitOfWork);
            ConsentsFilter consFilters = new ConsentsFilter();
            var waitingList = drWaitingLists.GetByID(waitingListID);
            var waitingListWCF = WaitingListMapper.ToWCF(waitingList, ShowActive, authentication);

            // A client entry is kept when the client has no consent records, or when not every
            // consent is a SharedWithOrg consent naming some provider organization other than the
            // current one. For example, with the current org 3, a client whose only consent is
            // SharedWithOrg with provider 5 is excluded. The same consent with provider 3 only, or
            // any consent of another type, keeps the client.
            var query = drClientWaitingLists.Get(x => x.WaitingListID == waitingListID);
            // With ShowActive, an entry is active when DateEnd is null or later than now.
            // Otherwise only entries whose DateEnd is already past are kept. The current status,
            // its name and StatusDate come from the history row with the highest
            // WaitingListStatusHistoryID, not the latest StatusDate, and fall back to defaults
            // when the entry has no history.
            waitingListWCF.ClientWaitingLists =
                (query.Where(c =>
                    c.HIFIS_Clients.HIFIS_Consent.Count() == 0 ||
                    !c.HIFIS_Clients.HIFIS_Consent.All(con => con.ConsentTypeID == ((int)HIFIS.ENUMS.CommonClasses.ConsentTypes.SharedWithOrg) &&
                        con.HIFIS_Consent_ServiceProviders.Any(csp => csp.OrgID != authentication.CurrentOrgID)))
                .Where(cwl => ShowActive ? cwl.DateEnd.Equals(null) || cwl.DateEnd > DateTime.Now : cwl.DateEnd < DateTime.Now)
                .Select(obj => new ClientWaitingList
                {
                    ClientWaitingListID = obj.ClientWaitingListID,
                    WaitingListID = obj.WaitingListID,
                    WaitingListName = obj.HIFIS_WaitingLists.WaitingListName,
                    ClientID = obj.ClientID,
                    ClientName = obj.HIFIS_Clients.HIFIS_People.LastName + ", " + obj.HIFIS_Clients.HIFIS_People.FirstName,
                    WaitingRequestPriorityTypeID = obj.WaitingRequestPriorityTypeID,
                    WaitingRequestPriorityName = authentication.CurrentCulture == CULTURE_COMPARE_EN ? obj.HIFIS_WaitingRequestPriorityTypes.NameE : obj.HIFIS_WaitingRequestPriorityTypes.NameF,
                    WaitingRequestStatusTypeID = obj.HIFIS_WaitingListStatusHistory.OrderByDescending(x => x.WaitingListStatusHistoryID).Select(x => x.WaitingRequestStatusTypeID).FirstOrDefault(),
                    WaitingRequestStatusName = authentication.CurrentCulture == CULTURE_COMPARE_EN ? (obj.HIFIS_WaitingListStatusHistory.OrderByDescending(x => x.WaitingListStatusHistoryID).Select(x => x.HIFIS_WaitingRequestStatusTypes.NameE).FirstOrDefault()) : (obj.HIFIS_WaitingListStatusHistory.OrderByDescending(x => x.WaitingListStatusHistoryID).Select(x => x.HIFIS_WaitingRequestStatusTypes.NameF).FirstOrDefault()),
                    DateStart = obj.DateStart,
                    DateEnd = obj.DateEnd,
                    Comments = obj.Comment,
                    WaitingRequestReasonTypeID = obj.WaitingRequestReasonTypeID,

                    WaitingRequestReasonName = authentication.CurrentCulture == CULTURE_COMPARE_EN ? obj.HIFIS_WaitingRequestReasonTypes.NameE : obj.HIFIS_WaitingRequestReasonTypes.NameF,
                    StatusDate = obj.HIFIS_WaitingListStatusHistory.OrderByDescending(x => x.WaitingListStatusHistoryID).Select(x => x.StatusDate).FirstOrDefault(),
                    StatusHistory = obj.HIFIS_WaitingListStatusHistory.Select(wlsh => new WaitingListStatus
                    {
                        WaitingListStatusHistoryID = wlsh.WaitingListStatusHistoryID,
                        ClientWaitingListID = wlsh.ClientWaitingListID,
                        WaitingRequestStatusTypeID = wlsh.WaitingRequestStatusTypeID,                      
                        StatusTypeName = authentication.CurrentCulture == CULTURE_COMPARE_EN ? wlsh.HIFIS_WaitingRequestStatusTypes.NameE : wlsh.HIFIS_WaitingRequestStatusTypes.NameF,
                        StatusDate = wlsh.StatusDate,
                    }).ToList()

                }
                )).ToList();

            return waitingListWCF;
        }

        /// <summary>
        /// OrgFilter restricts results to lists linked to the current organization before the
        /// filters apply. ToList materializes the query so that the ToWCFMini mapping runs in
        /// memory.
        /// </summary>
        internal List<WaitingList> GetList(Authentication authentication, WaitingListFilter filters, bool OrgFilter = false)
        {
            if (OrgFilter)
            {
                return applyFilters(drWaitingLists.Get().Where(w => w.HIFIS_Providers_WaitingLists.Any(s => s.OrganizationID == authentication.CurrentOrgID)), filters).ToList().Select(w => w.ToWCFMini(true, authentication)).ToList();
            }
            else {
                return applyFilters(drWaitingLists.Get(), filters).ToList().Select(w => w.ToWCFMini(true, authentication)).ToList();
            }
          
        }

        /// <summary>
        /// Selects exactly as GetList does, but maps each list with ToWCFClient.
        /// </summary>
        internal List<WaitingList> GetClientList(Authentication authentication, WaitingListFilter filters, bool OrgFilter = false)
        {
            if (OrgFilter)
            {
                return applyFilters(drWaitingLists.Get().Where(w => w.HIFIS_Providers_WaitingLists.Any(s => s.OrganizationID == authentication.CurrentOrgID)), filters).ToList().Select(w => w.ToWCFClient(true, authentication)).ToList();
            }
            else
            {
                return applyFilters(drWaitingLists.Get(), filters).ToList().Select(w => w.ToWCFClient(true, authentication)).ToList();
            }

        }

        /// <summary>
        /// Replaces all links: every existing provider link for the list is removed, then one link
        /// is added per organization ID in ServiceProviders. Duplicate IDs produce duplicate links.
        /// Nothing is saved here; the caller's SaveChanges commits the change.
        /// </summary>
        private void UpdateProvidersForWaitingList(WaitingList wcf)
        {
            drProvidersWaitingLists.RemoveAll(ef => ef.WaitingListID == wcf.WaitingListID);
            foreach (var sp in wcf.ServiceProviders)
            {
                drProvidersWaitingLists.Add(new HIFIS_Providers_WaitingLists() { OrganizationID = sp, WaitingListID = wcf.WaitingListID, CreatedBy = ((BaseDataContract)wcf).CreatedBy });
            }
        }

        /// <summary>
        /// Gets the ClientWaitingList by ClientID and WaitingListID where DateEnd is null (Still Active).
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="WaitingListID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal ClientWaitingList GetListClient(int clientID, int WaitingListID, Authentication authentication)
        {
            // Single throws when the client has no active entry (DateEnd null) on this list, or
            // more than one. Insert refuses a second active entry for the same client and list.
            var clientWaitingList = drClientWaitingLists.Get(c => c.ClientID.Equals(clientID) && c.WaitingListID.Equals(WaitingListID) && c.DateEnd == null).Single();
            var cwl = WaitingListMapper.ToWCF(clientWaitingList, authentication);
            return cwl;
        }

        /// <summary>
        /// Gets a ClientWaitingList by ClientWaitingListID.
        /// </summary>
        /// <param name="ClientWaitingListID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal ClientWaitingList GetClientWaitingListDetails(long ClientWaitingListID, Authentication authentication)
        {
            // Single throws when no entry has this ID.
            var clientWaitingList = drClientWaitingLists.Get(c => c.ClientWaitingListID.Equals(ClientWaitingListID)).Single();
            var cwl = WaitingListMapper.ToWCF(clientWaitingList, authentication);
            return cwl;
        }

        internal WCFValidationResult Insert(ClientWaitingList wcf, Authentication authentication)
        {
            //FirstOrDefault returns null if no records are found
            var hifisWaitingListClient = drClientWaitingLists.Get(c => c.ClientID.Equals((int)wcf.ClientID) && c.WaitingListID.Equals(wcf.WaitingListID) && c.DateEnd == null).FirstOrDefault();
            var validationResult = new WCFValidationResult(false);
            HIFIS_ClientWaitingLists clientWList;
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                // Only an active entry (DateEnd null) for the same client and list blocks the
                // insert, with the error key AddingDuplicateClientWaitingList. Ended entries do
                // not count, so a client can join the list again after an entry ends. The
                // duplicate lookup runs before validation.
                if (hifisWaitingListClient == null)
                {
                    clientWList = wcf.ToEF(authentication);
                    try
                    {
                        drClientWaitingLists.Add(clientWList);
                        UnitOfWork.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                    }
                }
                else
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, "AddingDuplicateClientWaitingList", authentication);

                }
            }
            WCFValidationResult ret = validationResult;
            return ret;
        }

        internal WCFValidationResult Update(ClientWaitingList wcf, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                var WLClient = wcf.ToEF(authentication);
                try
                {
                    drClientWaitingLists.Update(WLClient);
                    //WaitingRequestStatusTypeID is NOT NULL.
                    if (wcf.CurrentStatusTypeID != wcf.WaitingRequestStatusTypeID)
                    {
                        HIFIS_WaitingListStatusHistory hifis_WaitingListStatusHistory = new HIFIS_WaitingListStatusHistory();
                        hifis_WaitingListStatusHistory.ClientWaitingListID = wcf.ClientWaitingListID;
                        hifis_WaitingListStatusHistory.StatusDate = wcf.StatusDate;
                        hifis_WaitingListStatusHistory.WaitingRequestStatusTypeID = wcf.WaitingRequestStatusTypeID;
                        drWaitingListStatusHistory.Add(hifis_WaitingListStatusHistory);
                    }
                    UnitOfWork.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }
        internal WCFValidationResult Remove(int clientID, int ClientWaitingListID, Authentication authentication)
        {
            // First runs outside the try block, so a missing ClientWaitingListID raises an
            // exception to the caller instead of recording it in the validation result.
            var WLClient = drClientWaitingLists.Get(c => c.ClientWaitingListID.Equals(ClientWaitingListID)).First();

            var validationResult = new WCFValidationResult(false);
            try
            {
                drClientWaitingLists.Remove(WLClient);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }
            WCFValidationResult ret = validationResult;
            return ret;
        }

        internal WCFValidationResult DeleteWaitingList(int WaitingListID, Authentication authentication)
        {
            // All four row sets are loaded before anything is staged. The list ID is the only
            // selection key.
            var hifisWaitingLists = drWaitingLists.Get(w => w.WaitingListID.Equals(WaitingListID)).ToList();
            var WLClients = drClientWaitingLists.Get(c => c.WaitingListID.Equals(WaitingListID)).ToList();
            var WLProviders = drProvidersWaitingLists.Get(x => x.WaitingListID.Equals(WaitingListID)).ToList();
            // Status history has no direct list ID, so rows are found through their client entry's
            // WaitingListID.
            var statusHistory = drWaitingListStatusHistory.Get(x => x.HIFIS_ClientWaitingLists.WaitingListID.Equals(WaitingListID)).ToList();
            var validationResult = new WCFValidationResult(false);
            try
            {
                // Each Count check skips RemoveAll for an empty set. If the ID matches nothing, no
                // removals are staged, but SaveChanges still runs.
                if (WLClients.Count > 0)
                {
                    drClientWaitingLists.RemoveAll(WLClients.Select(x => x.ClientWaitingListID).ToList());
                }
                if (statusHistory.Count > 0)
                {
                    drWaitingListStatusHistory.RemoveAll(statusHistory.Select(x => x.WaitingListStatusHistoryID).ToList());
                }
                if (WLProviders.Count > 0)
                {
                    drProvidersWaitingLists.RemoveAll(WLProviders.Select(x => x.ProviderWaitingListID).ToList());
                }
                if (hifisWaitingLists.Count > 0)
                {
                    drWaitingLists.RemoveAll(hifisWaitingLists.Select(x => x.WaitingListID).ToList());
                }
                // All staged removals (client entries, history, provider links and the list) are
                // committed by this one call.
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }
            WCFValidationResult ret = validationResult;
            return ret;
        }

        private IQueryable<HIFIS_WaitingLists> applyFilters(IQueryable<HIFIS_WaitingLists> query, WaitingListFilter filters)
        {
            // Null filters leave the query unchanged. Each filter that has a value narrows the
            // query further, and all present filters must match.
            if (filters == null) return query;

            if (filters.ClientID.HasValue)
            {
                // Matches lists with any entry for the client, ended entries included.
                query = query.Where(r => r.HIFIS_ClientWaitingLists.Any(id => id.ClientID == filters.ClientID));
            }

            if (filters.OrganizationID.HasValue)
            {
                // A list passes if any of its linked organizations has PrivacyYN "N", or if it is
                // linked to the requested organization. So a list with a non-private provider
                // passes for every OrganizationID value.
                query = query.Where(r => r.HIFIS_Providers_WaitingLists.Any(id => id.HIFIS_Organizations.PrivacyYN == "N") || r.HIFIS_Providers_WaitingLists.Any(id => id.OrganizationID == filters.OrganizationID));
            }

            // Filter Waiting Lists whose ListDateStart falls within the given number of past days
            if (filters.DaysPast != null)
            {
                // DaysPast 7 gives a range from now minus 7 days (keeping the time of day) to
                // today at 23:59:59, so lists with ListDateStart on a later day are excluded.
                // DaysPast 0 widens the range to DateTime.MinValue through DateTime.MaxValue.
                var oldestDate = filters.DaysPast != 0 ? DateTime.Now.Subtract(TimeSpan.FromDays((double) filters.DaysPast)) : DateTime.MinValue;
                var newestDate = filters.DaysPast == 0 ? DateTime.MaxValue : DateTime.Today + new TimeSpan(23, 59, 59);

                query = query.Where(d => d.ListDateStart <= newestDate && d.ListDateStart >= oldestDate);
            }

            return query;
        }
    }
}
