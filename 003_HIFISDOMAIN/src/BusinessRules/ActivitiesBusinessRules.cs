/*
 * Manages activities, reusable activity items and the service rows they attach to, turning
 * contract objects into entity rows through the mappers and back again. Every repository is built
 * on the one unit of work passed to the constructor, so each write method stages changes across
 * several repositories and commits them with a single SaveChanges call. The write methods share a
 * pattern: validate the contract object, stop early if it fails, map and stage, save, then report
 * the new or affected key in a WCFValidationResult. Any exception is folded into that result
 * instead of being rethrown. The express and diversion inserts reuse GetActivitiesItem to pull a
 * predefined activity template before building services for each client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.Mappers;
using System.Linq.Expressions;
using System.Data.Entity.Infrastructure;
using System.Data;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal class ActivitiesBusinessRules : HIFISServicesBusinessRules
    {
        #region Properties
        /// <summary>
        /// Each repository below is created in the constructor over the same unit of work, so
        /// changes staged in one are saved together with changes staged in another.
        /// </summary>
        DataRepository<HIFIS_Activities> drActivity;
        DataRepository<HIFIS_Activities_Items> drActivitiesItems;
        DataRepository<HIFIS_Activities_Items_ServiceProviders> drActivitiesItemsSP;
        DataRepository<HIFIS_Services_SP_Programs> drServiceSPPrograms;
        DataRepository<HIFIS_GoodsActivities> drGoodsActivities;
        #endregion

        #region Constructors
        public ActivitiesBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            this.drActivity = new DataRepository<HIFIS_Activities>(base.UnitOfWork);
            this.drActivitiesItems = new DataRepository<HIFIS_Activities_Items>(base.UnitOfWork);
            this.drActivitiesItemsSP = new DataRepository<HIFIS_Activities_Items_ServiceProviders>(base.UnitOfWork);
            // drServices is also bound here to the shared unit of work; Update, Insert and both
            // express-style inserts stage service rows through it.
            this.drServices = new DataRepository<HIFIS_Services>(base.UnitOfWork);
            drGoodsActivities = new DataRepository<HIFIS_GoodsActivities>(base.UnitOfWork);
            drServiceSPPrograms = new DataRepository<HIFIS_Services_SP_Programs>(base.UnitOfWork);
        }
        #endregion

        #region Functions
        /// <summary>
        /// Filters on the goods-activity key and hands the predicate to GetList, so these results
        /// also come back newest first.
        /// </summary>
        public List<Activity> GetListForService(int GoodsActivitiesID, Authentication authentication)
        {
            return GetList(g => g.GoodsActivitiesID == GoodsActivitiesID, authentication);
        }
        public List<Activity> GetList(Expression<Func<HIFIS_Activities, bool>> query, Authentication authentication)
        {
            // Sorting by DateStart descending is part of the query; the first ToList materialises
            // the rows so the mapper runs in memory on loaded entities instead of inside the store
            // query.
            return this.drActivity.Get(query)
                .OrderByDescending(o => o.DateStart)
                .ToList()
                .Select((HIFIS_Activities ef) => ActivitiesMapper.ToWCF(ef, authentication))
                .ToList();
        }

        internal Activity SelectActivity(int activityID, Authentication authentication)
        {
            HIFIS.DATA.EntityDataModel.HIFIS_Activities ef = this.drActivity.GetByID(activityID);
            return ActivitiesMapper.ToWCF(ef, authentication);
        }

        public WCFValidationResult Update(Activity activity, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(validationResults: false);
            // TryValidate fills validationResult with messages when the activity fails its rules;
            // in that case nothing is loaded or saved and the result is returned as constructed.
            bool isValid = DataObjectValidator.TryValidate(activity, ref validationResult);
            if (isValid)
            {
                try
                {
                    long serviceId = activity.ServiceID;
                    int activityID = activity.ActivitiesID;
                    HIFIS_Services service = this.drServices.GetByID(activity.ServiceID);
                    // The ref overload writes activity fields onto the loaded service before the
                    // activity row is mapped; both are then staged and committed in one
                    // SaveChanges, so the service and its activity change together.
                    ActivitiesMapper.ToEF(ref service, activity, authentication);
                    HIFIS.DATA.EntityDataModel.HIFIS_Activities ef = ActivitiesMapper.ToEF(activity, this.GetHIFISActivity(activityID), authentication);
                    this.drActivity.Update(ef);
                    this.drServices.Update(service);
                    base.UnitOfWork.SaveChanges();
                    // ObjectID carries the service key, not the activity key, whereas Insert
                    // reports the new activity's ID.
                    validationResult.ObjectID = serviceId;
                }
                catch (Exception ex)
                {
                    // Exceptions, including failures inside SaveChanges, become messages on the
                    // result, so callers receive the failure as a result rather than as an
                    // exception.
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }
        internal HIFIS.DATA.EntityDataModel.HIFIS_Activities GetHIFISActivity(int pActivityID)
        {
            // Returns null when no row has this key; Update passes that value straight to the
            // mapper.
            HIFIS.DATA.EntityDataModel.HIFIS_Activities ha = drActivity.Get(a => a.ActivitiesID == pActivityID).FirstOrDefault();
            return ha;
        }

        internal WCFValidationResult Insert(Activity activity, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(validationResults: false);
            bool isValid = DataObjectValidator.TryValidate(activity, ref validationResult);
            if (isValid)
            {
                try
                {
                    HIFIS_Services service = this.drServices.GetByID(activity.ServiceID);
                    // The service is mapped from the activity and staged as modified before the
                    // new activity row is added, so a single save records both.
                    ActivitiesMapper.ToEF(ref service, activity, authentication);
                    HIFIS.DATA.EntityDataModel.HIFIS_Activities ef = ActivitiesMapper.ToEF(activity, authentication);                    
                    this.drServices.Update(service);
                    this.drActivity.Add(ef);
                    base.UnitOfWork.SaveChanges();
                    // ActivitiesID is read after SaveChanges because Entity Framework fills a
                    // store-generated key into the entity only once the insert has run.
                    validationResult.ObjectID = ef.ActivitiesID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }

        internal WCFValidationResult Delete(int pActivitiesID, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(false);
            // The deleted message is added up front, so it is present on the result even when no
            // row matches or the save throws; only a successful save sets the code to OK.
            validationResult.ValidationMessages.Add("msgDocumentDeleted");
            HIFIS.DATA.EntityDataModel.HIFIS_Activities ef = this.drActivity.Get(null, null, null).Where(a => a.ActivitiesID == pActivitiesID).FirstOrDefault();
            // When no activity has this key nothing is removed, the code stays as constructed, and
            // ObjectID still echoes the requested key.
            if (ef != null)
            {
                try
                {
                    this.drActivity.Remove(ef);
                    base.UnitOfWork.SaveChanges();
                    validationResult.ValidationResultCode = ValidationResultCode.OK;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            validationResult.ObjectID = pActivitiesID;
            return validationResult;
        }

        internal WCFValidationResult InsertActivitiesItems(ActivitiesItems wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(validationResults: false);
            bool isValid = DataObjectValidator.TryValidate(wcf, ref validationResult);
            if (isValid)
            {
                try
                {
                    HIFIS.DATA.EntityDataModel.HIFIS_Activities_Items ef = ActivitiesMapper.ToEF(wcf, authentication);
                    this.drActivitiesItems.Add(ef);
                    base.UnitOfWork.SaveChanges();
                    // The generated item key is available only after SaveChanges has run the
                    // insert.
                    validationResult.ObjectID = ef.ActivitiesItemID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }

        internal WCFValidationResult UpdateActivitiesItems(ActivitiesItems wcf, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(validationResults: false);
            bool isValid = DataObjectValidator.TryValidate(wcf, ref validationResult);
            if (isValid)
            {
                try
                {
                    // The existing item is loaded by key and overwritten by the mapper. Its
                    // service-provider links are then rebuilt from scratch: the navigation
                    // collection is cleared, every stored link row is removed, and one new row is
                    // added for each entry in OrgIDs.
                    HIFIS_Activities_Items activitiesItemsEF = ActivitiesMapper.ToEF(wcf, drActivitiesItems.GetByID(wcf.ActivitiesItemsID), authentication);
                    activitiesItemsEF.HIFIS_Activities_Items_ServiceProviders.Clear();
                    drActivitiesItems.Update(activitiesItemsEF);
                    // For example, with links to orgs 3 and 5 stored and OrgIDs of [5, 7], the
                    // rows for 3 and 5 are removed and rows for 5 and 7 are added. An empty OrgIDs
                    // leaves the item with no links, and a repeated ID produces a repeated row.
                    foreach(var itemSP in drActivitiesItemsSP.Get(s=>s.ActivitiesItemID == activitiesItemsEF.ActivitiesItemID).ToList())
                    {
                        drActivitiesItemsSP.Remove(itemSP);
                    }
                    foreach (var orgID in wcf.OrgIDs)
                    {
                        // Each new link copies the row version and audit fields from the updated
                        // item, so the link rows carry the same stamps as their parent.
                        drActivitiesItemsSP.Add(new HIFIS_Activities_Items_ServiceProviders() {
                            ActivitiesItemID = activitiesItemsEF.ActivitiesItemID,
                            OrgID = orgID,
                            HifisRowVersion = activitiesItemsEF.HifisRowVersion,
                            CreatedDate = activitiesItemsEF.CreatedDate,
                            CreatedBy = activitiesItemsEF.CreatedBy,
                            LastUpdatedBy = activitiesItemsEF.LastUpdatedBy,
                            LastUpdatedDate = activitiesItemsEF.LastUpdatedDate
                        });
                    }
                    // The removals and additions are committed together with the item update in
                    // this one save.
                    base.UnitOfWork.SaveChanges();
                    validationResult.ObjectID = activitiesItemsEF.ActivitiesItemID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }

        internal List<ActivitiesItems> GetListActivitiesItems(int organizationID, Authentication authentication)
        {
            // An item is included when the organisation owns it or appears in one of its
            // service-provider link rows. An item that matches both ways still appears once,
            // because the filter tests each item rather than joining.
            List<ActivitiesItems> entityAi = this.drActivitiesItems.Get()
                                                                   .Where(a => a.HIFIS_Activities_Items_ServiceProviders.Where(i => i.OrgID == organizationID).Any() || a.OwnerOrgID == organizationID)
                                                                   .ToList()
                                                                   .Select((HIFIS_Activities_Items ef) => ActivitiesMapper.ToWCF(ef, authentication)).ToList();
            return entityAi;
        }

        internal ActivitiesItems GetActivitiesItem(int activitiesItemID, Authentication authentication)
        {
            // After mapping, OrgIDs is rebuilt from the link rows, replacing whatever the mapper
            // set; an item with no links gets an empty list.
            ActivitiesItems ai = ActivitiesMapper.ToWCF(this.drActivitiesItems.GetByID(activitiesItemID), authentication);
            List<HIFIS_Activities_Items_ServiceProviders> list = this.drActivitiesItemsSP.Get().Where(s => s.ActivitiesItemID == ai.ActivitiesItemsID).ToList();
            ai.OrgIDs = new List<int>();
            foreach (var item in list)
            {
                ai.OrgIDs.Add(item.OrgID);
            }   
            return ai;
        }

        internal WCFValidationResult InsertExpressService(GoodsAndServices wcf, bool isDefined, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(validationResults: false);
            bool isValid = DataObjectValidator.TryValidate(wcf, ref validationResult);
            if (isValid)
            {
                try
                {
                    // Minutes are captured before Activity is replaced and are written back
                    // afterwards, so the caller's value wins: with a template of 15 minutes and 30
                    // sent by the caller, 30 is saved, while a null from the caller keeps 15.
                    int? minutesToSave = wcf.Activity.Minutes;
                    HIFIS_Services service = new HIFIS_Services();
                    if (isDefined)
                    {
                        // When isDefined is set, a predefined activity item is loaded with its
                        // organisation links through GetActivitiesItem, which needs ActivityItemID
                        // to have a value; otherwise the activity is built from the request
                        // itself.
                        wcf.Activity = ActivitiesMapper.ToEF_Express(GetActivitiesItem(wcf.ActivityItemID.Value, authentication), authentication);                        
                    }
                    else
                    {
                        wcf.Activity = ActivitiesMapper.ToEF_Quick(wcf, authentication);
                    }
                    if (minutesToSave.HasValue)
                        wcf.Activity.Minutes = minutesToSave;
                    // One new service row is staged per client, each with its own encampment
                    // address mapped from the same outreach address; the service variable ends up
                    // holding the last one.
                    foreach (int clientID in wcf.ClientIDs)
                    {
                        service = GoodsAndServicesMapper.ToEF_ExpressA(wcf, clientID, authentication);
                        service.HIFIS_Addresses = OutreachMapper.ToEncampmentAddressEF(wcf.OutReachAddress, authentication);
                        drServices.Add(service);
                    }

                    // Client state is updated only after the services are saved. ObjectID is the
                    // key of the last client's service; with no clients it stays the key of the
                    // unsaved placeholder created above.
                    UnitOfWork.SaveChanges();
                    wcf.ClientIDs.ForEach(clientId => Helper.UpdateClientState(clientId, UnitOfWork));
                    validationResult.ObjectID = service.ServiceID;
                    // Attestation is confirmed for each client only when the application settings
                    // enable it, using a fresh rules object per client that shares this unit of
                    // work. A failure here is caught below after the services have already been
                    // saved.
                    if (authentication.AppSettings.IsAttestationEnabled())
                    {
                        foreach (int clientID in wcf.ClientIDs)
                        {
                            ClientAttestationBusinessRules cabr = new ClientAttestationBusinessRules(UnitOfWork);
                            cabr.ConfirmClientAttestation(clientID, authentication);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
              }
            return validationResult;
        }

        internal List<ListItem> GetActivitiesItemsListItem(int organizationID, Authentication authentication)
        {
            List<ListItem> liResult = new List<ListItem>();
            List<ActivitiesItems> entityAi = GetListActivitiesItems(organizationID, authentication);
            foreach (var item in entityAi)
            {
                // Items whose ActiveYN is not true are left out. The label joins type name and
                // item name, so a type Meal with an item Lunch shows as Meal - Lunch, and the
                // value is the item key.
                if (item.ActiveYN == true)
                {
                    ListItem li = new ListItem() { Label = item.ActivitiesTypeName + " - " + item.Name, Value = item.ActivitiesItemsID };
                    liResult.Add(li);
                }
            }
            return liResult;
        }

        internal WCFValidationResult InsertDiversionActivity(GoodsAndServices wcf, bool isDefined, Authentication authentication)
        {
            WCFValidationResult validationResult = new WCFValidationResult(validationResults: false);
            bool isValid = DataObjectValidator.TryValidate(wcf, ref validationResult);
            if (isValid)
            {
                try
                {
                    // This is the same minutes override as in InsertExpressService: the caller's
                    // value replaces the template's when present.
                    int? minutesToSave = wcf.Activity.Minutes;
                    if (isDefined)
                    {
                        wcf.Activity = ActivitiesMapper.ToEF_Express(GetActivitiesItem(wcf.ActivityItemID.Value, authentication), authentication);                        
                    }
                    else
                    {
                        wcf.Activity = ActivitiesMapper.ToEF_Quick(wcf, authentication);
                    }
                    if (minutesToSave.HasValue)
                        wcf.Activity.Minutes = minutesToSave;

                    // A positive ServiceID adds the diversion to an existing service loaded by
                    // key; otherwise a new service object is filled in and added.
                    HIFIS_Services service = new HIFIS_Services();
                    if (wcf.ServiceID > 0)
                    {
                        service = this.drServices.GetByID(wcf.ServiceID);
                    }
                    foreach (var clientID in wcf.ClientIDs)
                    {
                        // Each pass maps the request onto the same service object, so with several
                        // clients the mapper runs repeatedly on that one object.
                        service = HIFIS.DOMAIN.Mappers.GoodsAndServicesMapper.ToEF_DiversionA(service, wcf, authentication);
                        if (wcf.ServiceID > 0)
                        {
                            // For an existing service, the goods activity matching
                            // GoodsActivitiesID is marked for update, a service-provider program
                            // row is added only when the service has none yet, and the activity
                            // whose ActivitiesID is still 0 is added as new.
                            drGoodsActivities.Update(service.HIFIS_GoodsActivities.FirstOrDefault(ga => ga.GoodsActivitiesID == wcf.GoodsActivitiesID));                                
                            if (drServiceSPPrograms.Get(sp => sp.ServiceID == wcf.ServiceID).Count() == 0)
                                    drServiceSPPrograms.Add(service.HIFIS_Services_SP_Programs);
                            drActivity.Add(service.HIFIS_GoodsActivities.FirstOrDefault().HIFIS_Activities.FirstOrDefault(gs => gs.ActivitiesID == 0));
                            this.drServices.Update(service);
                        }
                        else
                        {
                            this.drServices.Add(service);
                        }
                    }

                    UnitOfWork.SaveChanges();
                    // The result carries the service key and the first goods activity's key, both
                    // read after SaveChanges so that generated values are filled in.
                    Diversion diversion = new Diversion() {serviceIDgs = service.ServiceID, GoodsActivitiesID = service.HIFIS_GoodsActivities.FirstOrDefault().GoodsActivitiesID };
                    validationResult.Result = diversion;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }
        #endregion
    }
}
