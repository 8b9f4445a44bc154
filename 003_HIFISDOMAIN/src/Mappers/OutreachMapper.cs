/*
 * Maps encampments, their anonymous demographic counts and their embedded address between the
 * entity model and the service contract types. ToEFEncampment copies scalar fields onto an entity
 * supplied by the caller, builds a new address entity through ToEncampmentAddressEF and copies the
 * demographic counts through ToEFDemos before calling BaseTableMapper. In the other direction,
 * ToWCFEncampment builds a new contract, maps the address only when that navigation is present and
 * counts linked clients; demographic counts are read back separately through ToWCFDemos. The three
 * ToEncampmentAddressEF overloads differ in whether they create a new entity, overwrite AddressID
 * and rebuild geo-region links.
 */
using System;
using AutoMapper;
using System.Linq;
using System.Web;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;

namespace HIFIS.DOMAIN.Mappers
{
    /// <summary>
    /// Declared without an access modifier, so the class is visible only inside its own assembly.
    /// </summary>
    class OutreachMapper
    {
        /// <summary>
        /// Encampment Mapping 
        /// </summary>
        /// <param name="ef">Encampment EF Data Model</param>
        /// <param name="wcf">Encampmentwith wcf properties data model</param>
        /// <param name="authentication">authentication data</param>
        /// <returns>Encampment EF</returns>
        public static HIFIS_Encampments ToEFEncampment(HIFIS_Encampments ef, Encampment wcf, Authentication authentication)
        {
            ef.EncampmentID = wcf.EncampmentID;
            ef.EncampmentLocationTypeID = wcf.EncampmentLocationTypeID;
            ef.EncampmentName = wcf.EncampmentName;
            ef.Description = wcf.Description;
            ef.DateStart = wcf.DateStart;
            ef.DateEnd = wcf.DateEnd;
            ef.ReasonForDisbandedTypeID = wcf.ReasonForDisbandedTypes;
            ef.ClusterID = wcf.ClusterID;
            ef.AddressID = wcf.AddressID;
            ef.AnonymousCount = wcf.AnonymousCount;
            // A new address entity is built from wcf.Address on every call rather than updating an
            // existing one, and the mapper reads wcf.Address's fields, so it must be non-null.
            ef.HIFIS_Addresses = ToEncampmentAddressEF(wcf.Address, authentication);
            // ToEFDemos overwrites every demographic column of ef, so any values already on the
            // entity are replaced.
            ToEFDemos(ef, wcf);


            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
        /// <summary>
        /// Copy anonymous demographic counts from WCF to EF
        /// </summary>
        /// <param name="ef">Encampment EF Model</param>
        /// <param name="wcf">Encampment wcf model</param>
        /// <returns>Encampment EF</returns>
        public static HIFIS_Encampments ToEFDemos(HIFIS_Encampments ef, Encampment wcf)
        {

            ef.DemoAboriginalCount = wcf.AnonDemoAboriginalCount;
            ef.DemoDisabledCount = wcf.AnonDemoDisabledCount;
            ef.DemoNonAboriginalCount = wcf.AnonDemoNonAboriginalCount;
            ef.DemoNonDisabledCount = wcf.AnonDemoNonDisabledCount;
            ef.DemoFemaleCount = wcf.AnonDemoFemaleCount;
            ef.DemoMaleCount = wcf.AnonDemoMaleCount;
            ef.DemoOtherCount = wcf.AnonDemoOtherCount;
            ef.DemoAdultCount = wcf.AnonDemoAdultCount;
            ef.DemoChildYouthCount = wcf.AnonDemoChildYouthCount;
            ef.DemoSeniorCount = wcf.AnonDemoSeniorCount;
            return ef;
        }
        /// <summary>
        /// Unlike ToEFDemos, this skips null columns instead of copying them, so the contract keeps
        /// whatever value it already had. For example, a null DemoMaleCount leaves
        /// AnonDemoMaleCount unchanged. AnonymousCount is also filled here, eleven fields in all,
        /// and the same wcf instance is returned.
        /// </summary>
        public static EncampmentAnonDemographics ToWCFDemos(EncampmentAnonDemographics wcf, HIFIS_Encampments ef)
        {
            if (ef.AnonymousCount != null)
                wcf.AnonymousCount = ef.AnonymousCount.Value;
            if (ef.DemoAboriginalCount != null)
                wcf.AnonDemoAboriginalCount = ef.DemoAboriginalCount.Value;
            if (ef.DemoAdultCount != null)
                wcf.AnonDemoAdultCount = ef.DemoAdultCount.Value;
            if (ef.DemoChildYouthCount != null)
                wcf.AnonDemoChildYouthCount = ef.DemoChildYouthCount.Value;
            if (ef.DemoDisabledCount != null)
                wcf.AnonDemoDisabledCount = ef.DemoDisabledCount.Value;
            if (ef.DemoFemaleCount != null)
                wcf.AnonDemoFemaleCount = ef.DemoFemaleCount.Value;
            if (ef.DemoMaleCount != null)
                wcf.AnonDemoMaleCount = ef.DemoMaleCount.Value;
            if (ef.DemoNonAboriginalCount != null)
                wcf.AnonDemoNonAboriginalCount = ef.DemoNonAboriginalCount.Value;
            if (ef.DemoNonDisabledCount != null)
                wcf.AnonDemoNonDisabledCount = ef.DemoNonDisabledCount.Value;
            if (ef.DemoOtherCount != null)
                wcf.AnonDemoOtherCount = ef.DemoOtherCount.Value;
            if (ef.DemoSeniorCount != null)
                wcf.AnonDemoSeniorCount = ef.DemoSeniorCount.Value;
            return wcf;
        }
        /// <summary>
        /// Create WCF Object from EF
        /// </summary>
        /// <param name="ef">Encampment EF Model</param>
        /// <param name="authentication">authentication user data</param>
        /// <returns>WCF Encampment</returns>
        public static Encampment ToWCFEncampment(HIFIS_Encampments ef, Authentication authentication)
        {
            Encampment wcf = new Encampment();
            wcf.EncampmentID = ef.EncampmentID;
            wcf.EncampmentName = ef.EncampmentName;
            wcf.EncampmentLocationTypeID = ef.EncampmentLocationTypeID;
            // BaseTableMapper.LanguagePicker chooses between NameE and NameF using authentication.
            // This reads the location-type navigation, so that navigation must be loaded.
            wcf.EncampmentLocationTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_EncampmentLocationTypes.NameE, ef.HIFIS_EncampmentLocationTypes.NameF, authentication );
            wcf.DateStart = ef.DateStart;
            wcf.DateEnd = ef.DateEnd;
            wcf.ReasonForDisbandedTypes = ef.ReasonForDisbandedTypeID;
            wcf.Description = ef.Description;
            wcf.ClusterID = ef.ClusterID;
            wcf.AddressID = ef.AddressID;
            // Address is mapped only when the address navigation is present. Otherwise it keeps
            // the value a new Encampment gives it, while AddressID is still copied.
            if(ef.HIFIS_Addresses!=null)
            {

            wcf.Address = ToEncampmentAddressWCF(ef.HIFIS_Addresses, authentication);
            }
            wcf.AnonymousCount = ef.AnonymousCount;
            // ClientCount is the number of linked client rows, narrowed to short; for example,
            // three linked clients give 3.
            wcf.ClientCount = (short)ef.HIFIS_Encampments_Clients.Count;

            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        // Embedded Address Mapping \\
        /// <summary>
        /// Address EF to wcf mapping
        /// </summary>
        /// <param name="ef">Address EF Model</param>
        /// <param name="authentication">User Credentials</param>
        /// <returns>Address WCF object</returns>
        public static Address ToEncampmentAddressWCF(HIFIS_Addresses ef, Authentication authentication)
        {
            // Optional parts become null: no geo-region collection gives null GeoRegionIDs, no
            // mapping info gives a null MapURL, and no country type gives a null Country. The
            // single GeoRegionID and MetaDataSearch are not filled in this direction.
            Address wcf = new Address()
            {
                AddressID = ef.AddressID,
                CountryID = ef.CountryID,
                GeoRegionIDs = ef.HIFIS_Addresses_GeoRegion == null ? null : ef.HIFIS_Addresses_GeoRegion.Select(s => s.GeoRegionID).ToList(),
 
                Latitude = ef.Latitude ?? default(decimal?),
                Longitude = ef.Longitude ?? default(decimal?),
                MapURL = ef.HIFIS_AddressMappingInfo == default(HIFIS_AddressMappingInfo) ? default(string) : ef.HIFIS_AddressMappingInfo.URL,
                Country = ef.HIFIS_CountryTypes == default(HIFIS_CountryTypes) ? default(string)
                : BaseTableMapper.LanguagePicker(ef.HIFIS_CountryTypes.NameE, ef.HIFIS_CountryTypes.NameF, authentication),
            };

            BaseTableMapper.ToWCF(wcf, ef);

            return wcf;
        }

        /// <summary>
        /// Address WCF to EF mapping
        /// </summary>
        /// <param name="wcf">Address WCF model</param>
        /// <param name="authentication">User Credentials</param>
        /// <returns>Address EF object</returns>
        public static HIFIS_Addresses ToEncampmentAddressEF(Address wcf, Authentication authentication)
        {
            // Each ID in GeoRegionIDs becomes one link entity through PlaceMapper.ToEF_GR, so the
            // IDs 3 and 7 produce two links. A null list leaves the collection null.
            HIFIS_Addresses ef = new HIFIS_Addresses()
            {
                AddressID = wcf.AddressID,
                CountryID = wcf.CountryID,
                GeoRegionID = wcf.GeoRegionID,
                Latitude = wcf.Latitude,
                Longitude = wcf.Longitude,
                HIFIS_Addresses_GeoRegion = wcf.GeoRegionIDs == null ? null : wcf.GeoRegionIDs.Select(g => PlaceMapper.ToEF_GR(wcf, g, authentication)).ToList(),
                MetaDataSearch = wcf.MetaDataSearch

            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
        /// <summary>
        /// Address WCF to EF mapping
        /// </summary>
        /// <param name="wcf">Address WCF model</param>
        /// <param name="ef">Address EF object to update</param>
        /// <param name="authentication">User Credentials</param>
        /// <returns>Address EF object</returns>
        public static HIFIS_Addresses ToEncampmentAddressEF(Address wcf, HIFIS_Addresses ef, Authentication authentication)
        {

            // Updates the given entity in place, including its AddressID. Unlike the creating
            // overload, it leaves the entity's geo-region links untouched.
            ef.AddressID = wcf.AddressID;
            ef.CountryID = wcf.CountryID;
            ef.GeoRegionID = wcf.GeoRegionID;
            ef.Latitude = wcf.Latitude;
            ef.Longitude = wcf.Longitude;
            ef.MetaDataSearch = wcf.MetaDataSearch;

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Address WCF to EF mapping
        /// </summary>
        /// <param name="wcf">Address WCF model</param>
        /// <param name="ef">Address EF object to update</param>
        /// <param name="authentication">User Credentials</param>
        /// <returns>Address EF object</returns>
        public static HIFIS_Addresses ToEncampmentAddressEF(Address wcf, ref HIFIS_Addresses ef, Authentication authentication)
        {

            // This overload skips AddressID, so the entity keeps its existing key, and like the
            // previous overload it does not change geo-region links. The ref parameter is never
            // reassigned, so the caller's variable still refers to the same entity.
            ef.CountryID = wcf.CountryID;
            ef.GeoRegionID = wcf.GeoRegionID;
            ef.Latitude = wcf.Latitude;
            ef.Longitude = wcf.Longitude;

            ef.MetaDataSearch = wcf.MetaDataSearch;
            BaseTableMapper.ToEF(ef, wcf, authentication);

            return ef;
        }

        // End Embedded Address Mapping \\

    }
    
}
