/*
 * Exposes place operations as an internal class by passing each call to PlaceBusinessRules, which
 * is built fresh over the inherited UnitOfWork whenever the property is read. No method here
 * catches exceptions, validates input or alters results, so errors and return values come straight
 * from the rules. Several methods rename or reorder on the way, such as DeletePlace calling
 * RemovePlace and GetListByPlaceType passing the type ID first.
 */
using System.Collections.Generic;

using HIFIS.DOMAIN.BusinessRules;

using HIFIS.DOMAIN.Classes;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;

namespace HIFIS.DOMAIN.BusinessServices
{
    ///
    /// The service class that is exposed to the Service Layer as a public class.
    /// 
    internal class PlaceService : BaseService, IPlaceService
    {
        /// <summary>
        /// Creates a new PlaceBusinessRules on each read, so no rule instance is kept between
        /// calls.
        /// </summary>
        private PlaceBusinessRules placeBusinessRules
        {
            get { return new PlaceBusinessRules(UnitOfWork); }
        }

        public List<Place> GetList(bool ShowAll, Authentication authentication)
        {
            return placeBusinessRules.GetList(ShowAll, authentication);
        }

        public PagedList<Place> GetPagedList(PlacesFilter filters, Pagination pagination, Authentication authentication)
        {
            return placeBusinessRules.GetPagedList(filters, pagination, authentication);
        }

        public List<PlacesMapInfo> GetMapInfoList(PlacesFilter filters, Authentication authentication)
        {
            return placeBusinessRules.GetMapInfoList(filters, authentication);
        }

        public Place GetPinInfo(int placeID, Authentication authentication)
        {
            return placeBusinessRules.GetPinInfo(placeID, authentication);
        }

        public Place SelectPlace(int placeID, Authentication authentication)
        {
            return placeBusinessRules.SelectPlace(placeID, authentication);
        }

        public WCFValidationResult InsertPlace(Place place, Authentication authentication)
        {
            return placeBusinessRules.InsertPlace(place, authentication);
        }

        public WCFValidationResult UpdatePlace(Place place, Authentication authentication)
        {
            return placeBusinessRules.UpdatePlace(place, authentication);
        }

        /// <summary>
        /// The public name is DeletePlace, but the rules method it calls is RemovePlace.
        /// </summary>
        public WCFValidationResult DeletePlace(int placeID, Authentication authentication)
        {
            return placeBusinessRules.RemovePlace(placeID, authentication);
        }

        /// <summary>
        /// Unlike the other methods, this one takes no Authentication and passes only the two IDs.
        /// </summary>
        public WCFValidationResult SetPlaceAddress(int placeID, int addressID)
        {
            return placeBusinessRules.SetPlaceAddress(placeID, addressID);
        }

        /// <summary>
        /// Builds a local rules instance, which is equivalent to reading the property.
        /// </summary>
        public List<ListItem> GetReferalFromList(PlacesFilter filters, Authentication authentication)
        {
            var wBusinessRules = new PlaceBusinessRules(UnitOfWork);
            return wBusinessRules.GetReferalFromList(filters, authentication);
        }

        public List<ListItem> GetReferalToList(PlacesFilter filters, Authentication authentication)
        {
            var wBusinessRules = new PlaceBusinessRules(UnitOfWork);
            return wBusinessRules.GetReferalToList(filters, authentication);
        }

        public List<ListItem> GetLocationList(PlacesFilter filters, Authentication authentication)
        {
            return placeBusinessRules.GetLocationList(filters, authentication);
        }

        /// <summary>
        /// placeType defaults to null and is forwarded unchanged, so any filtering by type is left
        /// to the rules.
        /// </summary>
        public PlaceSearchList GetSearchList(string pString, int pMaximumRows, Authentication authentication, string placeType = null)
        {
            return placeBusinessRules.GetSearchList(pString, pMaximumRows, authentication, placeType);
        }

        /// <summary>
        /// placeTypeID is optional here with 0 as its default, and it moves to the first argument
        /// in the rules call.
        /// </summary>
        public List<ListItem> GetListByPlaceType(Authentication authentication, int placeTypeID = 0)
        {
            return placeBusinessRules.GetListByPlaceType(placeTypeID, authentication);
        }

        public List<int> GetUsedPlacesTypes(Authentication authentication)
        {
            return placeBusinessRules.GetUsedPlacesTypes(authentication);
        }
    }
}
