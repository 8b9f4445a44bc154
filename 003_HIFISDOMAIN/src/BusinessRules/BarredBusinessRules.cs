/*
 * Reads, lists, pages, inserts, updates and deletes client barred periods, together with the
 * organization links and module rows attached to each period. All three repositories are built on
 * the unit of work passed to the base class, and each edit method queues its changes through them
 * before one SaveChanges call. Insert and Update validate the incoming object, map it onto an
 * entity, then sync organization links through UpdateProvidersForBarredEdit, with Update also
 * replacing the module rows. The list methods build an IQueryable, narrow it through applyFilters,
 * and map each row with ToWCF_Mini. The edit methods catch exceptions and return them formatted
 * into the WCFValidationResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using DataContracts = HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class BarredBusinessRules : ClientBusinessRules
    {
        #region Construct

        /// <summary>
        /// Holds the barred period rows themselves, which are the parent rows that the other two
        /// repositories hang off by ClientBarredPeriodID.
        /// </summary>
        protected DATA.Repositories.DataRepository<DATA.EntityDataModel.HIFIS_Client_Barred_Periods> drClientBarredPeriods;
        /// <summary>
        /// Holds the rows linking a barred period to organizations; SelectedSPs on the contract is
        /// read from and written to this table.
        /// </summary>
        protected DATA.Repositories.DataRepository<DATA.EntityDataModel.HIFIS_Organizations_Client_Barred_Periods> drOrgBarredPeriods;
        /// <summary>
        /// Holds one row per restricted module type for a period; UpdateBarredModules replaces
        /// these wholesale.
        /// </summary>
        protected DATA.Repositories.DataRepository<DATA.EntityDataModel.HIFIS_Barred_Modules> drBarredModules;

        /// <summary>
        /// Every repository receives the same UnitOfWork instance, so the SaveChanges calls in
        /// Insert, Update and Delete are where their queued changes are written.
        /// </summary>
        public BarredBusinessRules(DATA.UnitsOfWork.UnitOfWork UnitOfWork)
            : base(UnitOfWork)
        {
            drClientBarredPeriods = new DATA.Repositories.DataRepository<DATA.EntityDataModel.HIFIS_Client_Barred_Periods>(UnitOfWork);
            drOrgBarredPeriods = new DATA.Repositories.DataRepository<DATA.EntityDataModel.HIFIS_Organizations_Client_Barred_Periods>(UnitOfWork);
            drBarredModules = new DATA.Repositories.DataRepository<DATA.EntityDataModel.HIFIS_Barred_Modules>(UnitOfWork);
        }

        #endregion Construct

        #region Public

        /// <summary>
        /// Loads the period by primary key and maps it. SelectedSPs is then refilled from the link
        /// table using the mapped ClientBarredPeriodID, so it holds every linked organization, with
        /// no rights check.
        /// </summary>
        internal DataContracts.Barred Get(int clientID, int clientBarredPeriodID, DataContracts.Authentication authentication)
        {
            var EF = drClientBarredPeriods.GetByID(clientBarredPeriodID);
            var details = Mappers.BarredMapper.ToWCF(EF, authentication);
             details.SelectedSPs = drOrgBarredPeriods.Get(wl => wl.ClientBarredPeriodID == details.ClientBarredPeriodID, null, null).Select(wl => wl.OrganizationID).ToList();
            return details;
        }

        /// <summary>
        /// Returns every matching period with no paging, and the whole filtered query is
        /// materialized and mapped row by row.
        /// </summary>
        internal DataContracts.BarredList GetList(DataContracts.Authentication authentication, DataContracts.BarredFilter filters, bool OrgFilter)
        {
            var barredList = new DataContracts.BarredList();
            barredList.ClientBarredList = new List<Barred>();
            IQueryable<DATA.EntityDataModel.HIFIS_Client_Barred_Periods> EF;
            if (OrgFilter)
            {
                // The right is checked once before the query is built, so the LINQ expression
                // captures a plain boolean instead of calling the helper per row.
                var hasStealthRight = Classes.Helper.HasRight(authentication.CurrentOrgID, (int)ENUMS.CommonClasses.UserRights.Client_Hide, authentication);
                // With OrgFilter, a period must be linked to the current organization. Its client
                // must be non-stealth ("N"), or stealth ("Y") when the user holds Client_Hide
                // there. Any other IsStealthYN value matches neither branch and is excluded.
                EF = applyFilters(drClientBarredPeriods.Get().Where(p => p.HIFIS_Organizations_Client_Barred_Periods.Any(s => s.OrganizationID == authentication.CurrentOrgID)
                                                                    && (hasStealthRight && p.HIFIS_Clients.IsStealthYN == "Y"
                                                                                          || p.HIFIS_Clients.IsStealthYN == "N"))
                                                    , filters, authentication);
                // Enumerating EF is what runs the database query.
                foreach (var item in EF)
                {
                    var bar = Mappers.BarredMapper.ToWCF_Mini(item, authentication);
                    barredList.ClientBarredList.Add(bar);
                }
            }
            else
            {
                EF = applyFilters(drClientBarredPeriods.Get(), filters, authentication);
                foreach (var item in EF)
                {
                    var bar = Mappers.BarredMapper.ToWCF_Mini(item,authentication);
                    barredList.ClientBarredList.Add(bar);
                }
            }
           

            return barredList;
        }

        /// <summary>
        /// FullCount counts after the organization and stealth restriction but before applyFilters,
        /// while FilteredCount counts after it. Both counts issue their own query.
        /// </summary>
        internal DataContracts.PagedList<Barred> GetPagedList(DataContracts.Authentication authentication, DataContracts.BarredFilter filter, bool orgFilter, DataContracts.Pagination pagination)
        {
            var barredList = new DataContracts.BarredList();
            barredList.ClientBarredList = new List<Barred>();
            var pagedList = new DataContracts.PagedList<Barred>();


            var hasStealthRight = Classes.Helper.HasRight(authentication.CurrentOrgID, (int)ENUMS.CommonClasses.UserRights.Client_Hide, authentication);

            var unFilteredBarred = drClientBarredPeriods.Get();

            if (orgFilter)
            {
                // Same organization and stealth restriction as GetList, applied before counting so
                // FullCount reflects only what this user may see.
                unFilteredBarred = unFilteredBarred.Where(p => p.HIFIS_Organizations_Client_Barred_Periods.Any(z => z.OrganizationID == authentication.CurrentOrgID)
                                                                    && (hasStealthRight && p.HIFIS_Clients.IsStealthYN == "Y"
                                                                     || p.HIFIS_Clients.IsStealthYN == "N"));
            }


            pagedList.FullCount = unFilteredBarred.Count();
            var query = applyFilters(unFilteredBarred, filter, authentication);

            pagedList.FilteredCount = query.Count();
            // Skip takes pagination.Page directly as a row offset: Page 20 with Take 10 returns
            // rows 21 to 30. AsEnumerable moves mapping to memory after the database has paged the
            // rows.
            pagedList.List = query.Skip(pagination.Page).Take(pagination.Take).AsEnumerable().Select(m => Mappers.BarredMapper.ToWCF_Mini(m, authentication)).ToList();

            return pagedList;
        }

        /// <summary>
        /// On validation failure the result is returned as TryValidate left it, and nothing is
        /// written.
        /// </summary>
        internal DataContracts.WCFValidationResult Insert(DataContracts.Barred wcf, DataContracts.Authentication authentication)
        {
            var result = new DataContracts.WCFValidationResult(false);

            if (Classes.DataObjectValidator.TryValidate(wcf, ref result))
            {
                try 
	            {
                    var EF = Mappers.BarredMapper.ToEF(wcf, authentication);
                drClientBarredPeriods.Add(EF);

                // Links are synced before SaveChanges so the period and its organization rows are
                // committed together.
                UpdateProvidersForBarredEdit(wcf, authentication);

                UnitOfWork.SaveChanges();
                // Runs only after SaveChanges succeeds; if saving throws, the catch skips this
                // step.
                Classes.Helper.UpdateClientState(wcf.ClientID, UnitOfWork);

	            }
	            catch (Exception ex)
	            {
                    Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
	            }
            }

            return result;
        }

        /// <summary>
        /// Loads the stored entity and maps the contract onto it in place. It replaces the
        /// organization links and module rows, then saves everything at once.
        /// </summary>
        internal DataContracts.WCFValidationResult Update(DataContracts.Barred wcf, DataContracts.Authentication authentication)
        {
            var result = new DataContracts.WCFValidationResult(false);
            if (Classes.DataObjectValidator.TryValidate(wcf, ref result))
            {
                try
                {
                    var EF = drClientBarredPeriods.GetByID(wcf.ClientBarredPeriodID);
                    Mappers.BarredMapper.ToEF(ref EF, wcf, authentication);
                    drClientBarredPeriods.Update(EF);

                    UpdateProvidersForBarredEdit(wcf, authentication);
                    UpdateBarredModules(wcf);
                    UnitOfWork.SaveChanges();
                    // ObjectID is set only after a successful save, so a caller can tell an update
                    // that reached the database.
                    result.ObjectID = wcf.ClientBarredPeriodID;
                }
                catch (Exception ex)
                {
                    Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Deletes a period with no validation step. Its module rows and organization links are
        /// queued for removal before the parent, and the single SaveChanges commits all three.
        /// </summary>
        internal DataContracts.WCFValidationResult Delete(int clientBarredPeriodID, DataContracts.Authentication authentication)
        {
            var result = new DataContracts.WCFValidationResult(false);
            try
            {
                var EF = drClientBarredPeriods.GetByID(clientBarredPeriodID);

                // Despite its name, this list holds BarredModuleID values; both ID lists are
                // materialized with ToList before anything is removed.
                var allOrgBarred = drBarredModules.Get().Where(b => b.ClientBarredPeriodID == clientBarredPeriodID).Select(b => b.BarredModuleID).ToList();
                var allServicesRestricted = drOrgBarredPeriods.Get().Where(b => b.ClientBarredPeriodID == clientBarredPeriodID).Select(b => b.OrganizationClientBarredPeriodID).ToList();
                drBarredModules.RemoveAll(allOrgBarred);
                drOrgBarredPeriods.RemoveAll(allServicesRestricted);
                drClientBarredPeriods.Remove(EF);

                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        #endregion Public

        #region Private

        /// <summary>
        /// Brings the period's organization links in line with SelectedSPs, which must not be null
        /// because Contains and Except are called on it. Linked organizations missing from
        /// SelectedSPs are passed through HasRightsTo, and only the IDs it returns are removed. New
        /// selections are added only where HasRight succeeds, so organizations outside the user's
        /// rights keep their current links.
        /// </summary>
        private void UpdateProvidersForBarredEdit(DataContracts.Barred wcf, DataContracts.Authentication authentication)
        {

            var setToRemove = DOMAIN.Classes.Helper.HasRightsTo(drOrgBarredPeriods.Get(x => x.ClientBarredPeriodID == wcf.ClientBarredPeriodID
                                                                                                && !wcf.SelectedSPs.Contains(x.OrganizationID), null, null).Select(y => y.OrganizationID).ToList(),
                                                            authentication.CurrentRightID, authentication);

            drOrgBarredPeriods.RemoveAll(x => x.ClientBarredPeriodID == wcf.ClientBarredPeriodID
                                                && setToRemove.Contains(x.OrganizationID));

            // Whether this read sees the queued removals does not change the result. Every removed
            // organization was absent from SelectedSPs, so Except below could never re-add it.
            var currentSPset = drOrgBarredPeriods.Get(x => x.ClientBarredPeriodID == wcf.ClientBarredPeriodID, null, null).Select(b => b.OrganizationID).ToList();

            //for newly seleted SPs in SPrestrictedlist
            foreach (var unit in wcf.SelectedSPs.Except(currentSPset))
            {
                //Not adding SP's the user doesn't have access to modify
                if (DOMAIN.Classes.Helper.HasRight(unit, authentication.CurrentRightID, authentication))
                {
                    // Example: current links {2}, SelectedSPs {2, 4}. Only 4 reaches this point,
                    // and it is added only if HasRight returns true for it.
                    drOrgBarredPeriods.Add(new DATA.EntityDataModel.HIFIS_Organizations_Client_Barred_Periods()
                    {
                        OrganizationID = unit,
                        ClientBarredPeriodID = wcf.ClientBarredPeriodID
                    });
                }
            }

        }

        /// <summary>
        /// Replaces rather than merges: every module row for the period is removed, then one row is
        /// added per ModuleTypes entry. An empty list leaves the period with no modules, and a
        /// repeated module type adds a repeated row.
        /// </summary>
        private void UpdateBarredModules(DataContracts.Barred wcf)
        {
            drBarredModules.RemoveAll(ef => ef.ClientBarredPeriodID == wcf.ClientBarredPeriodID);
            foreach (var module in wcf.ModuleTypes)
            {
                drBarredModules.Add(new DATA.EntityDataModel.HIFIS_Barred_Modules()
                {

                    ServiceRestrictionModuleTypeID = module,
                    ClientBarredPeriodID = wcf.ClientBarredPeriodID
                });
            }
        }

        /// <summary>
        /// A null filter returns the query untouched and unordered. Otherwise each populated
        /// criterion adds another Where, so all criteria must hold together, and ordering is
        /// applied last.
        /// </summary>
        private IQueryable<DATA.EntityDataModel.HIFIS_Client_Barred_Periods> applyFilters(IQueryable<DATA.EntityDataModel.HIFIS_Client_Barred_Periods> query, DataContracts.BarredFilter filters, DataContracts.Authentication authentication)
        {
            if (filters == null)
                return query;

            // A null or non-positive ClientID means no client filter.
            if (filters.ClientID != null && filters.ClientID > 0)
            {
                query = query.Where(c => c.HIFIS_Clients.ClientID == filters.ClientID);
            }

            if (filters.OrganizationID != null && filters.OrganizationID > 0)
            {
                //Show any not special barring, or any that are barred by my org
                query = query.Where(r => r.HIFIS_Organizations_Client_Barred_Periods.Any(b => b.HIFIS_Organizations.PrivacyYN == "N")
                                            || r.HIFIS_Organizations_Client_Barred_Periods.Any(b => b.OrganizationID == filters.OrganizationID));
            }

            //If I'm part of selected organizations
            if (filters.SelectedOrganizationIDs != null && filters.SelectedOrganizationIDs.Count > 0)
            {
                // A link matches only if its organization is non-private and in the selected list,
                // so selecting a private organization matches nothing through it.
                query = query.Where(x => x.HIFIS_Organizations_Client_Barred_Periods
                            .Any(y => y.HIFIS_Organizations.PrivacyYN == "N"
                                            && filters.SelectedOrganizationIDs.Contains(y.OrganizationID)));
            }

            if (!filters.ShowAll)
            {
                // Without ShowAll, only periods ending today or later are kept.
                query = query.Where(f => f.DateEnd >= DateTime.Today);
            }

            if (filters.DaysPast != null)
            {
                // DaysPast 7 gives a lower bound of now minus seven days, including the current
                // time of day, and an upper bound of today at 23:59:59. DaysPast 0 widens the
                // window to MinValue through MaxValue, so it filters nothing.
                var oldestDate = (filters.DaysPast != 0 ? DateTime.Now.Subtract(TimeSpan.FromDays((double)filters.DaysPast)) : DateTime.MinValue);

                var newestDate = (filters.DaysPast == 0 ? DateTime.MaxValue : DateTime.Today + new TimeSpan(23, 59, 59));

                query = query.Where(d => ((d.DateStart <= newestDate) && (d.DateStart >= oldestDate)));
            }

            if (filters.SelectedModules != null && filters.SelectedModules.Count > 0)
            {
                query = query.Where(x => x.HIFIS_Barred_Modules.Any(y => filters.SelectedModules.Contains(y.ServiceRestrictionModuleTypeID)));
            }

            if (filters.ReasonBarredTypeID != null && filters.ReasonBarredTypeID.Count > 0)
            {
                // The stored reason type is cast to short to compare it with the filter's list.
                query = query.Where(x => filters.ReasonBarredTypeID.Contains((short)x.ReasonBarredTypeID));
            }

            if (filters.FromDate != null)
            {
                // FromDate bounds the start date and ToDate bounds the end date, so together they
                // keep periods lying wholly inside the range.
                query = query.Where(x => x.DateStart >= filters.FromDate);
            }

            if (filters.ToDate != null)
            {
                query = query.Where(x => x.DateEnd <= filters.ToDate);
            }
            //Selection of ordering
            bool isEnglish = HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA";
            // Ordering is applied only when OrderColumn is set, and then OrderDescending must have
            // a value or the cast throws. The user's culture is read before the query, so the
            // NameE or NameF choice is captured as a constant.
            if (!Classes.Helper.IsEmptyOrNull(filters.OrderColumn))
            {
                if ((bool)filters.OrderDescending)
                {
                    // Any column name not listed falls back to ordering by "LastName, FirstName".
                    switch (filters.OrderColumn)
                    {
                        case "FullName":
                            query = query.OrderByDescending(x => x.HIFIS_Clients.HIFIS_People.LastName + ", " + x.HIFIS_Clients.HIFIS_People.FirstName);
                            break;
                        case "ServiceProviders":
                            // A period can have several organizations, so descending order uses
                            // the alphabetically last name and ascending order the first; module
                            // ordering below works the same way.
                            query = query.OrderByDescending(x => x.HIFIS_Organizations_Client_Barred_Periods.Max(y => y.HIFIS_Organizations.Name));
                            break;
                        case "Modules":
                            query = query.OrderByDescending(x => x.HIFIS_Barred_Modules.Max(y => isEnglish ? y.HIFIS_ServiceRestrictionsModuleTypes.NameE : y.HIFIS_ServiceRestrictionsModuleTypes.NameF));
                            break;
                        case "StartDate":
                            query = query.OrderByDescending(x => x.DateStart);
                            break;
                        case "EndDate":
                            query = query.OrderByDescending(x => x.DateEnd);
                            break;
                        case "ReasonServiceRestricted":
                            query = query.OrderByDescending(x => isEnglish ? x.HIFIS_ReasonBarredTypes.NameE : x.HIFIS_ReasonBarredTypes.NameF);
                            break;
                        default:
                            query = query.OrderByDescending(x => x.HIFIS_Clients.HIFIS_People.LastName + ", " + x.HIFIS_Clients.HIFIS_People.FirstName);
                            break;
                    }
                }
                else
                {
                    switch (filters.OrderColumn)
                    {
                        case "FullName":
                            query = query.OrderBy(x => x.HIFIS_Clients.HIFIS_People.LastName + ", " + x.HIFIS_Clients.HIFIS_People.FirstName);
                            break;
                        case "ServiceProviders":
                            query = query.OrderBy(x => x.HIFIS_Organizations_Client_Barred_Periods.Min(y => y.HIFIS_Organizations.Name));
                            break;
                        case "Modules":
                            query = query.OrderBy(x => x.HIFIS_Barred_Modules.Min(y => isEnglish ? y.HIFIS_ServiceRestrictionsModuleTypes.NameE : y.HIFIS_ServiceRestrictionsModuleTypes.NameF));
                            break;
                        case "StartDate":
                            query = query.OrderBy(x => x.DateStart);
                            break;
                        case "EndDate":
                            query = query.OrderBy(x => x.DateEnd);
                            break;
                        case "ReasonServiceRestricted":
                            query = query.OrderBy(x => isEnglish ? x.HIFIS_ReasonBarredTypes.NameE : x.HIFIS_ReasonBarredTypes.NameF);
                            break;
                        default:
                            query = query.OrderBy(x => x.HIFIS_Clients.HIFIS_People.LastName + ", " + x.HIFIS_Clients.HIFIS_People.FirstName);
                            break;
                    }
                }
            }

            return query;
        }

        #endregion Private
    }
}
