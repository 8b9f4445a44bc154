/*
 * Business rules for bulletins: reading one bulletin or a filtered list, inserting and updating
 * them, deleting, closing, and recording a user's acknowledgement. Every repository is built on
 * the one UnitOfWork passed to the constructor, so changes staged through any of them are written
 * together by UnitOfWork.SaveChanges. Acknowledge is the exception: it opens its own HIFISEntities
 * context and saves there. GetList and GetUserList share applyFilters, which builds on the
 * bulletin query before it runs. Insert and Update both call UpdateProvidersForBulletins before
 * saving, so the links to service-provider organizations are saved in the same SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity.Validation;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Common;

using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.ENUMS;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;

namespace HIFIS.DOMAIN.BusinessRules
{
    class BulletinsBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Repositories over the bulletin tables and their link tables; all are bound to the same
        /// UnitOfWork in the constructor.
        /// </summary>
        protected DATA.Repositories.DataRepository<HIFIS_Clients> drClients;
        protected DATA.Repositories.DataRepository<HIFIS_Bulletins> drBulletins;
        protected DATA.Repositories.DataRepository<HIFIS_Bulletins_Users> drBulletinsUsers;
        protected DATA.Repositories.DataRepository<HIFIS_Bulletins_Clients> drBulletinsClients;
        protected DATA.Repositories.DataRepository<HIFIS_BulletinsOrganizations> drBulletinsOrgs;
        protected DATA.Repositories.DataRepository<HIFIS_Organizations> drOrgs;
        protected DATA.Repositories.DataRepository<HIFIS_People> drPeople;
        protected DATA.Repositories.DataRepository<HIFIS_UserProfiles> drUserProfile;

        /// <summary>
        /// Default contructor
        /// </summary>
        /// <param name="UnitOfWork">The current UnitOfWork</param>
        public BulletinsBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            // Each repository gets the same UnitOfWork, so a later SaveChanges on it commits
            // changes from all of them at once.
            drClients = new DATA.Repositories.DataRepository<HIFIS_Clients>(UnitOfWork);
            drBulletins = new DATA.Repositories.DataRepository<HIFIS_Bulletins>(UnitOfWork);
            drBulletinsUsers = new DATA.Repositories.DataRepository<HIFIS_Bulletins_Users>(UnitOfWork);
            drBulletinsClients = new DATA.Repositories.DataRepository<HIFIS_Bulletins_Clients>(UnitOfWork);
            drBulletinsOrgs = new DATA.Repositories.DataRepository<HIFIS_BulletinsOrganizations>(UnitOfWork);
            drOrgs = new DATA.Repositories.DataRepository<HIFIS_Organizations>(UnitOfWork);
            drPeople = new DATA.Repositories.DataRepository<HIFIS_People>(UnitOfWork);
            drUserProfile = new DATA.Repositories.DataRepository<HIFIS_UserProfiles>(UnitOfWork);
        }

        /// <summary>
        /// Loads one bulletin by ID, maps it to the contract type, then fills ServiceProviders with
        /// the organization IDs from the bulletin–organization link table.
        /// </summary>
        internal Bulletin Get(int bulletinID, Authentication authentication)
        {
            Bulletin wcf = new Bulletin();

            HIFIS_Bulletins b = drBulletins.GetByID(bulletinID);
            wcf = BulletinsMapper.ToWCFList(b, authentication);
            // The link rows are matched on the mapped BulletinID rather than the argument.
            wcf.ServiceProviders =
                                    drBulletinsOrgs.Get(wl => wl.BulletinID == wcf.BulletinID)
                                        .Select(wl => wl.OrganizationID).ToList<int>();


            return wcf;
        }

        /// <summary>
        /// Returns summary rows for the bulletins that pass the filters; filters must not be null
        /// here, because the projection reads filters.GetServiceProviders.
        /// </summary>
        internal List<BulletinMeta> GetList(Authentication authentication, BulletinFilter filters)
        {

            // Chooses whether priority names come from the English (NameE) or French (NameF)
            // column.
            var isEnglish = BaseTableMapper.isEnglish(authentication);

            var query = applyFilters(
                                    drBulletins.Get(),
                                    filters,
                                    authentication
                           );

            // The first Select runs as part of the database query. AsEnumerable then switches to
            // memory, so BaseTableMapper.OrgNames can run on the loaded organizations. The Where
            // on organizations ignores its row and depends only on filters.GetServiceProviders.
            // When that flag is false, both Orgs and OrgIDs come back as empty lists. When it is
            // true, the lists hold every linked organization. Client names are built as "LastName,
            // FirstName".
            var wcf = query.Select(b => new
            {
                BulletinID = b.BulletinID,
                b.HIFIS_BulletinPriorityTypes.NameE,
                BulletinPriorityTypeName = isEnglish ? b.HIFIS_BulletinPriorityTypes.NameE : b.HIFIS_BulletinPriorityTypes.NameF,
                DateStart = b.DateStart,
                DateEnd = b.DateEnd,
                Subject = b.Subject,
                Clients = b.HIFIS_Bulletins_Clients.Select(cs => new ClientMeta()
                 {
                     ClientID = cs.ClientID,
                     FullName = cs.HIFIS_Clients.HIFIS_People.LastName + ", " + cs.HIFIS_Clients.HIFIS_People.FirstName

                 }).ToList(),
                Orgs = b.HIFIS_BulletinsOrganizations.Where(bo => filters.GetServiceProviders).Select(o => o.HIFIS_Organizations).ToList(),
                OrgIDs = b.HIFIS_BulletinsOrganizations.Where(bo => filters.GetServiceProviders).Select(o => o.HIFIS_Organizations.OrganizationID).ToList(),
                OwnerOrgID = b.OwnerOrgID

            }).AsEnumerable().Select(b => new BulletinMeta()
            {
                BulletinID = b.BulletinID,
                BulletinPriorityTypeName = b.BulletinPriorityTypeName,
                DateStart = b.DateStart,
                DateEnd = b.DateEnd,
                Subject = b.Subject,
                Clients = b.Clients,
                OrgNames = BaseTableMapper.OrgNames(b.Orgs, authentication),
                OrgIDs = b.OrgIDs,
                OwnerOrgID = b.OwnerOrgID

            }).ToList<BulletinMeta>();

            return wcf;
        }

        internal BulletinList GetUserList(Authentication authentication, BulletinFilter filters)
        {

            List<HIFIS_Bulletins> userbulletins = new List<HIFIS_Bulletins>();

            // applyFilters returns the query unchanged when filters is null, so a null filter
            // loads every bulletin.
            userbulletins = applyFilters(drBulletins.Get(), filters, authentication).ToList<HIFIS_Bulletins>();


            var wcf = new BulletinList();




            return wcf;
        }

        /// <summary>
        /// Creates a bulletin from the contract object, stages its provider links, and saves. Only
        /// DbUpdateConcurrencyException is caught and turned into validation messages; other
        /// exceptions propagate to the caller.
        /// </summary>
        internal WCFValidationResult Insert(Bulletin bulletin, Authentication authentication)
        {


            var validationResult = new WCFValidationResult(false);

            try
            {
                HIFIS_Bulletins b = BulletinsMapper.ToEF(new HIFIS_Bulletins(), bulletin, authentication);

                // The current user's ID comes from the user cache and is stamped as the last
                // updater.
                b.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;

                this.drBulletins.Add(b);

                // Provider links are staged before SaveChanges, so the bulletin and its links are
                // written together.
                this.UpdateProvidersForBulletins(bulletin, authentication);


                //save
                this.UnitOfWork.SaveChanges();

                // BulletinID is read only after SaveChanges, once the saved entity carries its
                // stored key.
                validationResult.ObjectID = b.BulletinID.ToString();

                // With attestation enabled, each client linked to the new bulletin gets a
                // ConfirmClientAttestation call, on the same UnitOfWork.
                if (authentication.AppSettings.IsAttestationEnabled())
                {
                    //IF the above bulletin referenced a client, confirm client attestations for those clients
                    if (b.HIFIS_Bulletins_Clients != null)
                    {
                        foreach (var v in b.HIFIS_Bulletins_Clients)
                        {
                            ClientAttestationBusinessRules cabr = new ClientAttestationBusinessRules(this.UnitOfWork);
                            cabr.ConfirmClientAttestation(v.ClientID, authentication);
                        }

                    }
                }
            }
            catch (DbUpdateConcurrencyException ce)
            {
                // A concurrency conflict on save is reported through the validation result instead
                // of being thrown.
                Helper.FormatConcurrencyConflictValidationResults(ref validationResult, ce);
            }

            return validationResult;
        }

        /// <summary>
        /// Saves a bulletin. The contract object is validated first, and nothing is written if
        /// validation fails. A non-zero BulletinID updates the existing row. Zero creates a new
        /// bulletin with an unacknowledged user row for each non-template user profile.
        /// </summary>
        internal WCFValidationResult Update(Bulletin bulletin, Authentication authentication)
        {
            int BulletinID = bulletin.BulletinID;

            WCFValidationResult validationResult = new WCFValidationResult(false);
            HIFIS_Bulletins tempbulletin = new HIFIS_Bulletins();

            if (DataObjectValidator.TryValidate(bulletin, ref validationResult))
            {

                // The existing row is looked up before the ID check. For ID 0 the lookup result is
                // replaced in the else branch.
                tempbulletin = drBulletins.Get(f => f.BulletinID.Equals(BulletinID)).FirstOrDefault();
                if (BulletinID != 0)
                {
                    try
                    {
                        // The client links are rebuilt instead of merged: every stored link for
                        // this bulletin is removed, then the links the mapper left on the entity
                        // are added back.
                        tempbulletin = BulletinsMapper.ToEF(tempbulletin, bulletin, authentication);
                        //remove what EF thinks should be kept. yes it's weird.
                        this.drBulletinsClients.RemoveAll(bc => bc.BulletinID == bulletin.BulletinID)
                                                .Add(tempbulletin.HIFIS_Bulletins_Clients);

                        this.drBulletins.Update(tempbulletin);
                        // Provider links are synced in the same unit of work, so the bulletin and
                        // its links are saved together.
                        this.UpdateProvidersForBulletins(bulletin, authentication);


                        UnitOfWork.SaveChanges();
                        validationResult.ObjectID = tempbulletin.BulletinID;
                    }
                    catch (DbUpdateConcurrencyException ce)
                    {
                        Helper.FormatConcurrencyConflictValidationResults(ref validationResult, ce);
                    }
                }
                else
                {
                    try
                    {
                        // New bulletin: each user profile gets a link row with AcknowledgedYN "N".
                        // Because applyFilters' open-only filter excludes a bulletin once any row
                        // exists for the user, these rows also affect that filter.
                        tempbulletin = BulletinsMapper.ToEF(new HIFIS_Bulletins(), bulletin, authentication);

                        //set up new bulletin users, not yet acknowledged
                        foreach (UserProfile profile in getprofiles(authentication))
                        {
                            var bulletinuser = new HIFIS_Bulletins_Users();
                            bulletinuser.UserID = profile.UserID;
                            bulletinuser.AcknowledgedYN = "N";
                            bulletinuser.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;;
                            tempbulletin.HIFIS_Bulletins_Users.Add(bulletinuser);
                        }
                        // The bulletin is stamped with the current user before it is added.
                        tempbulletin.LastUpdatedBy = HIFISUserCache.GetUserVitals(authentication).UserID;
                        drBulletins.Add(tempbulletin);
                        this.UpdateProvidersForBulletins(bulletin, authentication);
                        UnitOfWork.SaveChanges();
                        validationResult.ObjectID = tempbulletin.BulletinID.ToString();
                    }
                    catch (DbUpdateConcurrencyException ce)
                    {
                        Helper.FormatConcurrencyConflictValidationResults(ref validationResult, ce);
                    }

                }


            }

            return validationResult;
        }

        internal WCFValidationResult DeleteBulletin(int pBulletinID, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            // The "deleted" message is added before the delete is tried, so it stays in the result
            // even when the delete fails.
            validationResult.ValidationMessages.Add("msgBulletinDeleted");
            try
            {
                // Any exception from the remove or the save is caught and formatted into the
                // result.
                this.drBulletins.Remove(pBulletinID);
                this.UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }

            return validationResult;
        }

        /// <summary>
        /// Records that the current user has acknowledged a bulletin. A row is added only when the
        /// user has none for this bulletin. An existing row is left as is, and the result keeps its
        /// initial state.
        /// </summary>
        internal WCFValidationResult Acknowledge(int bulletinID, Authentication authentication)
        {
            var result = new WCFValidationResult(false);

            int userID = HIFISUserCache.GetUserVitals(authentication).UserID;

            // Works through a separate HIFISEntities context, not the UnitOfWork, so this save
            // does not include changes pending on the repositories.
            HIFISEntities db = new HIFISEntities();

            HIFIS_Bulletins_Users user =
                                    db.HIFIS_Bulletins_Users.FirstOrDefault(ub => ub.BulletinID == bulletinID && ub.UserID == userID);
            if (user == null)
            {
                try
                {
                    user = new HIFIS_Bulletins_Users();
                    user.BulletinID = bulletinID;
                    user.UserID = userID;
                    user.AcknowledgedYN = "Y";
                    user.LastUpdatedBy = userID;

                    db.HIFIS_Bulletins_Users.Add(user);
                    db.SaveChanges();

                    result.ValidationResultCode = ValidationResultCode.Valid;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Closes a bulletin by moving its end date to yesterday. An unknown ID leaves the result
        /// at its initial state, but ObjectID is still set.
        /// </summary>
        internal WCFValidationResult Close(int bulletinID, Authentication authentication)
        {
            var result = new WCFValidationResult(false);

            result.ValidationMessages.Add("msgBulletinClosed");

            HIFIS_Bulletins bulletin = drBulletins.Get().Where(f => f.BulletinID == bulletinID).FirstOrDefault();

            if (bulletin != null)
            {
                try
                {
                    // Setting DateEnd to Today minus one day makes both the ShowAll == false
                    // filter and the open-only filter (DateEnd >= Today) exclude the bulletin from
                    // today on.
                    bulletin.DateEnd = DateTime.Today.AddDays(-1);
                    drBulletins.Update(bulletin);
                    UnitOfWork.SaveChanges();
                    result.ValidationResultCode = ValidationResultCode.Valid;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            result.ObjectID = Convert.ToString(bulletinID);

            return result;

        }

        /// <summary>
        /// Returns every user profile that is not a template, as listed by UsersBusinessRules on
        /// the same UnitOfWork.
        /// </summary>
        internal List<UserProfile> getprofiles(Authentication authentication)
        {

            List<UserProfile> profiles = new List<UserProfile>();

            var ubr = new UsersBusinessRules(UnitOfWork);

            profiles.AddRange(ubr.GetList(authentication, new UsersFilter()
            {
                IsTemplate = false,
            }));

            return profiles;
        }

        /// <summary>
        /// Syncs a bulletin's organization links to wcf.ServiceProviders, which must not be null.
        /// Example: stored links {1,2,3} and ServiceProviders {2,4} give removal candidates {1,3}.
        /// Those pass through Helper.HasRightsTo first. Then 4 is added, being the only requested
        /// ID not already stored.
        /// </summary>
        internal void UpdateProvidersForBulletins(Bulletin wcf, Authentication authentication)
        {
            // Only candidates returned by Helper.HasRightsTo for the current right are removed.
            // Links filtered out there stay in place even though they are absent from
            // ServiceProviders.
            var setToRemove =
                Helper.HasRightsTo(
                                    drBulletinsOrgs
                                        .Get(x => x.BulletinID == wcf.BulletinID && !wcf.ServiceProviders.Contains(x.OrganizationID))
                                        .Select(y => y.OrganizationID).ToList(), authentication.CurrentRightID, authentication);


            drBulletinsOrgs.RemoveAll(ef => ef.BulletinID == wcf.BulletinID && setToRemove.Contains(ef.OrganizationID));

            // The stored links are read again after the removal, and Except keeps only the
            // requested IDs not yet linked, so no duplicate link rows are added.
            var current = drBulletinsOrgs.Get(x => x.BulletinID == wcf.BulletinID).Select(b => b.OrganizationID).ToList();

            foreach (var orgid in wcf.ServiceProviders.Except(current))
            {
                drBulletinsOrgs.Add(new HIFIS_BulletinsOrganizations() { OrganizationID = orgid, BulletinID = wcf.BulletinID });
            }

        }

        /// <summary>
        /// Narrows and orders the bulletin query from the filter fields. Each condition is added
        /// only when its field is set, and the query is not run here.
        /// </summary>
        private IQueryable<HIFIS_Bulletins> applyFilters(IQueryable<HIFIS_Bulletins> query, BulletinFilter filters, Authentication authentication)
        {
            // A null filter returns the query unchanged.
            if (filters == null) return query;

            //Check ClientID is not null (if it is then we do not get a list back when we call this
            if (filters.ClientID != null)
            {
                query = query.Where(b => b.HIFIS_Bulletins_Clients.Any(c => c.ClientID == filters.ClientID));
            }


            if (filters.OrganizationID != null)
            {
                query = query.Where(b => b.HIFIS_BulletinsOrganizations.Any(o => o.OrganizationID == filters.OrganizationID));
            }


            // With ShowAll explicitly false, bulletins with no end date or an end date of today or
            // later are kept. A null ShowAll applies no date limit.
            if (filters.ShowAll != null && filters.ShowAll == false)
            {
                query = query.Where(si => (si.DateEnd == null || si.DateEnd >= DateTime.Today));
            }

            if (filters.DaysPast != null)
            {
                // DaysPast 0 means no start-date limit. Otherwise DateStart must fall between now
                // minus N days and 23:59:59 today. Example: DaysPast 7 keeps bulletins starting
                // from exactly seven days before the current time up to the end of today.
                var oldestDate = filters.DaysPast == 0 ? DateTime.MinValue : DateTime.Now.Subtract(TimeSpan.FromDays((double)filters.DaysPast));
                var newestDate = filters.DaysPast == 0 ? DateTime.MaxValue : DateTime.Today + new TimeSpan(23, 59, 59);
                query = query.Where(d => d.DateStart <= newestDate && d.DateStart >= oldestDate);
            }

            if (filters.BulletinsListSortTypeID != null)
            {
                // Sort codes: 1 is end date descending, 2 is priority type descending, 3 is end
                // date ascending, 4 is priority type ascending. Any other value leaves the order
                // as it is.
                int? order = (int?)filters.BulletinsListSortTypeID;
                if (order == 3)
                {
                    query = query.OrderBy(b => b.DateEnd);
                }
                else if (order == 1)
                {
                    query = query.OrderByDescending(b => b.DateEnd);
                }
                else if (order == 4)
                {
                    query = query.OrderBy(f => f.BulletinPriorityTypeID);
                }
                else if (order == 2)
                {
                    query = query.OrderByDescending(f => f.BulletinPriorityTypeID);
                }

            }

            if (filters.GetOpenOnly == true)
            {
                int userID = HIFISUserCache.GetUserVitals(authentication).UserID;

                // Open-only keeps bulletins that have no user row at all for the current user,
                // whatever its AcknowledgedYN, and whose start date is on or before today and end
                // date on or after today. A bulletin without an end date fails the DateEnd
                // comparison and is dropped.
                query = query.Where(b =>
                                        b.HIFIS_Bulletins_Users.Where(b_u => b_u.UserID == userID).Count() <= 0
                                        && b.DateStart <= DateTime.Today
                                        && b.DateEnd >= DateTime.Today);
            }
            return query;
        }
    }
}
