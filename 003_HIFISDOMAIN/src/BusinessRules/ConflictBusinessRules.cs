/*
 * Reads, saves and deletes conflict records between two people, mapping between the contract
 * Conflict type and the HIFIS_Conflicts entity. Listing builds one query from an optional
 * organisation restriction plus the ConflictFilter criteria, runs it once and maps each row to the
 * short form. Saving either adds a new conflict or updates an existing one. For an existing
 * conflict it deletes all of its type, location and referral link rows, adds the submitted sets
 * back, and then updates the conflict itself. All repositories share the one unit of work, so each
 * save or delete is stored by a single SaveChanges call.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal class ConflictBusinessRules : BaseBusinessRules
    {
        private DataRepository<HIFIS_Conflicts> drConflicts;

        public ConflictBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            drConflicts = new DataRepository<HIFIS_Conflicts>(unitOfWork);
        }

        internal List<Conflict> GetList(Authentication authentication, ConflictFilter filters, bool OrgFilter = false)
        {
            // With OrgFilter set, only conflicts of the caller's current organisation or with no
            // organisation at all are passed on to the other filters.
            if (OrgFilter)
            {
                return applyFilters(drConflicts.Get().Where(p => p.OrgID == authentication.CurrentOrgID || p.OrgID == null), filters)
                                  .ToList()
                                  .Select(ef => ef.ToWCF_Mini(authentication)).ToList();
            }
            else
            {
                // List rows use the short ToWCF_Mini form after the query has run, while Get uses
                // the full ToWCF for a single conflict.
                return applyFilters(drConflicts.Get(), filters)
                                  .ToList()
                                  .Select(ef => ef.ToWCF_Mini(authentication)).ToList();
            }
        }

        internal Conflict Get(int conflictID, Authentication authentication)
        {
            var ef = drConflicts.GetByID(conflictID);
            return ef.ToWCF(authentication);
        }

        ///<summary> Inserts a new Conflict if conflict.ConflictID = 0 and updates otherwise</summary>
        public WCFValidationResult InsertOrUpdateConflict(Conflict conflict, Authentication authentication)
        {
            // Converting Conflict to HIFIS_Conflicts
            WCFValidationResult validationResults = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(conflict, ref validationResults))
            {
                var ef = conflict.ToEF(authentication);
                // The first person comes from the client record of FirstClientID rather than from
                // the contract object; this lookup is outside the try, so a failure here reaches
                // the caller instead of the result.
                ef.FirstPersonID = new ClientBusinessRules(UnitOfWork).GetClient(conflict.FirstClientID).PersonID;

                try
                {
                    // A ConflictID of 0 marks a new conflict; any other value is treated as an
                    // existing row to update.
                    if (ef.ConflictID == 0)
                    {
                        // Inserting New Conflict
                        drConflicts.Add(ef);
                    }
                    else
                    {
                        // Each link collection is replaced rather than merged. Every stored row
                        // for this conflict is removed and the mapped rows are added again, so a
                        // value left out of the submitted conflict is deleted. When the mapped
                        // collection is null, the stored rows are still removed and none are
                        // added.
                        if (ef.HIFIS_Conflicts_ConflictTypes != null)
                            new DataRepository<HIFIS_Conflicts_ConflictTypes>(UnitOfWork)
                                .RemoveAll(ct => ct.ConflictID == ef.ConflictID).Add(ef.HIFIS_Conflicts_ConflictTypes);
                        else
                            new DataRepository<HIFIS_Conflicts_ConflictTypes>(UnitOfWork)
                                .RemoveAll(ct => ct.ConflictID == ef.ConflictID);

                        if (ef.HIFIS_Conflicts_LocationTypes != null)
                            new DataRepository<HIFIS_Conflicts_LocationTypes>(UnitOfWork)
                                .RemoveAll(lt => lt.ConflictID == ef.ConflictID).Add(ef.HIFIS_Conflicts_LocationTypes);
                        else
                            new DataRepository<HIFIS_Conflicts_LocationTypes>(UnitOfWork)
                                .RemoveAll(lt => lt.ConflictID == ef.ConflictID);

                        if (ef.HIFIS_Conflicts_RefferedBy != null)
                            new DataRepository<HIFIS_Conflicts_RefferedBy>(UnitOfWork)
                                .RemoveAll(rb => rb.ConflictID == conflict.ConflictID).Add(ef.HIFIS_Conflicts_RefferedBy);
                        else
                            new DataRepository<HIFIS_Conflicts_RefferedBy>(UnitOfWork)
                                .RemoveAll(rb => rb.ConflictID == conflict.ConflictID);

                        if (ef.HIFIS_Conflicts_RefferedTo != null)
                            new DataRepository<HIFIS_Conflicts_RefferedTo>(UnitOfWork)
                                .RemoveAll(rt => rt.ConflictID == conflict.ConflictID).Add(ef.HIFIS_Conflicts_RefferedTo);
                        else
                            new DataRepository<HIFIS_Conflicts_RefferedTo>(UnitOfWork)
                                .RemoveAll(rt => rt.ConflictID == conflict.ConflictID);

                        // The update is queued after the link changes so that all of them are
                        // committed together by the SaveChanges below.
                        drConflicts.Update(ef);
                    }
                    // Save the changes into DB
                    UnitOfWork.SaveChanges();
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResults, e);
                }

            }
            return validationResults;
        }

        public WCFValidationResult Remove(int conflictID, Authentication authentication)
        {
            var ef = drConflicts.GetByID(conflictID);
            WCFValidationResult validationResults = new WCFValidationResult(false);
            try
            {
                // Link rows that point at this conflict are queued for deletion before the
                // conflict itself, and everything is committed in one SaveChanges; a null
                // collection skips its delete.
                if (ef.HIFIS_Conflicts_ConflictTypes != null)
                    new DataRepository<HIFIS_Conflicts_ConflictTypes>(UnitOfWork)
                        .RemoveAll(ct => ct.ConflictID == ef.ConflictID);
                if (ef.HIFIS_Conflicts_LocationTypes != null)
                    new DataRepository<HIFIS_Conflicts_LocationTypes>(UnitOfWork)
                        .RemoveAll(ct => ct.ConflictID == ef.ConflictID);
                if (ef.HIFIS_Conflicts_RefferedBy != null)
                    new DataRepository<HIFIS_Conflicts_RefferedBy>(UnitOfWork)
                        .RemoveAll(ct => ct.ConflictID == ef.ConflictID);
                if (ef.HIFIS_Conflicts_RefferedTo != null)
                    new DataRepository<HIFIS_Conflicts_RefferedTo>(UnitOfWork)
                        .RemoveAll(ct => ct.ConflictID == ef.ConflictID);

                drConflicts.Remove(ef);
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResults, e);
            }
            return validationResults;
        }

        #region Helpers

        private IQueryable<HIFIS_Conflicts> applyFilters(IQueryable<HIFIS_Conflicts> query, ConflictFilter filters)
        {
            // A null filter object leaves the query unchanged; each property that is set adds one
            // more Where, so the criteria combine with AND.
            if (filters is null) return query;

            // Keeps conflicts where either of the two people on the conflict has a client record
            // with the requested ClientID.
            if (filters.ClientID != null)
                query = query.Where(c => c.HIFIS_People.HIFIS_Clients.Any(id => id.ClientID == filters.ClientID)
                                         || c.HIFIS_People1.HIFIS_Clients.Any(id => id.ClientID == filters.ClientID));

            // A conflict passes if its organisation is marked "N" for privacy, or if its
            // organisation ID or its OrgID equals the requested one.
            if (filters.OrganizationID != null)
                query = query.Where(c => c.HIFIS_Organizations.PrivacyYN == "N"
                                         || (int?)c.HIFIS_Organizations.OrganizationID == filters.OrganizationID
                                         || c.OrgID == filters.OrganizationID);

            // The window applies to DateStart. A DaysPast of 0 removes both bounds. For example, a
            // DaysPast of 7 keeps conflicts starting from exactly seven days before the current
            // moment up to 23:59:59 today, so later start dates are left out.
            if (filters.DaysPast != null)
            {
                DateTime oldestDate = ((double)filters.DaysPast == 0) ? DateTime.MinValue : DateTime.Now.Subtract(TimeSpan.FromDays((double)filters.DaysPast));
                DateTime newestDate = ((double)filters.DaysPast == 0) ? DateTime.MaxValue : DateTime.Today + new TimeSpan(23, 59, 59);
                query = query.Where(d => d.DateStart <= newestDate && d.DateStart >= oldestDate);
            }

            // The query has not run yet here; callers run it with ToList.
            return query;
        }

        #endregion

    }
}
