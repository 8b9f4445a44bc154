/*
 * Serves housing-unit inventory, maintenance, landlord, photo and subsidy operations. It turns
 * filter and contract objects into Entity Framework queries and entity changes, then maps entities
 * back to contract objects through the mapper classes. Reads start from the shared repositories
 * and are narrowed by the private filter helpers. Most writes validate the incoming object with
 * DataObjectValidator, stage entities in the repositories and commit them with one
 * UnitOfWork.SaveChanges. Update, GetSubsidiesList and DeleteSubsidyService open their own
 * HIFISEntities context instead. Exceptions raised inside the write methods' try blocks become
 * messages on the returned WCFValidationResult through Helper.FormatErrorMessageValidationResults.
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
using System.Linq;
using System.Text.RegularExpressions;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Derives from BaseBusinessRules, which receives the same unit of work and supplies the
    /// UnitOfWork property that the write methods commit through.
    /// </summary>
    class HousingUnitBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Repositories over the houses table and its related tables. The constructor builds all of
        /// them on one unit of work, so a change staged through one is saved by the same
        /// SaveChanges call as changes staged through the others.
        /// </summary>
        DataRepository<HIFIS_Houses> drHousingUnit;
        DataRepository<HIFIS_Houses_HouseStatus> drHouseStatus;
        DataRepository<HIFIS_House_HouseAttributes> drHouseAttributes;
        DataRepository<HIFIS_HousePhotos> drHousePhotos;
        DataRepository<HIFIS_People> drPeople;
        DataRepository<HIFIS_HouseMaintenance> drHouseMaintenance;
        DataRepository<HIFIS_HousingSubsidy> drHouseSubsidy;
        /// <summary>
        /// Used only to check that a named maintenance worker holds the contractor-worker role
        /// before maintenance rows are saved.
        /// </summary>
        PeopleVitalsBusinessRules pvRules;


        /// <summary>
        /// Builds every repository and the people-vitals rules on the passed unit of work.
        /// UnitOfWork.SaveChanges in the methods below therefore commits work staged through any of
        /// them.
        /// </summary>
        internal HousingUnitBusinessRules(UnitOfWork _unitOfWork)
            : base(_unitOfWork)
        {
            drHousingUnit = new DataRepository<HIFIS_Houses>(_unitOfWork);
            drHouseStatus = new DataRepository<HIFIS_Houses_HouseStatus>(_unitOfWork);
            drHouseAttributes = new DataRepository<HIFIS_House_HouseAttributes>(_unitOfWork);
            drHousePhotos = new DataRepository<HIFIS_HousePhotos>(_unitOfWork);
            pvRules = new PeopleVitalsBusinessRules(_unitOfWork);
            drPeople = new DataRepository<HIFIS_People>(_unitOfWork);
            drHouseMaintenance = new DataRepository<HIFIS_HouseMaintenance>(_unitOfWork);
            drHouseSubsidy = new DataRepository<HIFIS_HousingSubsidy>(_unitOfWork);
        }


        /// <summary>
        /// Returns the placement-inventory units (PlacementInventoryYN "Y") that pass the filters.
        /// It is not limited to the current cluster. No authentication is passed to
        /// applyHousingFilters, so the AddressSearch filter is ignored here.
        /// </summary>
        internal List<HousingUnit> GetList(Authentication authentication, HousingUnitFilter filters)
        {
            List<HousingUnit> wcfs = new List<HousingUnit>();

            // The anonymous projection runs in the database and pulls only the needed columns.
            // Status is the status row with the greatest StatusDate, or null when the unit has no
            // status rows. Address falls back to an empty string when no address is linked.
            var hList = applyHousingFilters(drHousingUnit.Get(h => h.PlacementInventoryYN == "Y"), filters).Select(hu =>
                                                                                                    new
                                                                                                    {
                                                                                                        HouseID = hu.HouseID,
                                                                                                        HouseType = new { NameE = hu.HIFIS_HouseTypes.NameE, NameF = hu.HIFIS_HouseTypes.NameF },
                                                                                                        Rent = hu.Rent,
                                                                                                        OrgID = hu.OrganizationID,
                                                                                                        Status = hu.HIFIS_Houses_HouseStatus.OrderByDescending(s => s.StatusDate).Select(o => new { Date = o.StatusDate, NameE = o.HIFIS_HouseStatusTypes.NameE, NameF = o.HIFIS_HouseStatusTypes.NameF }).FirstOrDefault(),
                                                                                                        Lanlord = new { FName = hu.HIFIS_People.FirstName, LName = hu.HIFIS_People.LastName },
                                                                                                        Address = hu.HIFIS_Addresses != null ? hu.HIFIS_Addresses.AddressLn1 : ""
                                                                                                    });
            // AsEnumerable switches to in-memory evaluation so BaseTableMapper.LanguagePicker, a
            // plain .NET method, can choose between the English and French names. A null Status
            // becomes an empty HousingUnitStatus rather than a null CurrentStatus.
            wcfs = hList.AsEnumerable().Select(hu => new HousingUnit
            {
                HouseID = hu.HouseID,
                HousingTypeName = BaseTableMapper.LanguagePicker(hu.HouseType.NameE,hu.HouseType.NameF,authentication),
                Rent = hu.Rent,
                OrgID = hu.OrgID,
                CurrentStatus = hu.Status == null ? new HousingUnitStatus() : new HousingUnitStatus
                {
                    HousingStatusName = BaseTableMapper.LanguagePicker(hu.Status.NameE, hu.Status.NameF, authentication),
                    StatusDate = hu.Status.Date
                },
                Landlord = new Landlord { FirstName = hu.Lanlord.FName, LastName = hu.Lanlord.LName },
                Address = new Address { AddressLn1 = hu.Address }
            }).ToList();

                                                                                                    
            
            return wcfs;
        }

        /// <summary>
        /// Returns map pins for inventory units whose address has at least one coordinate. A unit
        /// with only a latitude or only a longitude still passes the first condition.
        /// </summary>
        internal List<HousingUnitMapInfo> GetMapInfoList(Authentication authentication, HousingUnitFilter filters)
        {
            // AddressSearch is skipped here too, because applyHousingFilters applies it only when
            // authentication is supplied.
            var query = applyHousingFilters(drHousingUnit.Get(u => u.PlacementInventoryYN == "Y" && (u.HIFIS_Addresses.Latitude != null || u.HIFIS_Addresses.Longitude != null)), filters);
            // Only the five values a pin needs are selected, so the loop below does not load full
            // house entities.
            var thisThat = query.Select(u => new
            {
                houseID = u.HouseID,
                longitude = u.HIFIS_Addresses.Longitude,
                latitude = u.HIFIS_Addresses.Latitude,
                occupancy = u.OccupancyStatusTypeID,
                shareable = u.ShareableYN
            });

            var housingUnits = new List<HousingUnitMapInfo>();

            foreach (var item in thisThat)
            {
                // ShareableYN becomes a bool: only "Y" gives true; "N", null or any other value
                // gives false.
                housingUnits.Add(new HousingUnitMapInfo
                {
                    OccupancyStatusID = item.occupancy,
                    HouseID = item.houseID,
                    Longitude = item.longitude,
                    Latitude = item.latitude,
                    IsShareable = item.shareable == "Y" ? true : false
                });
            }

            return housingUnits;
        }

        /// <summary>
        /// Pin details come straight from HousingUnitMapper.ToWCF_Pinfo on the entity found by key,
        /// with no cluster or inventory check here.
        /// </summary>
        internal HousingUnit GetPinInfo(int houseID, Authentication authentication)
        {
            return HousingUnitMapper.ToWCF_Pinfo(drHousingUnit.GetByID(houseID), authentication);
        }

        /// <summary>
        /// Builds one page of inventory units. FullCount is taken before the filters and
        /// FilteredCount after them. For example, 40 units in the cluster of which 12 pass the
        /// filters give FullCount 40 and FilteredCount 12.
        /// </summary>
        internal PagedList<HousingUnit> GetPagedList(Authentication authentication, HousingUnitFilter filters, Pagination pagination)
        {
            // Only inventory units of the caller's current cluster are counted and paged.
            IQueryable<HIFIS_Houses> result = drHousingUnit.Get(h => h.PlacementInventoryYN == "Y" && h.ClusterID == authentication.CurrentClusterID);
            PagedList<HousingUnit> wcfs = new PagedList<HousingUnit>()
            {
                FullCount = result.Count(),
                FilteredCount = 0,
                List = new List<HousingUnit>()
            };

            // Authentication is passed here, so unlike GetList and GetMapInfoList the
            // AddressSearch text filter is active.
            IQueryable<HIFIS_Houses> resultC3 = applyHousingFilters(result, filters, authentication);

            wcfs.FilteredCount = resultC3.Count();
            // Entity Framework needs an ordering before Skip, so rows are sorted by the first
            // address line. pagination.Page is handed to Skip as a row count, and Take limits the
            // page to pagination.Take rows. AsEnumerable moves the page into memory for the
            // mapping lambda below.
            wcfs.List = resultC3.OrderBy(h => h.HIFIS_Addresses.AddressLn1).
                Skip(pagination.Page).
                Take(pagination.Take).
                AsEnumerable().
                Select(hu =>
                {
                    HousingUnit wcf = new HousingUnit();

                    wcf.HouseID = hu.HouseID;

                    wcf.HousingTypeID = hu.HouseTypeID;

                    wcf.Rent = hu.Rent;

                    // With no status rows an empty HousingUnitStatus is used. Otherwise the name
                    // and date come from the row with the latest StatusDate, which is re-sorted
                    // for each property.
                    wcf.CurrentStatus = !hu.HIFIS_Houses_HouseStatus.Any() ? new HousingUnitStatus() : new HousingUnitStatus()
                    {
                        HousingStatusName = BaseTableMapper.LanguagePicker(
                        hu.HIFIS_Houses_HouseStatus
                        .OrderByDescending(
                    o => o.StatusDate).
                    FirstOrDefault().HIFIS_HouseStatusTypes.NameE,
                                    hu.HIFIS_Houses_HouseStatus.OrderByDescending(
                    o => o.StatusDate).
                    FirstOrDefault().HIFIS_HouseStatusTypes.NameF, authentication),
                        StatusDate = hu.HIFIS_Houses_HouseStatus.OrderByDescending(
                    o => o.StatusDate).
                    FirstOrDefault().StatusDate
                    };

                    wcf.LandlordPersonID = hu.LandlordPersonID;

                    // The ternary covers the whole concatenation, so a unit without an address
                    // gets "". TrimEnd binds only to the AddressLn2 piece. Example: Unit "4",
                    // AddressLn1 "12 Main St", AddressLn2 null, a city with NameE "Ottawa" and
                    // InternationalCityName "" give "4 - " + "12 Main St" + " " + "" + "Ottawa" =
                    // "4 - 12 Main St Ottawa". The city part always uses NameE, whatever the
                    // user's language.
                    wcf.AddressString = hu.HIFIS_Addresses == null ? "" : (hu.HIFIS_Addresses.Unit != null ? hu.HIFIS_Addresses.Unit + " - " : "")
                        + (hu.HIFIS_Addresses.AddressLn1 != null ? hu.HIFIS_Addresses.AddressLn1 : "")
                        + " "
                        + (hu.HIFIS_Addresses.AddressLn2 != null ? hu.HIFIS_Addresses.AddressLn2 : "").TrimEnd(' ')
                        + (hu.HIFIS_Addresses.CityID.HasValue ? hu.HIFIS_Addresses.HIFIS_CityTypes.NameE : "")
                        + (hu.HIFIS_Addresses.InternationalCityName != "" ? hu.HIFIS_Addresses.InternationalCityName : "");

                    // Attributes carries only attribute type IDs, not their names.
                    wcf.Attributes = hu.HIFIS_House_HouseAttributes.Select(a => a.HouseAttributeTypeID).ToList();
                    wcf.OccupancyStatus = hu.OccupancyStatusTypeID;
                    // IsShareable is true only for "Y".
                    wcf.IsShareable = hu.ShareableYN == "Y";
                    wcf.OrgName = BaseTableMapper.OrgName(hu.HIFIS_Organizations, authentication);
                    wcf.OrgID = hu.OrganizationID;

                    return wcf;
                }).ToList();

            return wcfs;
        }

        /// <summary>
        /// Maps one unit found by key, with no cluster or inventory check. It passes false as the
        /// mapper flag, as GetMaintenanceHousingUnits does, while GetMaintenanceList passes true.
        /// </summary>
        internal HousingUnit Get(int houseID, Authentication authentication)
        {
            HIFIS_Houses efHousingUnit = drHousingUnit.GetByID(houseID);
            HousingUnit wcfHousingUnit = HousingUnitMapper.ToWCF(efHousingUnit, authentication, false);

            return wcfHousingUnit;
        }

        /// <summary>
        /// When TryValidate fails, its result is returned and nothing is staged. Otherwise the
        /// house, its optional address and an optional landlord person are staged and committed by
        /// one SaveChanges.
        /// </summary>
        internal WCFValidationResult Insert(HousingUnit wcf, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref results))
            {
                try
                {
                    var ef = HousingUnitMapper.ToEF(wcf, authentication);
                    if (wcf.Address != null)
                    {
                        var address = AddressMapper.ToEF(wcf.Address, authentication);
                        // Geocoding runs only when CountryID is 1; other countries keep whatever
                        // coordinates AddressMapper set. The first coordinate is stored as
                        // longitude and the last as latitude, the [longitude, latitude] order of
                        // GeoJSON points. If geocoding throws, the catch turns it into messages
                        // and nothing is saved.
                        if (wcf.Address.CountryID == 1)
                        {

                            GeoCode geoCode = Helper.GeocodeAddress(wcf.Address);

                            address.Longitude = geoCode.geometry.coordinates.FirstOrDefault();
                            address.Latitude = geoCode.geometry.coordinates.LastOrDefault();
                        }

                        // Attaching the address through the navigation property ties it to the new
                        // house.
                        ef.HIFIS_Addresses = address;
                    }

                    drHousingUnit.Add(ef);
                    // The address is also added through its own repository, so it is tracked as a
                    // new row alongside the house.
                    if (ef.HIFIS_Addresses != null)
                        new DataRepository<HIFIS_Addresses>(this.UnitOfWork).Add(ef.HIFIS_Addresses);

                    if (wcf.Landlord != null)
                    {
                        drPeople.Add(HousingUnitMapper.ToEF(wcf.Landlord, authentication)); 
                    }

                    // ObjectID is read from ef.HouseID only after SaveChanges, once EF has written
                    // back any store-generated key.
                    UnitOfWork.SaveChanges();
                    results.ObjectID = ef.HouseID;
                }
                catch (Exception e)
                {
                    // An exception from mapping, geocoding or saving becomes messages on results
                    // instead of propagating.
                    Helper.FormatErrorMessageValidationResults(ref results, e);
                }
            }

            return results;
        }

        /// <summary>
        /// Follows the same steps as Insert. It also marks the unit as occupied by a client and
        /// records it on the placement identified by placementID.
        /// </summary>
        internal WCFValidationResult InsertAndSecure(HousingUnit wcf, int clientID, int placementID, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(wcf, ref results))
            {
                try
                {
                    var ef = HousingUnitMapper.ToEF(wcf, authentication);
                    if (wcf.Address != null)
                    {
                        var address = AddressMapper.ToEF(wcf.Address, authentication);
                        if (wcf.Address.CountryID == 1 )
                        {

                            GeoCode geoCode = Helper.GeocodeAddress(wcf.Address);

                            address.Longitude = geoCode.geometry.coordinates.FirstOrDefault();
                            address.Latitude = geoCode.geometry.coordinates.LastOrDefault();
                        }

                        ef.HIFIS_Addresses = address;
                    }

                    // Occupancy is set to OccupiedByClient regardless of the incoming value.
                    ef.OccupancyStatusTypeID = (short)OccupancyStatusTypes.OccupiedByClient;
                    if (ef.HIFIS_Addresses != null)
                        new DataRepository<HIFIS_Addresses>(this.UnitOfWork).Add(ef.HIFIS_Addresses);

                    if (wcf.Landlord != null)
                    {
                        drPeople.Add(HousingUnitMapper.ToEF(wcf.Landlord, authentication));
                    }

                    //Update placement with secured unit
                    DataRepository<HIFIS_HousePlacements> drPlacement = new DataRepository<HIFIS_HousePlacements>(this.UnitOfWork);
                    // The placement must exist. A null from GetByID makes the next line throw, the
                    // catch reports it, and nothing is saved.
                    var efPlacement = drPlacement.GetByID(placementID);
                    efPlacement.HouseID = ef.HouseID;
                    // DateHousingSecured takes the server's local clock time from DateTime.Now,
                    // not UTC.
                    efPlacement.DateHousingSecured = DateTime.Now;
                    efPlacement.DateExpectedMoveIn = wcf.ExpectedMoveInDate;

                    // The house and the placement change are staged together, so the single
                    // SaveChanges below commits both in one transaction.
                    drHousingUnit.Add(ef);
                    drPlacement.Update(efPlacement);

                    UnitOfWork.SaveChanges();

                    // Runs only after a successful SaveChanges. Every client linked to the
                    // placement is passed to Helper.UpdateClientState on the same unit of work.
                    List<int> clients = efPlacement.HIFIS_Clients_HousePlacements.Select(c => c.ClientID).ToList();
                    Helper.UpdateClientState(clients, this.UnitOfWork);

                    results.ObjectID = ef.HouseID;
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref results, e);
                }
            }

            return results;
        }

        /// <summary>
        /// Works through a new HIFISEntities context rather than the shared UnitOfWork, so
        /// ctx.SaveChanges commits only what ctx tracks. wcf.Address and wcf.CurrentStatus are read
        /// without null checks, so both must be set; a null raises an exception that the catch
        /// reports.
        /// </summary>
        internal WCFValidationResult Update(HousingUnit wcf, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult(false);
            var ctx = new HIFISEntities();
            if (DataObjectValidator.TryValidate(wcf, ref results)) // Validate wcf
            {
                try
                {
                    // The tracked house and address are loaded from ctx and handed by ref to the
                    // mapper overloads, which write the contract values onto them.
                    var efUnit = ctx.HIFIS_Houses.FirstOrDefault(h => h.HouseID == wcf.HouseID);
                    efUnit = HousingUnitMapper.ToEF(wcf, ref efUnit, authentication);

                    var efAddress = ctx.HIFIS_Addresses.FirstOrDefault(ad => ad.AddressID == wcf.Address.AddressID);
                    efAddress = AddressMapper.ToEF(wcf.Address, ref efAddress, authentication);

                    
                    // Uses the same geocoding rule as Insert: a CountryID 1 address is geocoded
                    // again on every update.
                    if (wcf.Address.CountryID == 1)
                    {
                        GeoCode geoCode = Helper.GeocodeAddress(wcf.Address);
                        
                        efAddress.Longitude = geoCode.geometry.coordinates.FirstOrDefault();
                        efAddress.Latitude = geoCode.geometry.coordinates.LastOrDefault();
                    }

                    // Each update appends a new status row instead of editing the last one.
                    // Readers show the row with the latest StatusDate, and saving twice with the
                    // same status adds two rows.
                    ctx.HIFIS_Houses_HouseStatus.Add(new HIFIS_Houses_HouseStatus
                    {
                        HouseID = wcf.HouseID,
                        HouseStatusTypeID = wcf.CurrentStatus.HousingStatusTypeID,
                        StatusDate = wcf.CurrentStatus.StatusDate
                    });

                    // Region links are replaced wholesale only when GeoRegionIDs is not null. Null
                    // leaves the links untouched, an empty list removes them all, and [3, 8]
                    // leaves exactly two links.
                    if (wcf.Address.GeoRegionIDs != null)
                    {
                        ctx.HIFIS_Addresses_GeoRegion.RemoveRange(ctx.HIFIS_Addresses_GeoRegion.Where(g => g.AddressID == wcf.Address.AddressID));
                        foreach (var georegion in wcf.Address.GeoRegionIDs )
                            ctx.HIFIS_Addresses_GeoRegion.Add(new HIFIS_Addresses_GeoRegion() 
                            { 
                                AddressID = wcf.Address.AddressID, 
                                GeoRegionID = georegion 
                            });
                    }
                    // The current attribute rows are loaded into a list first, so the removal loop
                    // does not enumerate a query while ctx changes.
                    var houseAttributes = ctx.HIFIS_House_HouseAttributes.Where(a => a.HouseID == wcf.HouseID).ToList();
                    // Attributes follow the same rule as regions: null leaves them alone, while
                    // any list, even an empty one, replaces the stored set.
                    if(wcf.Attributes != null)
                    {
                        foreach (var attribute in houseAttributes)
                            ctx.HIFIS_House_HouseAttributes.Remove(attribute);

                        foreach (var attribute in wcf.Attributes)
                            ctx.HIFIS_House_HouseAttributes.Add(HousingUnitMapper.ToEF(wcf, attribute, authentication));
                    }
                  
                    // One SaveChanges commits the house, address, status, region and attribute
                    // changes together.
                    ctx.SaveChanges();
                    results.ObjectID = efUnit.HouseID;
                    // NewRowVersion returns the row version read after the save, for the caller to
                    // send with its next update.
                    results.NewRowVersion = efUnit.HifisRowVersion;
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref results, e);
                }
            }

            return results;
        }

        internal WCFValidationResult Delete(int houseID, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult(false);

            //Find the housing unit in the database
            HIFIS_Houses housingUnit = drHousingUnit.GetByID(houseID);

            try
            {
                // A unit still linked to any client or placement is only marked inactive (ActiveYN
                // "N"), so those links keep their target. applyHousingFilters hides such units
                // when IsActive is true.
                if (housingUnit.HIFIS_Clients_Houses.Count != 0 ||
                    housingUnit.HIFIS_HousePlacements.Count != 0)
                {
                    housingUnit.ActiveYN = "N";
                    drHousingUnit.Update(housingUnit);
                }
                else
                {
                    // Otherwise the unit's status, attribute and photo rows are removed before the
                    // house itself. Each collection is copied with ToList first, so removals do
                    // not change a collection while it is being enumerated.
                    housingUnit.HIFIS_Houses_HouseStatus.Where(w => w.HouseID == housingUnit.HouseID).ToList().ForEach(hs => drHouseStatus.Remove(hs));
                    housingUnit.HIFIS_House_HouseAttributes.Where(w => w.HouseID == housingUnit.HouseID).ToList().ForEach(hs => drHouseAttributes.Remove(hs));
                    housingUnit.HIFIS_HousePhotos.Where(w => w.HouseID == housingUnit.HouseID).ToList().ForEach(hs => drHousePhotos.Remove(hs));
                    drHousingUnit.Remove(housingUnit);
                }

                // Both branches commit through the shared UnitOfWork. An ID that matches nothing
                // leaves housingUnit null, and the exception from the first property access is
                // reported through results.
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }

            return results;
        }

        internal HousingPhoto GetHousingPhoto(long housingPhotoID, Authentication authentication)
        {
            HIFIS_HousePhotos efPhoto = drHousePhotos.GetByID(housingPhotoID);
            HousingPhoto wcfPhoto = HousingUnitMapper.ToWCF(efPhoto, authentication);
            // PhotoImage is set explicitly on the mapped object, so the single-photo read carries
            // the image bytes.
            wcfPhoto.PhotoImage = efPhoto.PhotoImage;

            return wcfPhoto;
        }

        internal WCFValidationResult InsertHousingPhoto(HousingPhoto wcf, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(wcf, ref results))
            {
                try
                {
                    // A house may hold at most 10 photos. With 9 stored, the insert proceeds and
                    // makes 10; with 10 stored, it is rejected with an error message and nothing
                    // is added.
                    if (drHousePhotos.Count(c => c.HouseID == wcf.HouseID) >= 10)
                    {
                        results.ValidationResultCode = ValidationResultCode.Error;
                        results.ValidationMessages.Add("You have already reached the 10 photo limit per housing unit.");
                    }
                    else
                    {
                        HIFIS_HousePhotos efPhoto;
                        // The mapper creates the photo entity through its out parameter.
                        HousingUnitMapper.ToEF(out efPhoto, wcf, authentication);

                        drHousePhotos.Add(efPhoto);

                        UnitOfWork.SaveChanges();
                        // ObjectID carries the photo's HouseID, not a photo key.
                        results.ObjectID = efPhoto.HouseID;
                    }
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref results, e);
                }
            }

            return results;
        }

        internal WCFValidationResult DeleteHousingPhoto(long housingPhotoID, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult(false);

            //Find the housing photo in the database
            HIFIS_HousePhotos efPhoto = drHousePhotos.GetByID(housingPhotoID);

            try
            {
                // The photo is looked up before the try, and any exception from Remove or
                // SaveChanges is folded into results.
                drHousePhotos.Remove(efPhoto);
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }

            return results;
        }

        /// <summary>
        /// Returns the current cluster's units that have at least one maintenance record with
        /// CompletedYN "N"; units whose records are all completed are left out. ToList runs the
        /// query before the per-unit mapping.
        /// </summary>
        internal List<HousingUnit> GetMaintenanceList(Authentication authentication, HousingMaintenanceFilter filters)
        {
            var maintenanceHousingUnits = drHousingUnit.Get(h => h.ClusterID == authentication.CurrentClusterID)
                .Where(hu => hu.HIFIS_HouseMaintenance.Count(hm => hm.HouseID == hu.HouseID && hm.CompletedYN == "N") > 0).ToList();

            List<HousingUnit> wcfs = new List<HousingUnit>();

            foreach (var housingMaintenanceItem in maintenanceHousingUnits)
            {
                var wcf = HousingUnitMapper.ToWCF(housingMaintenanceItem, authentication, true);
                // The landlord is fetched separately for each unit that has a LandlordPersonID,
                // one extra query per such unit.
                if (wcf.LandlordPersonID.HasValue)
                    wcf.Landlord = HousingUnitMapper.ToWCF(drPeople.Get(p => p.PersonID == housingMaintenanceItem.LandlordPersonID).FirstOrDefault(), authentication);
                wcfs.Add(wcf);
            }
            return wcfs;

        }

        /// <summary>
        /// Lists one organization's units that have any maintenance record, completed or not.
        /// drHousingUnit.Get() carries no cluster condition.
        /// </summary>
        internal List<HousingUnit> GetMaintenanceHousingUnits(Authentication authentication, int orgID)
        {
            List<HousingUnit> wcf = new List<HousingUnit>();
            List<HIFIS_Houses> MaintenanceUnits = new List<HIFIS_Houses>();
            MaintenanceUnits = drHousingUnit.Get().Where(w => w.OrganizationID == orgID && w.HIFIS_HouseMaintenance.Any()).ToList();
            
            MaintenanceUnits.ForEach(m => wcf.Add(HousingUnitMapper.ToWCF(m, authentication, false)));
            return wcf;
        }

        internal HousingMaintenance SelectHousingMaintenance(int houseMaintenanceID, Authentication authentication)
        {
            // Single maintenance record by key, mapped without further checks.
            var efHousingMaintenance = drHouseMaintenance.GetByID(houseMaintenanceID);
            var wcfHouseMaintenance = HousingUnitMapper.ToWCF(efHousingMaintenance, authentication);

            return wcfHouseMaintenance;
        }

        internal WCFValidationResult InsertHousingMaintenance(HousingMaintenance wcf, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref results))
            {
                HIFIS_HouseMaintenance efHouseMaintenance = HousingUnitMapper.ToEF(wcf, authentication);

                try
                {
                    drHouseMaintenance.Add(efHouseMaintenance);
                    // When a worker is named, CheckRoleExists runs before SaveChanges on the same
                    // unit of work, so whatever it stages is saved together with the maintenance
                    // row.
                    if (wcf.PersonID.HasValue)
                    {
                        pvRules.CheckRoleExists(wcf.PersonID.Value, (short)PeopleRoleTypes.ContractorWorker);
                    }
                    UnitOfWork.SaveChanges();
                    results.ObjectID = efHouseMaintenance.HouseMaintenanceID;
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref results, e);
                }
            }

            return results;
        }

        internal WCFValidationResult UpdateHousingMaintenance(HousingMaintenance wcf, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref results)) // Validate wcf
            {
                // Maps a fresh entity from the contract object instead of loading the stored row,
                // and hands it to the repository's Update.
                HIFIS_HouseMaintenance efHouseMaintenance = HousingUnitMapper.ToEF(wcf, authentication);

                try
                {
                    if (wcf.PersonID.HasValue)
                    {
                        pvRules.CheckRoleExists(wcf.PersonID.Value, (short)PeopleRoleTypes.ContractorWorker);
                    }
                    drHouseMaintenance.Update(efHouseMaintenance);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref results, e);
                }
            }

            return results;
        }

        internal WCFValidationResult DeleteMaintenance(int houseMaintenanceID, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult(false);
            var efHouseMaintenance = drHouseMaintenance.GetByID(houseMaintenanceID);

            try
            {
                // The record is looked up before the try; a failure in Remove or SaveChanges is
                // reported through results.
                drHouseMaintenance.Remove(efHouseMaintenance);
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }

            return results;
        }

        internal List<DigitalContact> GetLandlordContactInfo(int id, Authentication authentication)
        {
            var landlord = drPeople.GetByID(id);
            // An unknown person gives an empty list rather than null.
            return landlord == null ? new List<DigitalContact>() : SharedMapper.ToWCF(landlord.HIFIS_DigitalContacts, authentication);
        }

        internal List<Landlord> GetLandlords(Authentication authentication)
        {
            List<Landlord> wcfs = new List<Landlord>();
            List<HIFIS_People> efs = new List<HIFIS_People>();

            // Landlords are people in the current cluster who hold the Landlord role; ToList runs
            // the query before mapping.
            efs = drPeople.Get(p => p.ClusterID == authentication.CurrentClusterID && p.HIFIS_People_PeopleRoles.Any(m => m.PeopleRoleTypeID ==(short)PeopleRoleTypes.Landlord)).ToList();

            efs.ForEach(l => wcfs.Add(HousingUnitMapper.ToWCF(l, authentication)));

            return wcfs;
        }

        internal Landlord GetLandlord(int personID, Authentication authentication)
        {
            var efLandlord = drPeople.GetByID(personID);
            var wcfLandlord = HousingUnitMapper.ToWCF(efLandlord, authentication);

            return wcfLandlord;

        }

        /// <summary>
        /// Mirrors GetPagedList for landlords. FullCount counts all landlords in the cluster,
        /// FilteredCount counts those passing applyLandlordFilters, and pages are ordered by
        /// LastName.
        /// </summary>
        internal PagedList<Landlord> GetLandlordPagedList(Authentication authentication, HousingUnitFilter filters, Pagination pagination)
        {
            IQueryable<HIFIS_People> result = drPeople.Get(p => p.ClusterID == authentication.CurrentClusterID && p.HIFIS_People_PeopleRoles.Any(m => m.PeopleRoleTypeID == (short)PeopleRoleTypes.Landlord));
            PagedList<Landlord> wcfs = new PagedList<Landlord>()
            {
                FullCount = result.Count(),
                FilteredCount = 0,
                List = new List<Landlord>()
            };

            IQueryable<HIFIS_People> resultC3 = applyLandlordFilters(result, filters);

            wcfs.FilteredCount = resultC3.Count();
            // The first ToList ends the database query, so HousingUnitMapper.ToWCF runs in memory
            // on the loaded page.
            wcfs.List = resultC3.OrderBy(landlord => landlord.LastName).
                Skip(pagination.Page).
                Take(pagination.Take).
                ToList().
                Select(landlord => HousingUnitMapper.ToWCF(landlord, authentication)).
                ToList();

            return wcfs;
        }

        internal List<HousingSubsidy> GetSubsidiesList(int clientHouseID, Authentication authentication)
        {
            // Reads through a new HIFISEntities context rather than the unit of work. ToList loads
            // the subsidies before mapping.
            var hsSubsidies = new HIFISEntities().HIFIS_HousingSubsidy.Where(s => s.ClientHouseID == clientHouseID).
                ToList().Select(s => HousingUnitMapper.ToWCF(s, authentication)).ToList(); 
            return hsSubsidies;
        }

        internal HousingSubsidy GetSubsidy(int housingSubsidyID, Authentication authentication)
        {
            HIFIS_HousingSubsidy efSubsidy = drHouseSubsidy.GetByID(housingSubsidyID);
            return HousingUnitMapper.ToWCF(efSubsidy, authentication);
        }

        internal HousingSubsidy GetSubsidyByServiceID(long serviceID, Authentication authentication)
        {
            // Only the first subsidy found for the service is returned. When none exists, null
            // reaches the mapper.
            HIFIS_HousingSubsidy efSubsidy = drHouseSubsidy.Get(s => s.ServiceID == serviceID).FirstOrDefault();
            return HousingUnitMapper.ToWCF(efSubsidy, authentication);
        }

        /// <summary>
        /// Each subsidy is stored with a new service of type HousingSubsidy that is linked to the
        /// client as primary client. The service, the client link and the subsidy are committed by
        /// one SaveChanges.
        /// </summary>
        internal WCFValidationResult InsertHousingSubsidy(HousingSubsidy wcf, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult(false);
            DataRepository<HIFIS_HousingSubsidy> drHousingSubsidy = new DataRepository<HIFIS_HousingSubsidy>(this.UnitOfWork);
            if (DataObjectValidator.TryValidate(wcf, ref results))
            {
                try
                {
                    HIFIS_HousingSubsidy efHousingSubsidy = HousingUnitMapper.ToEF(wcf, authentication);

                    // ReasonForServiceTypeID.Value throws when the reason is null; the catch
                    // reports it and nothing is saved. ServiceProviderID becomes the service's
                    // OrganizationID.
                    HIFIS_Services efService = new HIFIS_Services
                    {
                        ServiceTypeID = (short)ServiceTypes.HousingSubsidy,
                        DateStart = wcf.DateStart,
                        DateEnd = wcf.DateEnd,
                        OrganizationID = wcf.ServiceProviderID,
                        ReasonForServiceTypeID = wcf.ReasonForServiceTypeID.Value
                    };
                    BaseTableMapper.ToEF(efService, wcf, authentication);
                    efService.HIFIS_Client_Services.Add(new HIFIS_Client_Services
                    {
                        ClientID = wcf.ClientID,
                        PrimaryClientYN = "Y"
                    });
                    // Linking through the navigation property lets EF insert the service and its
                    // client link together with the subsidy.
                    efHousingSubsidy.HIFIS_Services = efService;
                    drHousingSubsidy.Add(efHousingSubsidy);
                    UnitOfWork.SaveChanges();
                    results.ObjectID = efHousingSubsidy.HousingSubsidyID;
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref results, e);
                }
            }

            return results;
        }

        /// <summary>
        /// Copies the editable fields onto the stored subsidy. The linked service's reason and
        /// dates change only when a reason is supplied; otherwise the service keeps its old dates
        /// even if the subsidy's dates changed.
        /// </summary>
        internal WCFValidationResult UpdateHousingSubsidy(HousingSubsidy wcf, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult(false);
            DataRepository<HIFIS_HousingSubsidy> drHousingSubsidy = new DataRepository<HIFIS_HousingSubsidy>(this.UnitOfWork);
            if (DataObjectValidator.TryValidate(wcf, ref results))
            {
                try
                {
                    HIFIS_HousingSubsidy efHousingSubsidy = drHousingSubsidy.GetByID(wcf.HousingSubsidyID);

                    efHousingSubsidy.Amount = wcf.Amount ;
                    efHousingSubsidy.DateStart = wcf.DateStart;
                    efHousingSubsidy.DateEnd = wcf.DateEnd;
                    efHousingSubsidy.ServiceProviderID = wcf.ServiceProviderID;
                    efHousingSubsidy.Comment = wcf.Comment;
                    efHousingSubsidy.PayFrequencyType = wcf.PayFrequencyType;
                    efHousingSubsidy.PaymentDate = wcf.PaymentDate;
                    efHousingSubsidy.ProgramID = wcf.ProgramID;

                    if (wcf.ReasonForServiceTypeID.HasValue)
                    {
                        DataRepository<HIFIS_Services> drService = new DataRepository<HIFIS_Services>(this.UnitOfWork);
                        efHousingSubsidy.HIFIS_Services.ReasonForServiceTypeID = wcf.ReasonForServiceTypeID.Value;
                        efHousingSubsidy.HIFIS_Services.DateStart = wcf.DateStart;
                        efHousingSubsidy.HIFIS_Services.DateEnd = wcf.DateEnd;
                        BaseTableMapper.ToEF(efHousingSubsidy.HIFIS_Services, wcf, authentication);

                        drService.Update(efHousingSubsidy.HIFIS_Services);
                    }
                    BaseTableMapper.ToEF(efHousingSubsidy, wcf, authentication);
                    
                    drHousingSubsidy.Update(efHousingSubsidy);
                    UnitOfWork.SaveChanges();
                    results.ObjectID = efHousingSubsidy.HousingSubsidyID;
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref results, e);
                }
            }

            return results;
        }

        /// <summary>
        /// Delegates to DeleteSubsidyService with the subsidy's ServiceID, and that call's result
        /// replaces results. A subsidy without a ServiceID throws on .Value, which is reported
        /// through results.
        /// </summary>
        internal WCFValidationResult DeleteHousingSubsidy(int housingSubsidyID, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult(false);
            DataRepository<HIFIS_HousingSubsidy> drHousingSubsidy = new DataRepository<HIFIS_HousingSubsidy>(this.UnitOfWork);

            try
            {
                HIFIS_HousingSubsidy efHousingSubsidy = drHousingSubsidy.GetByID(housingSubsidyID);
                // A new HousingUnitBusinessRules on the same unit of work runs the service
                // deletion.
                results = new HousingUnitBusinessRules(UnitOfWork).DeleteSubsidyService((int)efHousingSubsidy.ServiceID.Value, authentication);
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }

            return results;
        }

        /// <summary>
        /// Removes a subsidy service and its dependents through its own HIFISEntities context. The
        /// subsidy row, client links and program links are staged before the service itself, and
        /// one ctx.SaveChanges commits them all. ValidationResultCode is set to Success only on
        /// this path.
        /// </summary>
        internal WCFValidationResult DeleteSubsidyService(int serviceID, Authentication authentication)
        {
            WCFValidationResult results = new WCFValidationResult(false);
            try
            {
                HIFISEntities ctx = new HIFISEntities();
                HIFIS_Services efService = ctx.HIFIS_Services.FirstOrDefault(s => s.ServiceID == serviceID);
                // Only the first subsidy attached to the service is removed. A service with none
                // makes FirstOrDefault return null, and the property access throws, which is
                // reported through results.
                int subsidyID = efService.HIFIS_HousingSubsidy.FirstOrDefault().HousingSubsidyID;
                ctx.HIFIS_HousingSubsidy.RemoveRange(ctx.HIFIS_HousingSubsidy.Where(s => s.HousingSubsidyID == subsidyID));
                ctx.HIFIS_Client_Services.RemoveRange(ctx.HIFIS_Client_Services.Where(c => c.ServiceID == serviceID));
                ctx.HIFIS_Services_SP_Programs.RemoveRange(ctx.HIFIS_Services_SP_Programs.Where(s => s.ServiceID == serviceID));
                ctx.HIFIS_Services.Remove(efService);
                ctx.SaveChanges();
                results.ObjectID = serviceID;
                results.ValidationResultCode = ValidationResultCode.Success;
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }

            return results;
        }

        /// <summary>
        /// Returns the distinct house type IDs used by any house whose type is placeable, across
        /// all clusters. Grouping by HouseTypeID gives one entry per type: five houses of types 2,
        /// 2, 3, 7, 7 give 2, 3 and 7.
        /// </summary>
        internal List<Int32> GetUsedHousingTypes(Authentication authentication)
        {
            var hTypes = drHousingUnit.Get().Where(t => t.HIFIS_HouseTypes.placeableYN.Equals("Y")).GroupBy(ht => ht.HouseTypeID).Select(h => new { id = h.FirstOrDefault().HIFIS_HouseTypes.ID }).ToList();
            List<Int32> typeIDs = new List<int>();
            foreach (var hType in hTypes)
            {
                typeIDs.Add((int)hType.id);
            }
            return typeIDs;
        }

        /// <summary>
        /// Points a unit at an existing address. The lookup and assignment run before the try, so a
        /// missing unit throws to the caller.
        /// </summary>
        internal WCFValidationResult SetAddress(int housingUnitID, int addressID)
        {
            WCFValidationResult results = new WCFValidationResult(false);
            var housingUnit = drHousingUnit.GetByID(housingUnitID);
            housingUnit.AddressID = addressID;
            try
            {

                drHousingUnit.Update(housingUnit);
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref results, e);
            }

            return results;
        }

        internal List<ClientReadOnlyVitals> GetClientsInHousingUnit(int houseID, Authentication authentication)
        {
            var housingUnit = drHousingUnit.GetByID(houseID);
            // Current occupants are the client links with no DateEnd; ended stays are left out.
            return housingUnit.HIFIS_Clients_Houses.Where(ch => ch.DateEnd == null).Select(ch => ClientMapper.ToWCF(ch.HIFIS_Clients, authentication)).ToList();
        }

        #region Private Methods
        /// <summary>
        /// Narrows a house query by each filter that is set, ANDing the conditions together. A null
        /// filter object returns the query unchanged.
        /// </summary>
        private IQueryable<HIFIS_Houses> applyHousingFilters(IQueryable<HIFIS_Houses> query, HousingUnitFilter filters, Authentication authentication = null)
        {
            if (filters == null) return query;

            // The text search matches either address line or MetaDataSearch. It runs only when
            // authentication is given and the text is not blank.
            if (filters.AddressSearch != null && (filters.AddressSearch.Trim() != "") && authentication != null )
            {
                query = query.Where(q => (q.HIFIS_Addresses.AddressLn1.Contains(filters.AddressSearch))
                                                || ( q.HIFIS_Addresses.AddressLn2.Contains(filters.AddressSearch)) ||(q.HIFIS_Addresses.MetaDataSearch.Contains(filters.AddressSearch)));
            }
            // MaxRent is inclusive: with MaxRent 900, a unit renting at 900 stays.
            if (filters.MaxRent.HasValue)
                query = query.Where(q => q.Rent <= filters.MaxRent.Value);
            // The minimum-bedroom filter applies only from 1; a value of 0 or less adds no
            // condition.
            if (filters.MinNoOfBedrooms.HasValue)
                if(filters.MinNoOfBedrooms.Value >= 1)
                    query = query.Where(q => q.NoOfBedrooms >= (int)filters.MinNoOfBedrooms.Value);
            // Every requested attribute must be present on the unit. Filters [2, 5] keep a unit
            // with attributes 2, 5 and 9 and drop one with only 2.
            if (!Helper.IsEmptyOrNull(filters.Attributes))
                query = query.Where(q =>    filters.Attributes.All(a => q.HIFIS_House_HouseAttributes.Any(qa => qa.HouseAttributeTypeID == a)));
            // House types form an OR list: a unit matching any listed type passes.
            if (!Helper.IsEmptyOrNull(filters.HouseTypes))
                query = query.Where(q => filters.HouseTypes.Any(ha => ha == q.HouseTypeID));

            // Keeps units with any status row whose type ID is at most HouseStatus, checked
            // against all rows, not only the latest.
            if (filters.HouseStatus != null)
                query = query.Where(q => q.HIFIS_Houses_HouseStatus.Any(s => s.HouseStatusTypeID <= filters.HouseStatus.Value));
            //build the filter for occupancy/shareable
            if (!filters.ShowOccupied)
            {                
                // When occupied units are hidden, occupancy IDs 1, 5 and null always pass, and IDs
                // 2, 3 and 4 pass only for shareable units when ShowShareable is on.
                if (filters.ShowShareable)
                    query = query.Where(q => q.OccupancyStatusTypeID == 1 ||
                                             q.OccupancyStatusTypeID == 5 ||
                                             q.OccupancyStatusTypeID == null ||
                                            (q.ShareableYN == "Y" &&
                                            (q.OccupancyStatusTypeID == 4 ||
                                             q.OccupancyStatusTypeID == 3 ||
                                             q.OccupancyStatusTypeID == 2)));
                else
                    query = query.Where(q => q.OccupancyStatusTypeID == 1 ||
                                             q.OccupancyStatusTypeID == 5 ||
                                             q.OccupancyStatusTypeID == null);
            }
            // Applies whatever the value of ShowOccupied. Example with ShowOccupied false and
            // ShowShareable true: status 3 with "Y" passes and status 3 with "N" fails. With
            // ShowShareable false, this line drops even a status 1 unit marked "Y".
            if (!filters.ShowShareable)
                query = query.Where(q => q.ShareableYN == "N");


            // City wins over region: the region filter is used only when no CityID is set.
            if (filters.GeoRegionID != null && filters.CityID == null)
                query = query.Where(q => q.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Any(gr => gr.GeoRegionID == filters.GeoRegionID.Value));

            if (filters.CityID != null)
                query = query.Where(q => q.HIFIS_Addresses.CityID == filters.CityID.Value);

            // Only IsActive true adds a condition; false or null shows both active and inactive
            // units.
            if (filters.IsActive != null && filters.IsActive.Value)
                query = query.Where(h => h.ActiveYN == "Y");


            if (filters.ServiceProviderID != null)
            {
                // Units with no organization pass any service-provider filter, along with that
                // provider's own units.
                query = query.Where(h => h.OrganizationID == null || h.OrganizationID == filters.ServiceProviderID.Value);
            }

            if (filters.LandlordID != null)
                query = query.Where(h => h.LandlordPersonID == filters.LandlordID.Value);

            return query;
        }

        private IQueryable<HIFIS_Houses> applyAddressFilter(string pSearchString, Authentication authentication)
        {

            String[] keyWordsRaw = Regex.Split(pSearchString.Trim(), " ");
            String keyWords = "";
            String SQLQuery = String.Format(@"SELECT TOP 50 *
                                            FROM HIFIS_Houses
	                                            INNER JOIN HIFIS_Addresses FT_TBL ON HIFIS_Houses.AddressID = FT_TBL.AddressID                                           
                                                WHERE FT_TBL.MetaDataSearch LIKE '%{0}%'
                                            AND  HIFIS_Houses.PlacementInventoryYN = 'Y' AND HIFIS_Houses.ClusterID = {1}
                                            ORDER BY KEY_TBL.RANK DESC", keyWords, authentication.CurrentClusterID);

            HIFISEntities ctx = new HIFISEntities();

            return ctx.HIFIS_Houses.SqlQuery(SQLQuery).AsQueryable();
        }

        /// <summary>
        /// House-level maintenance filters. Each condition keeps a house if any of its maintenance
        /// records matches, and different conditions may be met by different records. ContractorID
        /// 7 with WorkCompleted true keeps a house whose record A is person 7 and open while record
        /// B is person 3 and completed.
        /// </summary>
        private IQueryable<HIFIS_Houses> applyMaintenanceFilters(IQueryable<HIFIS_Houses> query, HousingMaintenanceFilter filters)
        {
            if (filters == null) return query;

            if (filters.ContractorID.HasValue)
                query = query.Where(h => h.HIFIS_HouseMaintenance.Any(m => filters.ContractorID.Value == m.PersonID));
            if (filters.ActualEndDate.HasValue)
                query = query.Where(h => h.HIFIS_HouseMaintenance.Any(m => filters.ActualEndDate.Value == m.ActualEndDate));
            if (filters.ActualStartDate.HasValue)
                query = query.Where(h => h.HIFIS_HouseMaintenance.Any(m => filters.ActualStartDate.Value == m.ActualStartDate));
            if (filters.ScheduledEndDate.HasValue)
                query = query.Where(h => h.HIFIS_HouseMaintenance.Any(m => filters.ScheduledEndDate.Value == m.ScheduledEndDate));
            if (filters.ScheduledStartDate.HasValue)
                query = query.Where(h => h.HIFIS_HouseMaintenance.Any(m => filters.ScheduledStartDate.Value == m.ScheduledStartDate));
            // The Min and Max bounds are inclusive. A record with no date in that field never
            // satisfies them, because comparing with null yields false.
            if (filters.MaxActualEndDate.HasValue)
                query = query.Where(h => h.HIFIS_HouseMaintenance.Any(m => filters.MaxActualEndDate.Value >= m.ActualEndDate));
            if (filters.MinActualStartDate.HasValue)
                query = query.Where(h => h.HIFIS_HouseMaintenance.Any(m => filters.MinActualStartDate.Value <= m.ActualStartDate));
            if (filters.MaxScheduledEndDate.HasValue)
                query = query.Where(h => h.HIFIS_HouseMaintenance.Any(m => filters.MaxScheduledEndDate.Value >= m.ScheduledEndDate));
            if (filters.MinScheduledStartDate.HasValue)
                query = query.Where(h => h.HIFIS_HouseMaintenance.Any(m => filters.MinScheduledStartDate.Value <= m.ScheduledStartDate));
            // WorkCompleted true matches "Y" and false matches "N".
            if (filters.WorkCompleted.HasValue)
                query = query.Where(h => h.HIFIS_HouseMaintenance.Any(m => filters.WorkCompleted.Value ? m.CompletedYN == "Y" : m.CompletedYN =="N"));

            return query;
        }

        /// <summary>
        /// Record-level version in which every condition applies to the same maintenance row. The
        /// earlier example would need one row that is both person 7 and completed. It also filters
        /// by the house's organization through ServiceProviderID, which the house-level overload
        /// does not.
        /// </summary>
        private IQueryable<HIFIS_HouseMaintenance> applyMaintenanceFilters(IQueryable<HIFIS_HouseMaintenance> query, HousingMaintenanceFilter filters)
        {
            if (filters == null) return query;

            if (filters.ContractorID.HasValue)
                query = query.Where(m => filters.ContractorID.Value == m.PersonID);
            if (filters.ActualEndDate.HasValue)
                query = query.Where(m => filters.ActualEndDate.Value == m.ActualEndDate);
            if (filters.ActualStartDate.HasValue)
                query = query.Where(m => filters.ActualStartDate.Value == m.ActualStartDate);
            if (filters.ScheduledEndDate.HasValue)
                query = query.Where(m => filters.ScheduledEndDate.Value == m.ScheduledEndDate);
            if (filters.ScheduledStartDate.HasValue)
                query = query.Where(m => filters.ScheduledStartDate.Value == m.ScheduledStartDate);
            if (filters.MaxActualEndDate.HasValue)
                query = query.Where(m => filters.MaxActualEndDate.Value >= m.ActualEndDate);
            if (filters.MinActualStartDate.HasValue)
                query = query.Where(m => filters.MinActualStartDate.Value <= m.ActualStartDate);
            if (filters.MaxScheduledEndDate.HasValue)
                query = query.Where(m => filters.MaxScheduledEndDate.Value >= m.ScheduledEndDate);
            if (filters.MinScheduledStartDate.HasValue)
                query = query.Where(m => filters.MinScheduledStartDate.Value <= m.ScheduledStartDate);
            if (filters.WorkCompleted.HasValue)
                query = query.Where(m => filters.WorkCompleted.Value ? m.CompletedYN == "Y" : m.CompletedYN == "N"); 
            if (filters.ServiceProviderID.HasValue)
                query = query.Where(m => m.HIFIS_Houses.OrganizationID == filters.ServiceProviderID.Value);
            return query;
        }

        /// <summary>
        /// A landlord passes a filter when at least one of their houses matches it. With CityID
        /// set, the region filter is skipped, and houses without an organization satisfy the
        /// service-provider filter.
        /// </summary>
        private IQueryable<HIFIS_People> applyLandlordFilters(IQueryable<HIFIS_People> query, HousingUnitFilter filters)
        {
            if (filters == null) return query;

            if (filters.GeoRegionID != null && filters.CityID == null)
                query = query.Where(q => q.HIFIS_Houses.Any(h => h.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Any(gr => gr.GeoRegionID == filters.GeoRegionID.Value)));

            if (filters.CityID != null)
                query = query.Where(q => q.HIFIS_Houses.Any(h => h.HIFIS_Addresses.CityID == filters.CityID.Value));

            if (filters.ServiceProviderID != null)
            {
                query = query.Where(q => q.HIFIS_Houses.Any(h => h.OrganizationID == null || h.OrganizationID == filters.ServiceProviderID.Value));
            }
            return query;
        }

        #endregion
    }
}
