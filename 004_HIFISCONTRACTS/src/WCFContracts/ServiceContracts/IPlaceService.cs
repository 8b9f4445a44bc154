/*
 * Declares the WCF service contract for places: full and paged lists, ListItem lists, text search,
 * map data and pin details, used place types, and fetching, inserting, updating and deleting a
 * single place. Several reads take a PlacesFilter, GetPagedList also takes a Pagination and
 * returns a PagedList, and the writes report through WCFValidationResult.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IPlaceService
    {
        [OperationContract]
        List<Place> GetList(bool ShowAll, Authentication authentication);

        [OperationContract]
        PagedList<Place> GetPagedList(PlacesFilter filters, Pagination pagination, Authentication authentication);

        [OperationContract]
        List<ListItem> GetReferalFromList(PlacesFilter filters, Authentication authentication);

        [OperationContract]
        List<ListItem> GetReferalToList(PlacesFilter filters, Authentication authentication);

        [OperationContract]
        List<ListItem> GetLocationList(PlacesFilter filters, Authentication authentication);

        /// <summary>
        /// The placeType default of null applies only to C# callers of this interface; WCF sends
        /// whatever value is passed.
        /// </summary>
        [OperationContract]
        PlaceSearchList GetSearchList(string pString, int pMaximumRows, Authentication authentication, string placeType = null);

        [OperationContract]
        List<PlacesMapInfo> GetMapInfoList(PlacesFilter filters, Authentication authentication);

        [OperationContract]
        Place GetPinInfo(int placeID, Authentication authentication);

        [OperationContract]
        List<int> GetUsedPlacesTypes(Authentication authentication);

        [OperationContract]
        Place SelectPlace(int placeID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertPlace(Place place, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdatePlace(Place place, Authentication authentication);

        [OperationContract]
        WCFValidationResult DeletePlace(int placeID, Authentication authentication);

        [OperationContract]
        WCFValidationResult SetPlaceAddress(int placeID, int addressID);

        /// <summary>
        /// placeTypeID defaults to 0 only when a C# caller omits it; over the wire the passed value
        /// is always sent.
        /// </summary>
        [OperationContract]
        List<ListItem> GetListByPlaceType(Authentication authentication, int placeTypeID = 0);
    }
}
