/*
 * Handles reading, filtering, paging, searching, creating, updating and removing place records,
 * together with their addresses, geographic regions, offered services and contact people. Most
 * reads and writes go through repositories built on the unit of work passed to the constructor, so
 * their changes are committed by one UnitOfWork.SaveChanges call. UpdatePlace and
 * applyAddressFilter instead open their own HIFISEntities context. Entity rows are turned into
 * contract objects by the mapper classes, and the Authentication value is passed along to them.
 * The paged and map views share their filtering through applyPlacesFilters, and the paged list
 * switches to a raw SQL address search when search text is given. The write methods catch
 * exceptions around their saves and turn them into messages on a WCFValidationResult.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using System;
using System.Collections.Generic;
using SqlParameter = Npgsql.NpgsqlParameter;
using System.Linq;
using System.Text.RegularExpressions;

namespace HIFIS.DOMAIN.BusinessRules
{
    #region Place

    internal class PlaceBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// All five repositories are built on the same unit of work, so additions and removals made
        /// through any of them are committed together by a single UnitOfWork.SaveChanges call.
        /// </summary>
        DataRepository<HIFIS_Places> drPlaces;
        DataRepository<HIFIS_Addresses> drAddress;
        DataRepository<HIFIS_Addresses_GeoRegion> drAddressGeo;
        DataRepository<HIFIS_Places_ServicesOffered> drPlaceServices;
        DataRepository<HIFIS_Places_PeopleContacts> drPlacesContacts;

        internal PlaceBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            this.drPlaces = new DataRepository<HIFIS_Places>(unitOfWork);
            this.drAddress = new DataRepository<HIFIS_Addresses>(unitOfWork);
            this.drAddressGeo = new DataRepository<HIFIS_Addresses_GeoRegion>(unitOfWork);
            this.drPlaceServices = new DataRepository<HIFIS_Places_ServicesOffered>(unitOfWork);
            this.drPlacesContacts = new DataRepository<HIFIS_Places_PeopleContacts>(unitOfWork);
        }

        #region Get

        /// <summary>
        /// With ShowAll false, only places whose ActiveYN is "Y" or lowercase "y" are kept. With
        /// ShowAll true, every place is returned, inactive ones included. Each row is mapped
        /// through PlaceMapper in the order the repository yields it, with no sorting.
        /// </summary>
        internal List<Place> GetList(bool ShowAll, Authentication authentication)
        {
            List<Place> wcf = new List<Place>();
            List<HIFIS_Places> efList = ShowAll ? drPlaces.Get().ToList() : drPlaces.Get(e => e.ActiveYN == "Y" || e.ActiveYN == "y").ToList();
            efList.ForEach(m => wcf.Add(PlaceMapper.ToWCF(m, authentication)));
            return wcf;
        }

        #endregion Get

        #region GetPages

        internal PagedList<Place> GetPagedList(PlacesFilter filters, Pagination pagination, Authentication authentication)
        {
            var query = drPlaces.Get();
            // FullCount counts every place before any filter is applied. FilteredCount starts at
            // zero and is set once the filtering is done.
            PagedList<Place> result = new PagedList<Place>()
            {
                FullCount = query.Count(),
                FilteredCount = 0,
                List = new List<Place>()
            };
            WCFValidationResult validations = new WCFValidationResult(false);

            // A non-empty AddressSearch sends the search to applyAddressFilter's raw SQL, which
            // ignores every other field of filters. Otherwise the query is narrowed by
            // applyPlacesFilters. Because the result is held as IEnumerable, the Count, OrderBy,
            // Skip and Take below run as LINQ to Objects over the enumerated rows.
            IEnumerable<HIFIS_Places> filteredPlaces = !string.IsNullOrEmpty(filters.AddressSearch) ? applyAddressFilter(filters.AddressSearch, authentication, pagination).AsEnumerable() : applyPlacesFilters(query, filters);

            result.FilteredCount = filteredPlaces.Count();
            // Rows are ordered by name before paging. pagination.Page goes straight into Skip, so
            // it counts rows to skip. For example, Page 20 with Take 10 returns the 21st through
            // 30th places.
            var ppsources = filteredPlaces.OrderBy(p => p.Name).Skip(pagination.Page).Take(pagination.Take)
                .Select(
                    p => new
                    {
                        PlaceID = p.PlaceID,
                        PlaceType = p.PlaceTypeID,
                        PlaceName = p.Name,
                        Address = (p.HIFIS_Addresses != null ? ((p.HIFIS_Addresses.Unit != null ? p.HIFIS_Addresses.Unit + " - " : "")
                            + (p.HIFIS_Addresses.AddressLn1 != null ? p.HIFIS_Addresses.AddressLn1 : "")
                            + " " + (p.HIFIS_Addresses.AddressLn2 != null ? p.HIFIS_Addresses.AddressLn2 : "")) : ""),
                        City = (p.HIFIS_Addresses != null ? (p.HIFIS_Addresses.CityID != null ? p.HIFIS_Addresses.HIFIS_CityTypes.NameE : ((p.HIFIS_Addresses.InternationalCityName ?? "")
                            != null ? p.HIFIS_Addresses.InternationalCityName : "")) : ""),
                        Services = p.HIFIS_Places_ServicesOffered.Select(s => s.ServicesOfferedTypeID).AsEnumerable()
                    }).ToList();

            // The display string trims trailing spaces from the address and appends ", City" only
            // when the city is not empty. For example, Unit "4", AddressLn1 "12 Main St",
            // AddressLn2 null and city "Riverton" first give "4 - 12 Main St " and then "4 - 12
            // Main St, Riverton".
            result.List = ppsources.Select(p => new Place()
            {
                PlaceID = p.PlaceID,
                PlaceTypeID = p.PlaceType,
                Name = p.PlaceName,
                AddressString = p.Address.TrimEnd(' ') + (p.City != "" ? ", " + p.City : ""),
                Services = p.Services.ToList()
            }).ToList();
            return result;
        }

        #endregion GetPages

        #region GetReferral

        /// <summary>
        /// Lists active places that can be referred from (ReferableFromYN "Y"), ordered by
        /// ReferrerCategTypeID. Narrowing happens only when a GeoRegionID is given and IsEditView
        /// is false. In edit view, or with no region, every such place is listed.
        /// </summary>
        internal List<ListItem> GetReferalFromList(PlacesFilter filters, Authentication authentication)
        {
            List<ListItem> wcf = new List<ListItem>();
            //Check if the options are open for create/edit view
            if (filters.GeoRegionID != null && !filters.IsEditView)
            {
                //Check if the options need to be narrowed to the city location
                if (filters.CityID != null)
                {
                    // CityID takes precedence over GeoRegionID: a place matches when its address
                    // is in that city, whatever regions it is linked to.
                    List<HIFIS_Places> efList = drPlaces.Get().Where(e => e.ActiveYN == "Y").
                                                            Where(e => e.ReferableFromYN == "Y").
                                                            Where(e => e.HIFIS_Addresses.CityID == filters.CityID).
                                                            OrderBy(o => o.ReferrerCategTypeID)
                                                            .ToList<HIFIS_Places>();

                    efList.ForEach(m => wcf.Add(SharedMapper.ToWCF(m, authentication)));
                }
                //if there is no City then only filter to the immediate GeoRegion (no child GeoRegions)
                else
                {
                    // Matches places whose address is linked directly to the given region through
                    // HIFIS_Addresses_GeoRegion.
                    List<HIFIS_Places> efList = drPlaces.Get().Where(e => e.ActiveYN == "Y").
                                                            Where(e => e.ReferableFromYN == "Y").
                                                            Where(e => e.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Any(w => w.GeoRegionID == filters.GeoRegionID)).
                                                            OrderBy(o => o.ReferrerCategTypeID)
                                                            .ToList<HIFIS_Places>();

                    efList.ForEach(m => wcf.Add(SharedMapper.ToWCF(m, authentication)));
                }
            }
            else
            {
                //All Referals (OKA)
                List<HIFIS_Places> efList = drPlaces.Get().Where(e => e.ActiveYN == "Y").
                                                            Where(e => e.ReferableFromYN == "Y").
                                                            OrderBy(o => o.ReferrerCategTypeID)
                                                            .ToList<HIFIS_Places>();

                efList.ForEach(m => wcf.Add(SharedMapper.ToWCF(m, authentication)));
            }
            return wcf;
        }

        /// <summary>
        /// Makes the same selection as GetReferalFromList, but on ReferableToYN, so it lists active
        /// places that can be referred to.
        /// </summary>
        internal List<ListItem> GetReferalToList(PlacesFilter filters, Authentication authentication)
        {
            List<ListItem> wcf = new List<ListItem>();
            //Check if the options are open for create/edit view
            if (filters.GeoRegionID != null && !filters.IsEditView)
            {
                //Check if the options need to be narrowed to the city location
                if (filters.CityID != null)
                {
                    List<HIFIS_Places> efList = drPlaces.Get().Where(e => e.ActiveYN == "Y").
                                                            Where(e => e.ReferableToYN == "Y").
                                                            Where(e => e.HIFIS_Addresses.CityID == filters.CityID).
                                                            OrderBy(o => o.ReferrerCategTypeID)
                                                            .ToList<HIFIS_Places>();

                    efList.ForEach(m => wcf.Add(SharedMapper.ToWCF(m, authentication)));
                }
                //if there is no City then only filter to the immediate GeoRegion (no child GeoRegions)
                else
                {
                    List<HIFIS_Places> efList = drPlaces.Get().Where(e => e.ActiveYN == "Y").
                                                            Where(e => e.ReferableToYN == "Y").
                                                            Where(e => e.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Any(w => w.GeoRegionID == filters.GeoRegionID)).
                                                            OrderBy(o => o.ReferrerCategTypeID)
                                                            .ToList<HIFIS_Places>();

                    efList.ForEach(m => wcf.Add(SharedMapper.ToWCF(m, authentication)));
                }
            }
            else
            {
                //All Referral (OKA)
                List<HIFIS_Places> efList = drPlaces.Get().Where(e => e.ActiveYN == "Y").
                                                            Where(e => e.ReferableToYN == "Y").
                                                            OrderBy(o => o.ReferrerCategTypeID)
                                                            .ToList<HIFIS_Places>();

                efList.ForEach(m => wcf.Add(SharedMapper.ToWCF(m, authentication)));
            }
            return wcf;
        }

        /// <summary>
        /// A place qualifies when it is active and referable either to or from. The same region and
        /// city narrowing as in the referral lists is then applied to this shared base query.
        /// </summary>
        internal List<ListItem> GetLocationList(PlacesFilter filters, Authentication authentication)
        {
            List<ListItem> wcf = new List<ListItem>();

            var query = drPlaces.Get().Where(e => e.ActiveYN == "Y").
                                       Where(e => e.ReferableToYN == "Y" || e.ReferableFromYN == "Y");

            if (filters.GeoRegionID != null && !filters.IsEditView)
            {
                if (filters.CityID != null)
                {
                    List<HIFIS_Places> efList = query.
                                                            Where(e => e.HIFIS_Addresses.CityID == filters.CityID).
                                                            OrderBy(o => o.ReferrerCategTypeID)
                                                            .ToList<HIFIS_Places>();

                    efList.ForEach(m => wcf.Add(SharedMapper.ToWCF(m, authentication)));
                }
                //if there is no City then only filter to the immediate GeoRegion (no child GeoRegions)
                else
                {
                    List<HIFIS_Places> efList = query.
                                                            Where(e => e.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Any(w => w.GeoRegionID == filters.GeoRegionID)).
                                                            OrderBy(o => o.ReferrerCategTypeID)
                                                            .ToList<HIFIS_Places>();

                    efList.ForEach(m => wcf.Add(SharedMapper.ToWCF(m, authentication)));
                }
            }
            else
            {
                //All Referral (OKA)
                List<HIFIS_Places> efList = query.
                                                         OrderBy(o => o.ReferrerCategTypeID)
                                                         .ToList<HIFIS_Places>();

                efList.ForEach(m => wcf.Add(SharedMapper.ToWCF(m, authentication)));
            }
            return wcf;
        }

        #endregion GetReferral

        #region GetUsedPlacesTypes

        /// <summary>
        /// Groups places by PlaceTypeID and takes the place type ID of the first place in each
        /// group, giving one entry per place type that at least one place uses. For example, places
        /// of types 3, 3 and 7 produce 3 and 7.
        /// </summary>
        internal List<int> GetUsedPlacesTypes(Authentication authentication)
        {
            var query = drPlaces.Get().
                                    GroupBy(p => p.PlaceTypeID).
                                    Select(p => new { id = p.FirstOrDefault().HIFIS_PlaceTypes.ID });

            var sources = query.ToList();

            List<int> result = new List<int>();
            foreach (var p in sources)
            {
                result.Add((int)p.id);
            }

            return result;
        }

        #endregion GetUsedPlacesTypes

        #region GetMapInfoList

        internal List<PlacesMapInfo> GetMapInfoList(PlacesFilter filters, Authentication authentication)
        {
            // Keeps only places whose address has a latitude or a longitude (either one is
            // enough), then applies the same filters as the paged list.
            var query = applyPlacesFilters(drPlaces.Get(h => h.HIFIS_Addresses.Latitude != null || h.HIFIS_Addresses.Longitude != null), filters);

            var ppsources = query.Select(u => new
            {
                placeID = u.PlaceID,
                longitude = u.HIFIS_Addresses.Longitude,
                latitude = u.HIFIS_Addresses.Latitude,
                placeType = u.PlaceTypeID
            });

            var result = new List<PlacesMapInfo>();
            // Enumerating ppsources runs the query, and each row becomes a PlacesMapInfo carrying
            // the place ID and its coordinates.
            foreach (var p in ppsources)
            {
                result.Add(new PlacesMapInfo()
                {
                    PlaceID = p.placeID,
                    Longitude = p.longitude,
                    Latitude = p.latitude
                });
            }

            return result;
        }

        #endregion GetMapInfoList

        #region Select

        /// <summary>
        /// Builds a light Place for a map pin by copying the name, type, comments, core address
        /// lines and offered service type IDs, rather than running the full PlaceMapper. It reads
        /// HIFIS_Addresses directly, so the place is expected to have an address.
        /// </summary>
        internal Place GetPinInfo(int placeID, Authentication authentication)
        {
            HIFIS_Places efList = drPlaces.GetByID(placeID);
            Place wcfList = new Place
            {
                PlaceID = efList.PlaceID,
                Name = efList.Name,
                PlaceTypeID = efList.PlaceTypeID,
                Comments = efList.Comments,
                Address = new Address
                {
                    AddressID = (int)efList.HIFIS_Addresses.AddressID,
                    AddressLn1 = efList.HIFIS_Addresses.AddressLn1,
                    AddressLn2 = efList.HIFIS_Addresses.AddressLn2,
                    Unit = efList.HIFIS_Addresses.Unit
                },
                Services = efList.HIFIS_Places_ServicesOffered.Select(so => so.ServicesOfferedTypeID).ToList()
            };
            return wcfList;
        }

        internal Place SelectPlace(int placeID, Authentication authentication)
        {
            HIFIS_Places efList = drPlaces.GetByID(placeID);
            // Unlike GetPinInfo, this returns the complete mapping produced by PlaceMapper.
            return PlaceMapper.ToWCF(efList, authentication);
        }

        #endregion Select

        #region Create

        internal WCFValidationResult InsertPlace(Place wcf, Authentication authentication)
        {
            WCFValidationResult valResult = new WCFValidationResult(false);

            // Nothing is written unless DataObjectValidator.TryValidate passes. When it fails,
            // valResult is returned as the validator left it.
            if (DataObjectValidator.TryValidate(wcf, ref valResult))
            {
                HIFIS_Places ef = PlaceMapper.ToEF(wcf, authentication);

                // Geocoding runs only for CountryID 1. The first returned coordinate is stored as
                // Longitude and the last as Latitude. Other countries keep whatever coordinates
                // the mapper set.
                if (wcf.Address.CountryID == 1)
                {
                    GeoCode geocode = Helper.GeocodeAddress(wcf.Address);
                    ef.HIFIS_Addresses.Longitude = geocode.geometry.coordinates.FirstOrDefault();
                    ef.HIFIS_Addresses.Latitude = geocode.geometry.coordinates.LastOrDefault();
                }

                try
                {
                    // The place and its contact rows are queued on the shared unit of work and
                    // committed by a single SaveChanges call. ObjectID is read after the save, so
                    // it holds the key value the place has at that point.
                    drPlaces.Add(ef);
                    InsertPlaceContacts(wcf, authentication);

                    UnitOfWork.SaveChanges();

                    valResult.ObjectID = ef.PlaceID;
                }
                catch (Exception ex)
                {
                    // Any exception raised while adding or saving is turned into messages on
                    // valResult instead of propagating to the caller.
                    Helper.FormatErrorMessageValidationResults(ref valResult, ex);
                }
            }
            return valResult;
        }

        #endregion Create

        #region Update

        /// <summary>
        /// Works on its own HIFISEntities context rather than the shared unit of work, so every
        /// change here is committed only by context.SaveChanges at the end.
        /// </summary>
        internal WCFValidationResult UpdatePlace(Place wcf, Authentication authentication)
        {
            WCFValidationResult valResult = new WCFValidationResult(false);

            HIFISEntities context = new HIFISEntities();

            if (DataObjectValidator.TryValidate(wcf, ref valResult))
            {
                // The existing place is loaded from this context and overwritten in place by
                // PlaceMapper, so the context tracks the changes.
                HIFIS_Places efPlaces = context.HIFIS_Places.FirstOrDefault(p => p.PlaceID == wcf.PlaceID);
                efPlaces = PlaceMapper.ToEF(wcf, ref efPlaces, authentication);

                // The address is looked up by the place's AddressID. When none is found, a new
                // HIFIS_Addresses is created and then filled from wcf.Address.
                HIFIS_Addresses efAddress = context.HIFIS_Addresses.FirstOrDefault(a => a.AddressID == wcf.AddressID);
                if (efAddress == null)
                    efAddress = new HIFIS_Addresses();
                efAddress = AddressMapper.ToEF(wcf.Address, ref efAddress, authentication);

                // Applies the same geocoding rule as InsertPlace: only CountryID 1, longitude
                // taken from the first coordinate and latitude from the last.
                if (wcf.Address.CountryID == 1)
                {
                    GeoCode geocode = Helper.GeocodeAddress(wcf.Address);
                    efAddress.Longitude = geocode.geometry.coordinates.FirstOrDefault();
                    efAddress.Latitude = geocode.geometry.coordinates.LastOrDefault();
                }

                #region GeographicRegions
                // A null GeoRegionIDs leaves the address's regions untouched. A list, even an
                // empty one, replaces them: every existing link for the address is removed, then
                // one row is added per ID. For example, links {2,4} with incoming {4,6} end as
                // {4,6}.
                if (wcf.Address.GeoRegionIDs != null)
                {
                    //removal first
                    context.HIFIS_Addresses_GeoRegion
                                            .RemoveRange(context.HIFIS_Addresses_GeoRegion
                                                                                       .Where(g => g.AddressID == wcf.Address.AddressID));

                    foreach (var geoItem in wcf.Address.GeoRegionIDs)
                    {
                        context.HIFIS_Addresses_GeoRegion.Add(new HIFIS_Addresses_GeoRegion()
                        {
                            AddressID = wcf.Address.AddressID,
                            GeoRegionID = geoItem
                        });
                    }
                }
                #endregion GeographicRegions

                #region ServicesOffered
                // Offered services follow the same replace rule, keyed on PlaceID. A null list
                // keeps the current services and an empty list clears them.
                if ((wcf.Services) != null)
                {
                    //removal first
                    context.HIFIS_Places_ServicesOffered
                                            .RemoveRange(context.HIFIS_Places_ServicesOffered
                                                                                       .Where(s => s.PlaceID == wcf.PlaceID));

                    foreach (var serviceItem in wcf.Services)
                    {
                        context.HIFIS_Places_ServicesOffered.Add(new HIFIS_Places_ServicesOffered()
                        {
                            PlaceID = wcf.PlaceID,
                            ServicesOfferedTypeID = serviceItem
                        });
                    }
                }
                #endregion ServicesOffered

                try
                {
                    // The address is added to the context only when the mapped place has AddressID
                    // 0. Otherwise the address loaded above is updated through tracking.
                    if (efPlaces.AddressID == 0)
                        context.HIFIS_Addresses.Add(efAddress);

                    // Contact changes are staged on this same context, so the save below writes
                    // them together with the place.
                    UpdatePlaceContacts(context, efPlaces, wcf, authentication);

                    context.SaveChanges();
                }
                catch (Exception ex)
                {
                    Helper.FormatErrorMessageValidationResults(ref valResult, ex);
                }
            }

            return valResult;
        }

        #endregion Update

        #region Delete

        /// <summary>
        /// Removes the address, offered services, contact links and the place itself, then saves
        /// once. If GetByID returns null, the first access inside the try fails, and that exception
        /// is caught and reported through valResult.
        /// </summary>
        internal WCFValidationResult RemovePlace(int PlaceID, Authentication authentication)
        {
            WCFValidationResult valResult = new WCFValidationResult(false);

            HIFIS_Places place = drPlaces.GetByID(PlaceID);
            try
            {
                drAddress.Remove(place.HIFIS_Addresses);
                drPlaceServices.RemoveAll(a => a.PlaceID == place.PlaceID);
                drPlacesContacts.RemoveAll(c => c.PlaceID == place.PlaceID);
                drPlaces.Remove(place);

                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref valResult, ex);
            }
            return valResult;
        }

        /// <summary>
        /// Points the place at another address ID and saves through the shared unit of work. The
        /// old address row is left as it is. The lookup and assignment happen before the try, so a
        /// failure there is not caught.
        /// </summary>
        internal WCFValidationResult SetPlaceAddress(int placeID, int addressID)
        {
            WCFValidationResult valResult = new WCFValidationResult(false);

            HIFIS_Places places = drPlaces.GetByID(placeID);
            places.AddressID = addressID;

            try
            {
                drPlaces.Update(places);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref valResult, ex);
            }

            return valResult;
        }

        #endregion Delete

        #region Search

        /// <summary>
        /// Matches active places whose lowercased name contains the lowercased search text. The
        /// rows are loaded with ToList and then ordered in memory through LanguagePicker. The order
        /// is by the place type's name in the user's language, not by the place name, and only
        /// after ordering are the first pMaximumRows taken.
        /// </summary>
        internal PlaceSearchList GetSearchList(string pString, int pMaximumRows, Authentication authentication, string placeType = null)
        {
            pString = pString.ToLower();

            PlaceSearchList result = new PlaceSearchList();
            List<PlaceListItem> wcfList = new List<PlaceListItem>();

            IEnumerable<HIFIS_Places> efList = null;

            if (placeType != null)
            {
                // placeType must be numeric text that fits in a short. For example, "12" becomes
                // 12, while text that is not numeric makes short.Parse throw.
                short parsedPlaceType = short.Parse(placeType);
                var query = drPlaces.Get(p => ((p.ActiveYN.Equals("Y")) &&
                                                (p.Name.ToLower().Contains(pString) && p.PlaceTypeID == parsedPlaceType)))
                                    .ToList()
                                    .OrderBy(o => (BaseTableMapper.LanguagePicker(o.HIFIS_PlaceTypes.NameE, o.HIFIS_PlaceTypes.NameF, authentication)));
                efList = query.Take(pMaximumRows).ToList();
            }
            else
            {
                var query = drPlaces.Get(p => ((p.ActiveYN.Equals("Y")) &&
                                               (p.Name.ToLower().Contains(pString))))
                                    .ToList()
                                    .OrderBy(o => (BaseTableMapper.LanguagePicker(o.HIFIS_PlaceTypes.NameE, o.HIFIS_PlaceTypes.NameF, authentication)));
                efList = query.Take(pMaximumRows).ToList();
            }

            PlaceListItem placeListItemWCF;
            // Each matched entity is mapped through PlaceListMapper, keeping the sorted order.
            foreach (HIFIS_Places efO in efList)
            {
                placeListItemWCF = PlaceListMapper.ToWCF(efO, authentication);
                wcfList.Add(placeListItemWCF);
            }

            result.SelectedPlaces = wcfList;

            return result;
        }

        #endregion Search

        #region ListByType

        /// <summary>
        /// A placeTypeID of 0 means every active place, and any other value limits the list to
        /// active places of that type. Rows are loaded first, then projected in memory to ListItems
        /// with the place ID as the value and the name as the label.
        /// </summary>
        internal List<ListItem> GetListByPlaceType(int placeTypeID, Authentication authentication)
        {
            if (placeTypeID == 0)
            {
                return drPlaces.Get(p => p.ActiveYN == "Y")
                    .ToList()
                    .Select(p => new ListItem { Value = p.PlaceID, Label = p.Name })
                    .ToList();
            }
            else
            {
                return drPlaces.Get(p => ((p.PlaceTypeID == placeTypeID) && (p.ActiveYN == "Y")))
                    .ToList()
                    .Select(p => new ListItem { Value = p.PlaceID, Label = p.Name })
                    .ToList();
            }
        }

        #endregion ListByType

        #region Other Methods

        /// <summary>
        /// Adds one contact row per person ID, setting each row's PlaceID from the contract object.
        /// A null list adds nothing. The rows go to the shared unit of work and are committed by
        /// the caller's SaveChanges.
        /// </summary>
        private void InsertPlaceContacts(Place wcfPlace, Authentication authentication)
        {
            if (wcfPlace.ContactPersonIDs != null)
            {
                foreach (int personID in wcfPlace.ContactPersonIDs)
                {
                    HIFIS_Places_PeopleContacts contact = new HIFIS_Places_PeopleContacts()
                    {
                        PlaceID = wcfPlace.PlaceID,
                        PersonID = personID
                    };
                    // BaseTableMapper.ToEF is applied to each contact before it is added to the
                    // repository.
                    BaseTableMapper.ToEF(contact, wcfPlace, authentication);

                    drPlacesContacts.Add(contact);
                }
            }
        }

        /// <summary>
        /// Syncs contact links, but only for people in the current cluster: links to people in
        /// other clusters are never removed here. A null ContactPersonIDs removes every
        /// current-cluster link. Then each listed person without an existing link gets a new row.
        /// For example, existing links to 5 (current cluster) and 7 (another cluster), with
        /// incoming {9}, remove 5, keep 7 and add 9.
        /// </summary>
        private void UpdatePlaceContacts(HIFISEntities context, HIFIS_Places efPlaces, Place wcfPlace, Authentication authentication)
        {
            List<HIFIS_Places_PeopleContacts> removedContacts;

            // The cached user profile supplies the user ID stamped as creator and last updater on
            // the new links.
            UserProfile currentUser = HIFISUserCache.GetUserVitals(authentication);

            if (wcfPlace.ContactPersonIDs == null)
                removedContacts = efPlaces.HIFIS_Places_PeopleContacts
                                          .Where(c => c.HIFIS_People.ClusterID == authentication.CurrentClusterID)
                                          .ToList();
            else
                removedContacts = efPlaces.HIFIS_Places_PeopleContacts
                                          .Where(c => c.HIFIS_People.ClusterID == authentication.CurrentClusterID)
                                          .Where(c => !wcfPlace.ContactPersonIDs
                                                               .Any(cID => cID == c.PersonID))
                                          .ToList();
            context.HIFIS_Places_PeopleContacts.RemoveRange(removedContacts);

            if (wcfPlace.ContactPersonIDs != null)
            {
                foreach (int personID in wcfPlace.ContactPersonIDs)
                {
                    // The existence check looks at every link loaded on the place, whatever its
                    // cluster, so a person who is already linked is not added a second time.
                    if (!efPlaces.HIFIS_Places_PeopleContacts
                                 .Any(c => c.PersonID == personID))
                    {
                        HIFIS_Places_PeopleContacts contact = new HIFIS_Places_PeopleContacts()
                        {
                            PersonID = personID,
                            PlaceID = wcfPlace.PlaceID,
                            CreatedBy = currentUser.UserID,
                            CreatedDate = DateTime.Now,
                            LastUpdatedBy = currentUser.UserID,
                            LastUpdatedDate = DateTime.Now
                        };

                        context.HIFIS_Places_PeopleContacts.Add(contact);
                    }
                }
            }
        }

        private List<HIFIS_Places> applyAddressFilter(string pSearchString, Authentication authentication, Pagination pagination)
        {
            // Splitting on single spaces and joining with single spaces leaves the trimmed text
            // unchanged. For example, "  main st " becomes "main st".
            string[] words = Regex.Split(pSearchString.Trim(), " ");
            string rules = string.Join(" ", words);

            string query = string.Format(@"SELECT TOP 50 *
                                           FROM HIFIS_Places
	                                           INNER JOIN HIFIS_Addresses FT_TBL ON HIFIS_Places.AddressID = FT_TBL.AddressID
                                           WHERE FT_TBL.MetaDataSearch LIKE '%' + @Search + '%'
                                           ORDER BY AddressLn1 ASC");

            SqlParameter filter = new SqlParameter("@Search", rules);

            List<HIFIS_Places> result = new HIFISEntities().HIFIS_Places.SqlQuery(query, filter).ToList();

            return result;
        }

        /// <summary>
        /// Each filter narrows the query only when it is set. A null filters object returns the
        /// query unchanged.
        /// </summary>
        private IQueryable<HIFIS_Places> applyPlacesFilters(IQueryable<HIFIS_Places> query, PlacesFilter filters)
        {
            if (filters == null)
                return query;

            // A place must offer every listed service. For example, a filter of {2,5} keeps a
            // place offering {2,5,8} but drops one offering only {2}.
            if (!Helper.IsEmptyOrNull(filters.Services))
                query = query.Where(q => filters.Services.All(a => q.HIFIS_Places_ServicesOffered.Any(qa => qa.ServicesOfferedTypeID == a)));

            // PlaceTypes is compared as a single value against PlaceTypeID.
            if (filters.PlaceTypes != null)
                query = query.Where(q => filters.PlaceTypes == q.PlaceTypeID);

            // When IsActive is false, no activity filter is applied and inactive places stay in
            // the results.
            if (filters.IsActive)
                query = query.Where(q => q.ActiveYN == "Y");

            // The region filter applies only when there is no city, so CityID overrides
            // GeoRegionID, as in the referral lists.
            if (filters.GeoRegionID != null && filters.CityID == null)
                query = query.Where(q => q.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Any(gr => gr.GeoRegionID == filters.GeoRegionID));

            if (filters.CityID != null)
                query = query.Where(q => q.HIFIS_Addresses.CityID == filters.CityID);

            return query;
        }

        #endregion Other Methods
    }

    #endregion Place
}
