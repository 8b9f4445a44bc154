/*
 * Exposes housing-unit operations as the service side of the IHousingUnitService contract: units,
 * map pins, photos, landlords, maintenance records, subsidies and the clients in a unit. Every
 * method passes its arguments unchanged to a HousingUnitBusinessRules object and returns that
 * object's result as is. Filtering, paging, validation and any authentication checks therefore
 * happen in the rules layer, not here. The rules object is rebuilt on each property read from the
 * UnitOfWork that the class gets from BaseService, and that UnitOfWork is the only state shared
 * between calls.
 */
using HIFIS.CONTRACTS.WCFContracts;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class HousingUnitService : BaseService, CONTRACTS.WCFContracts.ServiceContracts.IHousingUnitService
    {
        /// <summary>
        /// Builds a fresh HousingUnitBusinessRules on every read, so no rules instance is kept
        /// between calls. Each public method reads it once, and what ties calls together is the
        /// shared UnitOfWork passed in.
        /// </summary>
        private HousingUnitBusinessRules housingUnitBusinessRules
        {
            get
            {
                return new HousingUnitBusinessRules(UnitOfWork);
            }
        }

        public List<HousingUnit> GetList(Authentication authentication, HousingUnitFilter filters)
        {
            return housingUnitBusinessRules.GetList(authentication, filters);
        }

        public List<HIFIS.CONTRACTS.WCFContracts.DataContracts.HousingUnitMapInfo> GetMapInfoList(Authentication authentication, HousingUnitFilter filters)
        {
            return housingUnitBusinessRules.GetMapInfoList(authentication, filters);
        }

        /// <summary>
        /// Takes the house ID before the authentication, unlike the list methods, and forwards both
        /// in that same order.
        /// </summary>
        public HousingUnit GetPinInfo(int houseID, Authentication authentication)
        {
            return housingUnitBusinessRules.GetPinInfo(houseID, authentication);
        }

        /// <summary>
        /// Adds a Pagination to the GetList arguments; the rules layer builds the PagedList that
        /// comes back.
        /// </summary>
        public PagedList<HousingUnit> GetPagedList(Authentication authentication, HousingUnitFilter filters, Pagination pagination)
        {
            return housingUnitBusinessRules.GetPagedList(authentication, filters, pagination);
        }

        public HousingUnit Get(int houseID, Authentication authentication)
        {
            return housingUnitBusinessRules.Get(houseID, authentication);
        }

        public WCFValidationResult Insert(HousingUnit wcf, Authentication authentication)
        {
            return housingUnitBusinessRules.Insert(wcf, authentication);
        }

        /// <summary>
        /// Differs from Insert only in also passing clientID and placementID to the rules layer's
        /// InsertAndSecure; what securing involves is decided there.
        /// </summary>
        public WCFValidationResult InsertAndSecure(HousingUnit wcf, int clientID, int placementID, Authentication authentication)
        {
            return housingUnitBusinessRules.InsertAndSecure(wcf, clientID, placementID, authentication);
        }

        public WCFValidationResult Update(HousingUnit wcf, Authentication authentication)
        {
            return housingUnitBusinessRules.Update(wcf, authentication);
        }

        /// <summary>
        /// The contract's Remove name maps onto the rules layer's Delete method, with the house ID
        /// and authentication passed through unchanged.
        /// </summary>
        public WCFValidationResult Remove(int houseID, Authentication authentication)
        {
            return housingUnitBusinessRules.Delete(houseID, authentication);
        }

        /// <summary>
        /// Photo IDs are long, unlike the int IDs used for units, maintenance records and
        /// subsidies; the call maps to GetHousingPhoto.
        /// </summary>
        public HousingPhoto GetPhoto(long housingPhotoID, Authentication authentication)
        {
            return housingUnitBusinessRules.GetHousingPhoto(housingPhotoID, authentication);
        }

        public WCFValidationResult InsertPhoto(HousingPhoto wcf, Authentication authentication)
        {
            return housingUnitBusinessRules.InsertHousingPhoto(wcf, authentication);
        }

        public WCFValidationResult RemovePhoto(long housingPhotoID, Authentication authentication)
        {
            return housingUnitBusinessRules.DeleteHousingPhoto(housingPhotoID, authentication);
        }

        /// <summary>
        /// Landlord lookups go through the same housing-unit rules object, and the paged variant
        /// below reuses HousingUnitFilter rather than a landlord-specific filter.
        /// </summary>
        public List<Landlord> GetLandlordsList(Authentication authentication)
        {
            return housingUnitBusinessRules.GetLandlords(authentication);
        }

        public Landlord GetLandlord(int personID, Authentication authentication)
        {
            return housingUnitBusinessRules.GetLandlord(personID, authentication);
        }

        public PagedList<Landlord> GetLandlordPagedList(Authentication authentication, HousingUnitFilter filters, Pagination pagination)
        {
            return housingUnitBusinessRules.GetLandlordPagedList(authentication, filters, pagination);
        }

        /// <summary>
        /// Filtered by a HousingMaintenanceFilter yet returns HousingUnit objects, as the rules
        /// layer's GetMaintenanceList does; a single maintenance record comes back from
        /// GetMaintenance as HousingMaintenance.
        /// </summary>
        public List<HousingUnit> GetMaintenanceList(Authentication authentication, HousingMaintenanceFilter filters)
        {
            return housingUnitBusinessRules.GetMaintenanceList(authentication, filters);
        }

        /// <summary>
        /// Reads one record through SelectHousingMaintenance, the rules layer's name for this
        /// lookup.
        /// </summary>
        public HousingMaintenance GetMaintenance(int houseMaintenanceID, Authentication authentication)
        {
            return housingUnitBusinessRules.SelectHousingMaintenance(houseMaintenanceID, authentication);
        }

        public WCFValidationResult InsertMaintenance(HousingMaintenance wcf, Authentication authentication)
        {
            return housingUnitBusinessRules.InsertHousingMaintenance(wcf, authentication);
        }

        public WCFValidationResult UpdateMaintenance(HousingMaintenance wcf, Authentication authentication)
        {
            return housingUnitBusinessRules.UpdateHousingMaintenance(wcf, authentication);
        }

        public WCFValidationResult RemoveMaintenance(int houseMaintenanceID, Authentication authentication)
        {
            return housingUnitBusinessRules.DeleteMaintenance(houseMaintenanceID, authentication);
        }

        public WCFValidationResult InsertSubsidy(HousingSubsidy wcf, Authentication authentication)
        {
            return housingUnitBusinessRules.InsertHousingSubsidy(wcf, authentication);
        }

        public WCFValidationResult UpdateSubsidy(HousingSubsidy wcf, Authentication authentication)
        {
            return housingUnitBusinessRules.UpdateHousingSubsidy(wcf, authentication);
        }

        public WCFValidationResult RemoveSubsidy(int housingSubsidyID, Authentication authentication)
        {
            return housingUnitBusinessRules.DeleteHousingSubsidy(housingSubsidyID, authentication);
        }

        /// <summary>
        /// Subsidies are listed by clientHouseID, while GetSubsidy takes a subsidy ID and
        /// GetSubsidyByServiceID takes a long service ID.
        /// </summary>
        public List<HousingSubsidy> GetSubsidiesList(int clientHouseID, Authentication authentication)
        {
            return housingUnitBusinessRules.GetSubsidiesList(clientHouseID, authentication);
        }

        public HousingSubsidy GetSubsidy(int housingSubsidyID, Authentication authentication)
        {
            return housingUnitBusinessRules.GetSubsidy(housingSubsidyID, authentication);
        }

        public HousingSubsidy GetSubsidyByServiceID(long serviceID, Authentication authentication)
        {
            return housingUnitBusinessRules.GetSubsidyByServiceID(serviceID, authentication);
        }

        public List<int> GetUsedHousingTypes(Authentication authentication)
        {
            return housingUnitBusinessRules.GetUsedHousingTypes(authentication);
        }

        /// <summary>
        /// Unlike every other method here, this one takes no Authentication and forwards only the
        /// two IDs.
        /// </summary>
        public WCFValidationResult SetAddress(int housingUnitID, int addressID)
        {
            return housingUnitBusinessRules.SetAddress(housingUnitID, addressID);
        }
        /// <summary>
        /// Maps to GetClientsInHousingUnit and returns ClientReadOnlyVitals records for the given
        /// house ID.
        /// </summary>
        public List<ClientReadOnlyVitals> GetClientsInUnit(int houseID, Authentication authentication)
        {
            return housingUnitBusinessRules.GetClientsInHousingUnit(houseID, authentication);
        }
    }
}
