/*
 * Reads and writes goods-and-services records (services, their outreach addresses, goods, goods
 * items and the organizations a goods item is shared with) and converts between the entity rows
 * and the contract objects the service layer returns. Every write method follows the same pattern:
 * validate the contract object, map it onto new or loaded entities, stage changes through
 * repositories that share one unit of work, then save once and report the outcome in a
 * WCFValidationResult. Any exception thrown inside the try is turned into an error result and is
 * not rethrown. Service deletion alone uses its own HIFISEntities context and does not go through
 * the shared unit of work.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;


namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Business rules for goods services and goods items, built on the shared unit of work supplied
    /// by the caller.
    /// </summary>
    class GoodsAndServicesBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Every repository below wraps the same unit of work, so changes staged through any of
        /// them are written together by one UnitOfWork.SaveChanges call.
        /// </summary>
        private DataRepository<HIFIS_Goods> drGoods;
        private DataRepository<HIFIS_Goods_Items> drGoodsItems;
        private DataRepository<HIFIS_Goods_Items_ServiceProviders> drGoodsItemsSP;
        private DataRepository<HIFIS_Services> drServices;
        private DataRepository<HIFIS_Addresses> drAddress;
        private DataRepository<HIFIS_GoodsActivities> drGoodsActivities;
        private DataRepository<HIFIS_Addresses_GeoRegion> drAddressesGeoRegion;
        private DataRepository<HIFIS_Services_SP_Programs> drServiceSPPrograms;

        public GoodsAndServicesBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            // Each repository is built from the same unitOfWork instance, which keeps all staged
            // changes in one commit.
            drGoods = new DataRepository<HIFIS_Goods>(unitOfWork);
            drGoodsItems = new DataRepository<HIFIS_Goods_Items>(unitOfWork);
            drGoodsItemsSP = new DataRepository<HIFIS_Goods_Items_ServiceProviders>(unitOfWork);
            drServices = new DataRepository<HIFIS_Services>(unitOfWork);
            drAddress = new DataRepository<HIFIS_Addresses>(unitOfWork);
            drGoodsActivities = new DataRepository<HIFIS_GoodsActivities>(unitOfWork);
            drAddressesGeoRegion = new DataRepository<HIFIS_Addresses_GeoRegion>(unitOfWork);
            drServiceSPPrograms = new DataRepository<HIFIS_Services_SP_Programs>(unitOfWork);
        }

        /// <summary>
        /// Maps the service row to its full contract and, only when the service has an address,
        /// replaces OutReachAddress with the mapped encampment address.
        /// </summary>
        public GoodsAndServices Get(long serviceID, Authentication authentication)
        {
            HIFIS_Services serviceEF = drServices.GetByID(serviceID);
            GoodsAndServices wcf = GoodsAndServicesMapper.ToWCF(serviceEF, authentication);
            if (serviceEF.AddressID.HasValue)
            {
                HIFIS_Addresses AddressEf = drAddress.GetByID(serviceEF.AddressID);
                wcf.OutReachAddress = OutreachMapper.ToEncampmentAddressWCF(AddressEf, authentication);
            }
            return wcf;
        }

        /// <summary>
        /// With OrgFilter set, rows are first limited to the caller's current organization, and
        /// then the shared filters are applied. The first ToList runs the query in the database, so
        /// the mapper then works on loaded entities in memory.
        /// </summary>
        internal List<GoodsAndServices> GetList(Authentication authentication, GoodsAndServiceFilter filters, bool OrgFilter = false)
        {
            if (OrgFilter)
            {
                return applyFilters(drServices.Get().Where(p => p.OrganizationID == authentication.CurrentOrgID), filters).ToList().Select(ef => GoodsAndServicesMapper.ToWCFMini(ef, authentication)).ToList();
            }
            return applyFilters(drServices.Get(), filters).ToList().Select(ef => GoodsAndServicesMapper.ToWCFMini(ef, authentication)).ToList();
        }

        /// <summary>
        /// The new service and its address are added as a single object graph; the address is
        /// attached through the navigation property, so it is inserted in the same save. Client
        /// state is updated only after the save, and ObjectID then holds the generated ServiceID.
        /// </summary>
        public WCFValidationResult Insert(int clientID, GoodsAndServices wcf, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            // On failed validation TryValidate fills validationResult, and nothing is mapped or
            // saved.
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                try
                {
                    HIFIS_Services efService = GoodsAndServicesMapper.ToEF(wcf, clientID, authentication);
                    if (wcf.OutReachAddress != null)
                    {
                        efService.HIFIS_Addresses = OutreachMapper.ToEncampmentAddressEF(wcf.OutReachAddress, authentication);
                    }

                    drServices.Add(efService);
                    UnitOfWork.SaveChanges();
                    Helper.UpdateClientState(clientID, UnitOfWork);
                    validationResult.ObjectID = efService.ServiceID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }

            return validationResult;
        }

        /// <summary>
        /// The incoming contract is mapped onto the loaded row, and then the outreach address is
        /// reconciled: it can be deleted, updated in place or created, depending on whether the
        /// service already has one and which location fields the caller sent.
        /// </summary>
        public WCFValidationResult Update(GoodsAndServices wcf, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {

                try
                {
                    long serviceId = wcf.ServiceID;
                    HIFIS_Services serviceEF = drServices.GetByID(serviceId);

                    serviceEF = GoodsAndServicesMapper.ToEF(serviceEF, wcf, authentication);
                    // This branch runs only when the service already has an address and the caller
                    // sent address data; any other combination goes to the else branch.
                    if (serviceEF.AddressID != null && wcf.OutReachAddress != null)
                    {
                        serviceEF.HIFIS_Addresses = drAddress.GetByID(serviceEF.AddressID);

                        // With lifted comparisons, a null GeoRegionIDs makes `?.Count <= 0` false.
                        // The address is therefore removed only when the list is present and empty
                        // and both coordinates are null; a null list falls through to the update
                        // branch.
                        if (wcf.OutReachAddress.Latitude == null
                            && wcf.OutReachAddress.Longitude == null
                            && wcf.OutReachAddress.GeoRegionIDs?.Count <= 0)
                        {
                            // Geo-region links are removed before the address row they point to.
                            drAddressesGeoRegion.RemoveAll(g => g.AddressID == serviceEF.AddressID);
                            drAddress.Remove(serviceEF.AddressID);
                        }
                        else
                        {
                            OutreachMapper.ToEncampmentAddressEF(wcf.OutReachAddress, serviceEF.HIFIS_Addresses, authentication);
                            drAddress.Update(serviceEF.HIFIS_Addresses);
                            // A non-empty region list replaces all existing region links for the
                            // address. Example: stored regions {1,2} and incoming {3} leave only
                            // 3.
                            if (wcf.OutReachAddress.GeoRegionIDs?.Count > 0)
                            {
                                drAddressesGeoRegion.RemoveAll(g => g.AddressID == serviceEF.AddressID);
                                var newGeoRegions = wcf.OutReachAddress.GeoRegionIDs.Select(g => PlaceMapper.ToEF_GR(wcf.OutReachAddress, g, authentication)).ToList();
                                drAddressesGeoRegion.Add(newGeoRegions);
                            }
                            else if (wcf.OutReachAddress.Latitude != null && wcf.OutReachAddress.Longitude != null)
                            {
                                drAddressesGeoRegion.RemoveAll(g => g.AddressID == serviceEF.AddressID);
                            }
                        }
                    }
                    else
                    {
                        // A new address is created only if at least one location value is present.
                        // If the service already had an address but the caller sent none, nothing
                        // here runs and the stored address is left as it is.
                        if (wcf.OutReachAddress != null && (wcf.OutReachAddress.Latitude != null || wcf.OutReachAddress.Longitude != null || wcf.OutReachAddress.GeoRegionIDs?.Count > 0))
                        {
                            serviceEF.HIFIS_Addresses = OutreachMapper.ToEncampmentAddressEF(wcf.OutReachAddress, authentication);
                            drAddress.Add(serviceEF.HIFIS_Addresses);
                            // The early save assigns the new AddressID, which is then copied onto
                            // the service's foreign key.
                            UnitOfWork.SaveChanges();
                            serviceEF.AddressID = serviceEF.HIFIS_Addresses.AddressID;
                        }
                    }
                    drServices.Update(serviceEF);
                    // Only the goods activity whose ID matches the contract's GoodsActivitiesID is
                    // marked as updated.
                    drGoodsActivities.Update(serviceEF.HIFIS_GoodsActivities.FirstOrDefault(ga => ga.GoodsActivitiesID == wcf.GoodsActivitiesID));
                    UnitOfWork.SaveChanges();
                    validationResult.ObjectID = serviceId;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;

        }

        /// <summary>
        /// The deletion runs in a fresh HIFISEntities context, so nothing staged in the shared unit
        /// of work is saved here. Dependants are removed before the service row: goods and
        /// activities under the service's first goods activity, the goods activity itself, client
        /// links and program links. If the service has no goods activity, reading its ID throws and
        /// the catch returns an error result.
        /// </summary>
        internal WCFValidationResult DeleteGoodsAndServicesService(int serviceID, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            try
            {
                HIFISEntities entities = new HIFISEntities();
                HIFIS_Services serviceEF = entities.HIFIS_Services.FirstOrDefault(s => s.ServiceID == serviceID);
                var goodsActivitiesID = serviceEF.HIFIS_GoodsActivities.FirstOrDefault().GoodsActivitiesID;
                entities.HIFIS_Goods.RemoveRange(entities.HIFIS_Goods.Where(g => g.GoodsActivitiesID == goodsActivitiesID));
                entities.HIFIS_Activities.RemoveRange(entities.HIFIS_Activities.Where(g => g.GoodsActivitiesID == goodsActivitiesID));
                entities.HIFIS_GoodsActivities.Remove(entities.HIFIS_GoodsActivities.Where(g => g.ServiceID == serviceID).FirstOrDefault());
                entities.HIFIS_Client_Services.RemoveRange(entities.HIFIS_Client_Services.Where(c => c.ServiceID == serviceID));
                entities.HIFIS_Services_SP_Programs.RemoveRange(entities.HIFIS_Services_SP_Programs.Where(s => s.ServiceID == serviceID));
                entities.HIFIS_Services.Remove(serviceEF);
                entities.SaveChanges();
                validationResult.ObjectID = serviceID;
                // Success is set only after SaveChanges returns; any failure before that leaves
                // the result as constructed, with the error added.
                validationResult.ValidationResultCode = ENUMS.CommonClasses.ValidationResultCode.Success;
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
            }

            return validationResult;
        }

        /// <summary>
        /// ObjectID is read after the save so that it holds the database-generated GoodItemID.
        /// </summary>
        internal WCFValidationResult InsertGoodsItems(GoodsItems wcf, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                try
                {
                    HIFIS_Goods_Items efGoodItem = GoodsAndServicesMapper.ToEF(wcf,
                        authentication);
                    drGoodsItems.Add(efGoodItem);
                    UnitOfWork.SaveChanges();
                    validationResult.ObjectID = efGoodItem.GoodItemID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }

            return validationResult;
        }

        /// <summary>
        /// The goods item is mapped onto its stored row. Its service-provider links are then
        /// rebuilt from wcf.OrgIDs: old link rows are removed and one new row is added per
        /// organization ID, all in one save.
        /// </summary>
        internal WCFValidationResult UpdateGoodsItems(GoodsItems wcf, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                try
                {
                    HIFIS_Goods_Items efGoodItem =
                        GoodsAndServicesMapper.ToEF(wcf, drGoodsItems.GetByID(wcf.GoodItemID), authentication);
                    // Clearing the navigation collection and removing the stored link rows drops
                    // every old sharing entry before the new ones are added.
                    efGoodItem.HIFIS_Goods_Items_ServiceProviders.Clear();
                    drGoodsItems.Update(efGoodItem);

                    var goodItemSP = drGoodsItemsSP.Get(x => x.GoodItemID == efGoodItem.GoodItemID).ToList();
                    foreach (HIFIS_Goods_Items_ServiceProviders gisp in goodItemSP)
                    {
                        drGoodsItemsSP.Remove(gisp);
                    }

                    foreach (int orgID in wcf.OrgIDs)
                    {
                        // Each link row copies the row version and audit fields from the goods
                        // item rather than setting its own.
                        drGoodsItemsSP.Add(new HIFIS_Goods_Items_ServiceProviders
                        {
                            GoodItemID = efGoodItem.GoodItemID,
                            OrgID = orgID,
                            HifisRowVersion = efGoodItem.HifisRowVersion,
                            CreatedDate = efGoodItem.CreatedDate,
                            CreatedBy = efGoodItem.CreatedBy,
                            LastUpdatedBy = efGoodItem.LastUpdatedBy,
                            LastUpdatedDate = efGoodItem.LastUpdatedDate
                        });
                    }

                    UnitOfWork.SaveChanges();
                    validationResult.ObjectID = efGoodItem.GoodItemID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }

            return validationResult;
        }

        /// <summary>
        /// An item is returned when the organization owns it or when at least one service-provider
        /// link shares it with that organization.
        /// </summary>
        internal List<GoodsItems> GetListGoodsItems(int organizationID, Authentication authentication)
        {
            var gil = new List<GoodsItems>();
            drGoodsItems.Get()
                .Where(gi => gi.HIFIS_Goods_Items_ServiceProviders.Where(sp => sp.OrgID == organizationID).Any() || gi.OwnerOrgID == organizationID)
                .ToList()
                .ForEach(g => gil.Add(GoodsAndServicesMapper.ToWCF(g, authentication)));
            return gil;
        }

        /// <summary>
        /// Create a list of ListItem for Good type
        /// </summary>
        /// <param name="organizationID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public List<ListItem> GetGoodsItemsListItem(int organizationID, Authentication authentication)
        {
            var gil = new List<ListItem>();
            var good_items = GetListGoodsItems(organizationID, authentication);
            foreach (GoodsItems gi in good_items)
            {
                if (gi.ActiveYN)
                {
                    ListItem item = new ListItem
                    {
                        Value = gi.GoodItemID,
                        Label = @gi.GoodTypeName + " - " + gi.Name,
                    };
                    //Item Label and ID are added to the dropdown
                    gil.Add(item);
                }
            }
            return gil;
        }

        /// <summary>
        /// The mapped item is given a fresh OrgIDs list, which holds one entry per stored
        /// service-provider link. It is empty when the item is shared with no organization.
        /// </summary>
        internal GoodsItems GetGoodsItem(int goodsItemID, Authentication authentication)
        {
            GoodsItems gi = GoodsAndServicesMapper.ToWCF(drGoodsItems.GetByID(goodsItemID), authentication);
            var goodItemSP = drGoodsItemsSP.Get(x => x.GoodItemID == gi.GoodItemID).ToList();
            gi.OrgIDs = new List<int>();
            foreach (HIFIS_Goods_Items_ServiceProviders gisp in goodItemSP)
            {
                gi.OrgIDs.Add(gisp.OrgID);
            }
            return gi;
        }


        internal Good GetGood(int goodID, Authentication authentication)
        {
            HIFIS_Goods good = drGoods.GetByID(goodID);
            return GoodsAndServicesMapper.ToWCF(good, authentication);
        }

        /// <summary>
        /// Returns every good attached to the given goods activity, mapped after the query has been
        /// run.
        /// </summary>
        public List<Good> GetListGood(int GoodsActivitiesID, Authentication authentication)
        {
            return drGoods.Get().Where(g => g.GoodsActivitiesID == GoodsActivitiesID).ToList().Select(ef => GoodsAndServicesMapper.ToWCF(ef, authentication)).ToList();
        }

        /// <summary>
        /// The mapper takes serviceEF by ref, so the service it returns may be a different instance
        /// from the one loaded. The good is mapped onto its stored row, and both are saved in one
        /// call. ObjectID is the service's ID, not the good's.
        /// </summary>
        public WCFValidationResult UpdateGood(Good good, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(good, ref validationResult))
            {
                try
                {
                    HIFIS_Services serviceEF = drServices.GetByID(good.ServiceID);

                    GoodsAndServicesMapper.ToEF(ref serviceEF, good, authentication);

                    HIFIS_Goods goodEF = GoodsAndServicesMapper.ToEF(good, drGoods.GetByID(good.GoodsID), authentication);

                    drGoods.Update(goodEF);
                    drServices.Update(serviceEF);

                    UnitOfWork.SaveChanges();
                    validationResult.ObjectID = (good.ServiceID);
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }

            }

            return validationResult;
        }

        internal WCFValidationResult InsertGood(Good good, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(good, ref validationResult))
            {
                try
                {
                    // The parent service is loaded and marked as updated next to the new good, so
                    // both are written in the same save. ObjectID then takes the generated
                    // GoodsID.
                    HIFIS_Services serviceEF = drServices.GetByID(good.ServiceID);
                    HIFIS_Goods goodEF = GoodsAndServicesMapper.ToEF(good, authentication);

                    drServices.Update(serviceEF);
                    drGoods.Add(goodEF);

                    UnitOfWork.SaveChanges();
                    validationResult.ObjectID = goodEF.GoodsID;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }

            return validationResult;
        }

        /// <summary>
        /// The message is added before the lookup, so it is present whether or not the good exists.
        /// When no good has that ID, nothing is removed, the result code stays as constructed, and
        /// ObjectID still echoes goodID.
        /// </summary>
        internal WCFValidationResult RemoveGood(int goodID, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            validationResult.ValidationMessages.Add("msgDocumentDeleted");
            HIFIS_Goods good = drGoods.GetByID(goodID);
            if (good != null)
            {
                try
                {
                    drGoods.Remove(good);
                    UnitOfWork.SaveChanges();
                    validationResult.ValidationResultCode = ENUMS.CommonClasses.ValidationResultCode.Success;
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResult, ex);
                }
            }
            validationResult.ObjectID = goodID;
            return validationResult;
        }

        /// <summary>
        /// Creates one new service per client ID. Each service gets its own address built from the
        /// same OutReachAddress, and all of them are saved together. Client state and, when
        /// enabled, attestation are then processed per client after the save.
        /// </summary>
        internal WCFValidationResult InsertExpressGood(GoodsAndServices wcf, bool isDefined, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                try
                {
                    // The caller's unit price is saved before wcf.Good is replaced by the
                    // template. It is restored afterwards only when it was set, so a null price
                    // keeps the template's price.
                    decimal? unitPrice = wcf.Good.UnitPrice;
                    HIFIS_Services efService = new HIFIS_Services();
                    if (isDefined)
                    {
                        // For a defined item, the good is built from the stored goods item;
                        // otherwise it is built from the free-form contract fields.
                        wcf.Good = GoodsAndServicesMapper.ToEF_Express(GetGoodsItem((int)wcf.GoodItemID, authentication), authentication);
                    }
                    else
                    {
                        wcf.Good = GoodsAndServicesMapper.ToEF_Quick(wcf, authentication);
                    }

                    if (unitPrice != null) wcf.Good.UnitPrice = unitPrice;
                    foreach (var id in wcf.ClientIDs)
                    {
                        efService = GoodsAndServicesMapper.ToEF_ExpressG(wcf, id, authentication);
                        efService.HIFIS_Addresses = OutreachMapper.ToEncampmentAddressEF(wcf.OutReachAddress, authentication);
                        drServices.Add(efService);
                    }


                    UnitOfWork.SaveChanges();

                    wcf.ClientIDs.ForEach(delegate (int clientId)
                    {
                        Helper.UpdateClientState(clientId, UnitOfWork);
                    });

                    // efService is reassigned on each pass of the loop, so ObjectID is the ID of
                    // the last service added. For example, clients {5, 8} give the ID of client
                    // 8's service.
                    validationResult.ObjectID = efService.ServiceID;
                    if (authentication.AppSettings.IsAttestationEnabled())
                    {
                        foreach (var id in wcf.ClientIDs)
                        {
                            new ClientAttestationBusinessRules(UnitOfWork).ConfirmClientAttestation(id, authentication);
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

        /// <summary>
        /// With ServiceID above zero, the existing service is loaded and extended with a new good;
        /// otherwise a new service graph is mapped and added. The result carries both the service
        /// ID and the goods activity ID.
        /// </summary>
        internal WCFValidationResult InsertDiversionGood(GoodsAndServices wcf, bool isDefined, Authentication authentication)
        {
            var validationResult = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref validationResult))
            {
                try
                {
                    decimal? unitPrice = wcf.Good.UnitPrice;
                    if (isDefined)
                    {
                        wcf.Good = GoodsAndServicesMapper.ToEF_Express(GetGoodsItem((int)wcf.GoodItemID, authentication), authentication);
                    }
                    else
                    {
                        wcf.Good = GoodsAndServicesMapper.ToEF_Quick(wcf, authentication);
                    }
                    if (unitPrice != null) wcf.Good.UnitPrice = unitPrice;

                    HIFIS_Services efService = new HIFIS_Services();
                    if (wcf.ServiceID > 0)
                    {
                        efService = drServices.GetByID(wcf.ServiceID);
                    }
                    foreach (var id in wcf.ClientIDs)
                    {
                        // The mapper is applied to the same efService on each pass of the loop,
                        // and its return value replaces it.
                        efService = GoodsAndServicesMapper.ToEF_DiversionG(efService, wcf, authentication);
                        if (wcf.ServiceID > 0)
                        {
                            drGoodsActivities.Update(efService.HIFIS_GoodsActivities.FirstOrDefault(ga => ga.GoodsActivitiesID == wcf.GoodsActivitiesID));
                            // A program link is added only when the service has none, so an
                            // existing link is never duplicated.
                            if (drServiceSPPrograms.Get(sp => sp.ServiceID == wcf.ServiceID).Count() == 0)
                                drServiceSPPrograms.Add(efService.HIFIS_Services_SP_Programs);
                            // The good with GoodsID 0 is the one just mapped and not yet saved, so
                            // it is the only good added here.
                            drGoods.Add(efService.HIFIS_GoodsActivities.FirstOrDefault().HIFIS_Goods.FirstOrDefault(gs => gs.GoodsID == 0));
                            drServices.Update(efService);
                        }
                        else
                        {
                            drServices.Add(efService);
                        }


                    }
                    // The Diversion result is built after this save because both IDs it reads are
                    // assigned by the database during the save.
                    UnitOfWork.SaveChanges();
                    //order of the code is intentionally placed
                    validationResult.Result = new Diversion()
                    {
                        serviceIDgs = efService.ServiceID,
                        GoodsActivitiesID = efService.HIFIS_GoodsActivities.FirstOrDefault().GoodsActivitiesID
                    };
                }
                catch (Exception ex)
                {
                    // Exceptions here go through the concurrency-conflict formatter instead of the
                    // general error formatter used by the other methods.
                    Helper.FormatConcurrencyConflictValidationResults(ref validationResult, ex);
                }
            }
            return validationResult;
        }

        /// <summary>
        /// The service-type restriction is applied even when filters is null, so callers always
        /// receive goods services only. Each optional filter narrows the query further and is
        /// applied only when its value is present.
        /// </summary>
        private IQueryable<HIFIS_Services> applyFilters(IQueryable<HIFIS_Services> query,
            GoodsAndServiceFilter filters)
        {
            //filter by good service type
            query = query.Where(s => s.ServiceTypeID == 31);

            if (filters == null)
                return query;

            if (filters.ClientID.HasValue)
            {
                query = query.Where(c => c.HIFIS_Client_Services.Any(cs => cs.ClientID == filters.ClientID));
            }

            if (filters.OrganizationID.HasValue)
            {
                // Services from organizations whose PrivacyYN is "N" are kept alongside the filter
                // organization's own services.
                query = query.Where(c => c.HIFIS_Organizations.PrivacyYN == "N" ||
                                         c.OrganizationID == filters.OrganizationID);
            }

            // Example: with DaysPast 7, the range runs from the current time minus seven days to
            // 23:59:59 today. DaysPast 0 sets MinValue and MaxValue, which places no date limit on
            // the results.
            if (filters.DaysPast != null)
            {
                var oldestDate = filters.DaysPast != 0 ? DateTime.Now.Subtract(TimeSpan.FromDays(filters.DaysPast.Value)) : DateTime.MinValue;
                var newestDate = filters.DaysPast != 0 ? DateTime.Today + new TimeSpan(23, 59, 59) : DateTime.MaxValue;
                query = query.Where(d => d.DateStart <= newestDate && d.DateStart >= oldestDate);
            }

            return query;
        }
    }
}
