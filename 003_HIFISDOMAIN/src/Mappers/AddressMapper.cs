/*
 * Converts address rows between storage entities and the Address data contract. The ToWCF methods
 * read the linked city, province and country rows and prefer the localized name from each. When
 * the city or province link is absent, they fall back to the free-text international name, and
 * they flatten region IDs from the address-to-region link rows. ToWCF_Pin returns a lighter
 * contract with fewer fields. Both ToEF methods copy contract fields onto an entity and, when a
 * province is set, look up its abbreviation in a separate unit of work to append to MetaDataSearch
 * before BaseTableMapper.ToEF runs.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{

    internal static class AddressMapper
    {
        /// <summary>
        /// Extension method on the entity. Missing navigation rows are handled by the null checks
        /// below, which pick a fallback instead of dereferencing them.
        /// </summary>
        public static Address ToWCF(this HIFIS_Addresses ef, Authentication authentication)
        {
            Address wcf = new Address()
            {
                AddressID = ef.AddressID,
                AddressLn1 = ef.AddressLn1,
                AddressLn2 = ef.AddressLn2,
                Building = ef.Building,
                CityID = ef.CityID, //^
                InternationalCityName = ef.InternationalCityName,
                InternationalPostalCode = ef.InternationalPostalCode,
                InternationalProvinceName = ef.InternationalProvinceName,
                CountryID = ef.CountryID,
                PostalCode = ef.PostalCode,
                Floor = ef.Floor,
                ProvinceID = ef.ProvinceID, //^
                Unit = ef.Unit,
            };

            //This is an N to N relationship, so we can't always hydrate back this way
            //Now we are saving by hand so one way only to view.
            wcf.GeoRegionIDs      = (ef.HIFIS_Addresses_GeoRegion == null)
                                       ? null
                                       : ef.HIFIS_Addresses_GeoRegion.Select(s=>s.GeoRegionID).ToList();

            wcf.Latitude        = (ef.Latitude.HasValue)        ? ef.Latitude   : null;
            wcf.Longitude       = (ef.Longitude.HasValue)       ? ef.Longitude  : null;


            // MapURL comes from the linked mapping row and stays null when there is no such row.
            wcf.MapURL          = (ef.HIFIS_AddressMappingInfo == null)
                                     ? null
                                     : ef.HIFIS_AddressMappingInfo.URL;

            // City prefers the localized name of the linked city type. Without that link it falls
            // back to InternationalCityName, which may itself be null; for example, no city type
            // row and InternationalCityName "Lyon" give City "Lyon".
            wcf.City            = (ef.HIFIS_CityTypes == null)
                                    ? (ef.InternationalCityName == null)
                                        ? null
                                        : ef.InternationalCityName
                                    : BaseTableMapper.LanguagePicker(ef.HIFIS_CityTypes.NameE, ef.HIFIS_CityTypes.NameF, authentication);

            // Province follows the same rule: the linked type's localized name first, then
            // InternationalProvinceName.
            wcf.Province        = (ef.HIFIS_ProvinceTypes == null)
                                    ? (ef.InternationalProvinceName == null)
                                        ? null
                                        : ef.InternationalProvinceName
                                    : BaseTableMapper.LanguagePicker(ef.HIFIS_ProvinceTypes.NameE, ef.HIFIS_ProvinceTypes.NameF, authentication);

            // Country has no free-text fallback, so an address without a linked country type gets
            // a null Country.
            wcf.Country         = (ef.HIFIS_CountryTypes == null)
                                    ? null
                                    : BaseTableMapper.LanguagePicker(ef.HIFIS_CountryTypes.NameE, ef.HIFIS_CountryTypes.NameF, authentication);
            
            // The shared columns are copied last, after all address-specific fields are set.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }
        /// <summary>
        /// Unlike ToWCF, this is not an extension method. It does not fill CityID, ProvinceID,
        /// CountryID, PostalCode, Floor, the international fields or the BaseTableMapper shared
        /// columns, and sets only the lines, building, unit, coordinates, map URL, regions and
        /// display names.
        /// </summary>
        public static Address ToWCF_Pin(HIFIS_Addresses ef, Authentication authentication)
        {
            Address wcf = new Address()
            {
                AddressID = ef.AddressID,
                AddressLn1 = ef.AddressLn1,
                AddressLn2 = ef.AddressLn2,
                Building = ef.Building,
                Unit = ef.Unit,
            };

            //This is an N to N relationship, so we can't always hydrate back this way
            //Now we are saving by hand so one way only to view.
            wcf.GeoRegionIDs      = (ef.HIFIS_Addresses_GeoRegion == null)
                                       ? null
                                       : ef.HIFIS_Addresses_GeoRegion.Select(s=>s.GeoRegionID).ToList();

            wcf.Latitude        = (ef.Latitude.HasValue)        ? ef.Latitude   : null;
            wcf.Longitude       = (ef.Longitude.HasValue)       ? ef.Longitude  : null;


            wcf.MapURL          = (ef.HIFIS_AddressMappingInfo == null)
                                     ? null
                                     : ef.HIFIS_AddressMappingInfo.URL;

            wcf.City            = (ef.HIFIS_CityTypes == null)
                                    ? (ef.InternationalCityName == null)
                                        ? null
                                        : ef.InternationalCityName
                                    : BaseTableMapper.LanguagePicker(ef.HIFIS_CityTypes.NameE, ef.HIFIS_CityTypes.NameF, authentication);

            wcf.Province        = (ef.HIFIS_ProvinceTypes == null)
                                    ? (ef.InternationalProvinceName == null)
                                        ? null
                                        : ef.InternationalProvinceName
                                    : BaseTableMapper.LanguagePicker(ef.HIFIS_ProvinceTypes.NameE, ef.HIFIS_ProvinceTypes.NameF, authentication);

            wcf.Country         = (ef.HIFIS_CountryTypes == null)
                                    ? null
                                    : BaseTableMapper.LanguagePicker(ef.HIFIS_CountryTypes.NameE, ef.HIFIS_CountryTypes.NameF, authentication);
            
            return wcf;
        }

        //Note: EF Organization 1-to-1 Address as subtype
        public static HIFIS_Addresses ToEF(this Address wcf, ref HIFIS_Addresses ef, Authentication authentication)
        {
            //Don't set the PK, just child table Location PKs.
            ef.AddressLn1                = wcf.AddressLn1;
            // Writes onto the entity passed by ref and returns it. Latitude, Longitude and the
            // region link rows are not touched here; only the single GeoRegionID is copied.
            ef.AddressLn2                = wcf.AddressLn2;
            ef.Building                  = wcf.Building;
            ef.CityID                    = wcf.CityID;
            ef.InternationalCityName     = wcf.InternationalCityName;
            ef.InternationalProvinceName = wcf.InternationalProvinceName;
            ef.InternationalPostalCode   = wcf.InternationalPostalCode;
            ef.CountryID                 = wcf.CountryID;
            ef.PostalCode                = wcf.PostalCode;
            ef.ProvinceID                = wcf.ProvinceID;
            ef.Unit                      = wcf.Unit;

            ef.GeoRegionID               = wcf.GeoRegionID;
            ef.Floor                     = wcf.Floor;

            // MetaDataSearch is first taken from the contract and is then extended below with the
            // province abbreviation.
            ef.MetaDataSearch            = wcf.MetaDataSearch;
            //-----------------------------IMPORTANT
            //Get Province Abbreviation
            if( ef.ProvinceID.GetValueOrDefault() != 0)
            {
                // Runs only when ProvinceID is set and not 0. A new DataRepository over its own
                // UnitOfWork loads the province row, independent of whatever context tracks ef.
                // For example, MetaDataSearch " 12 Main St " with abbreviation "ON" becomes "12
                // Main St ON", because the text is trimmed before one space and the abbreviation
                // are appended.
                var addressRepo = new DataRepository<HIFIS_ProvinceTypes>(new UnitOfWork(false));
                var address = addressRepo.GetByID(ef.ProvinceID);

                ef.MetaDataSearch = (ef.MetaDataSearch.Trim() + " " + address.Abbreviation);
            }
            //-----------------------------

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        public static HIFIS_Addresses ToEF(this Address wcf, Authentication authentication)
        {

            // Builds a new entity and, unlike the ref overload, sets AddressID and both
            // coordinates from the contract.
            HIFIS_Addresses ef = new HIFIS_Addresses();
            ef.AddressID = wcf.AddressID;
            ef.AddressLn1 = wcf.AddressLn1;
            ef.AddressLn2 = wcf.AddressLn2;
            ef.Building = wcf.Building;
            ef.CityID = wcf.CityID;
            ef.InternationalCityName = wcf.InternationalCityName;
            ef.InternationalProvinceName = wcf.InternationalProvinceName;
            ef.InternationalPostalCode = wcf.InternationalPostalCode;
            ef.CountryID = wcf.CountryID;
            ef.PostalCode = wcf.PostalCode;
            ef.ProvinceID = wcf.ProvinceID;
            ef.Unit = wcf.Unit;
            ef.GeoRegionID = wcf.GeoRegionID;
            ef.Floor = wcf.Floor;
            ef.Latitude = wcf.Latitude;
            ef.Longitude = wcf.Longitude;

            // Each region ID becomes one link row built by PlaceMapper.ToEF_GR. A null ID list
            // leaves the link collection null, and an empty list gives an empty collection.
            ef.HIFIS_Addresses_GeoRegion = (wcf.GeoRegionIDs == null) 
                                              ? null
                                              : wcf.GeoRegionIDs
                                                   .Select(g=>PlaceMapper.ToEF_GR(wcf, g, authentication))
                                                   .ToList();

            ef.MetaDataSearch = wcf.MetaDataSearch;

            //-----------------------------IMPORTANT
            //Get Province Abbreviation
            if (ef.ProvinceID.GetValueOrDefault() != 0)
            {
                // Same abbreviation step as the ref overload: the province is loaded in a separate
                // unit of work and its abbreviation is appended after the trimmed MetaDataSearch.
                var addressRepo = new DataRepository<HIFIS_ProvinceTypes>(new UnitOfWork(false));
                var address = addressRepo.GetByID(ef.ProvinceID);

                ef.MetaDataSearch = (ef.MetaDataSearch.Trim() + " " + address.Abbreviation);
            }
            //-----------------------------


            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
    }
}
