/*
 * Declares the WCF service contract for housing units and their related records: unit lists, map
 * and pin data, paging, insert, update and remove, photos, landlords, maintenance entries,
 * subsidies, used housing types, address linking and the clients in a unit. Every operation except
 * SetAddress takes an Authentication argument, and its place in the parameter list differs between
 * operations. Write operations return a WCFValidationResult rather than the saved entity.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// ServiceContract exposes this interface to WCF, and only members marked OperationContract
    /// become callable operations, so a new method without that attribute is not reachable by
    /// clients.
    /// </summary>
    [ServiceContract]
    public interface IHousingUnitService
    {

        /// <summary>
        /// GetList, GetMapInfoList, GetPagedList and GetLandlordPagedList all accept
        /// HousingUnitFilter, so a change to that data contract affects each of them.
        /// </summary>
        [OperationContract]
        List<HousingUnit> GetList(Authentication authentication, HousingUnitFilter filters);

        [OperationContract]
        List<HousingUnitMapInfo> GetMapInfoList(Authentication authentication, HousingUnitFilter filters);

        [OperationContract]
        HousingUnit GetPinInfo(int houseID, Authentication authentication);

        [OperationContract]
        PagedList<HousingUnit> GetPagedList(Authentication authentication, HousingUnitFilter filters, Pagination pagination);

        [OperationContract]
        HousingUnit Get(int houseID, Authentication authentication);

        [OperationContract]
        WCFValidationResult Insert(HousingUnit wcf, Authentication authentication);

        /// <summary>
        /// InsertAndSecure takes a client ID and a placement ID in addition to the unit, while
        /// Insert takes only the unit.
        /// </summary>
        [OperationContract]
        WCFValidationResult InsertAndSecure(HousingUnit wcf, int clientID, int placementID, Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(HousingUnit wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult Remove(int houseID, Authentication authentication);

        /// <summary>
        /// Photo IDs are long while house IDs are int, so the two key types are not interchangeable
        /// between operations.
        /// </summary>
        [OperationContract]
        HousingPhoto GetPhoto(long housingPhotoID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertPhoto(HousingPhoto wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemovePhoto(long housingPhotoID, Authentication authentication);

        [OperationContract]
        List<Landlord> GetLandlordsList(Authentication authentication);

        [OperationContract]
        Landlord GetLandlord(int personID, Authentication authentication);
        
        [OperationContract]
        PagedList<Landlord> GetLandlordPagedList(Authentication authentication, HousingUnitFilter filters, Pagination pagination);

        /// <summary>
        /// GetMaintenanceList takes a HousingMaintenanceFilter but returns HousingUnit elements,
        /// while a single HousingMaintenance entry comes from GetMaintenance.
        /// </summary>
        [OperationContract]
        List<HousingUnit> GetMaintenanceList(Authentication authentication, HousingMaintenanceFilter filters);

        [OperationContract]
        HousingMaintenance GetMaintenance(int housingMaintenanceID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertMaintenance(HousingMaintenance wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateMaintenance(HousingMaintenance wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemoveMaintenance(int housingMaintenanceID, Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertSubsidy(HousingSubsidy wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult RemoveSubsidy(int housingSubsidyID, Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateSubsidy(HousingSubsidy wcf, Authentication authentication);

        /// <summary>
        /// Subsidies are listed by clientHouseID, a different key from the houseID used by the unit
        /// operations, and GetSubsidyByServiceID looks one up by a long service ID instead.
        /// </summary>
        [OperationContract]
        List<HousingSubsidy> GetSubsidiesList(int clientHouseID, Authentication authentication);

        [OperationContract]
        HousingSubsidy GetSubsidy(int housingSubsidyID, Authentication authentication);

        [OperationContract]
        HousingSubsidy GetSubsidyByServiceID(long serviceID, Authentication authentication);

        /// <summary>
        /// Housing types come back as bare int values, not data contract objects.
        /// </summary>
        [OperationContract]
        List<int> GetUsedHousingTypes(Authentication authentication);

        /// <summary>
        /// SetAddress is the only operation in this contract without an Authentication parameter,
        /// and it links a unit ID to an address ID.
        /// </summary>
        [OperationContract]
        WCFValidationResult SetAddress(int housingUnitID, int addressID);

        /// <summary>
        /// The clients in a unit are returned as ClientReadOnlyVitals rather than full client
        /// records.
        /// </summary>
        [OperationContract]
        List<ClientReadOnlyVitals> GetClientsInUnit(int houseID, Authentication authentication);

    }
}
