/*
 * Converts place records between the HIFIS_Places entity and the WCF Place contract, and builds
 * the link rows for services offered and address geo-regions. ToWCF gives a full copy, while
 * ToWCF_PL gives a shorter projection of name, type, contacts, services and address line and city.
 * Both keep only contacts whose person is in the caller's current cluster. ToEF either builds a
 * new entity or overwrites fields on an existing one, and in both cases stamps ClusterID from the
 * authentication rather than from the contract. Most builders finish by passing both objects to
 * BaseTableMapper.ToEF or ToWCF for the shared base fields.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System.Linq;
using WCF = HIFIS.CONTRACTS.WCFContracts;

namespace HIFIS.DOMAIN.Mappers {
    internal class PlaceMapper {
        private static string GetDigitalContact(HIFIS_Places ef, int digitalContactType) {
            return null;
        }

        /// <summary>
        /// ef.HIFIS_PlaceTypes is read without a null check, so the place type must be loaded; the
        /// address is optional.
        /// </summary>
        public static Place ToWCF(HIFIS_Places ef, WCF.DataContracts.Authentication authentication) {
            WCF.DataContracts.Place wcf = new WCF.DataContracts.Place();
            wcf.PlaceID = ef.PlaceID;
            wcf.AddressID = ef.AddressID;
            wcf.ActiveYN = ef.ActiveYN;
            wcf.Comments = ef.Comments;

            // IDs and names use the same filter over the same collection, so position i in both
            // lists is the same contact. For example, Ann Smith in cluster 3, seen by a cluster 3
            // user, yields her PersonID and "Smith, Ann". PersonID.Value throws if a kept row has
            // no PersonID.
            wcf.ContactPersonIDs = ef.HIFIS_Places_PeopleContacts.Where(c => c.HIFIS_People.ClusterID == authentication.CurrentClusterID).Select(c => c.PersonID.Value).ToList();
            wcf.ContactPersonNames = ef.HIFIS_Places_PeopleContacts.Where(c => c.HIFIS_People.ClusterID == authentication.CurrentClusterID).Select(c => c.HIFIS_People.LastName + ", " + c.HIFIS_People.FirstName).ToList();
            wcf.Telephone1 = GetDigitalContact(ef, 11);
            wcf.Telephone1Ext = GetDigitalContact(ef, 11);
            wcf.Telephone2 = GetDigitalContact(ef, 12);
            wcf.Email = GetDigitalContact(ef, 9);
            wcf.MobilePhone = GetDigitalContact(ef, 5);
            wcf.Fax = GetDigitalContact(ef, 7);

            wcf.Name = ef.Name;
            wcf.PlaceTypeID = ef.PlaceTypeID;
            // BaseTableMapper.LanguagePicker chooses between NameE and NameF based on the
            // authentication.
            wcf.PlaceTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_PlaceTypes.NameE, ef.HIFIS_PlaceTypes.NameF, authentication);
            wcf.ReferrerCategTypeID = ef.ReferrerCategTypeID;

            wcf.ReferableFromYN = ef.ReferableFromYN;
            wcf.ReferableToYN = ef.ReferableToYN;

            wcf.Services = ef.HIFIS_Places_ServicesOffered.Select(s => s.ServicesOfferedTypeID).ToList();

            // When no address entity is linked, wcf.Address is left as the new contract holds it.
            if (ef.HIFIS_Addresses != null) {
                wcf.Address = AddressMapper.ToWCF(ef.HIFIS_Addresses, authentication);
            }


            // Base fields are copied last, after all place-specific fields.
            BaseTableMapper.ToWCF(wcf, ef);
            return wcf;
        }

        /// <summary>
        /// Unlike ToWCF, this skips the active flag, comments, referable flags and the base-field
        /// copy.
        /// </summary>
        public static WCF.DataContracts.Place ToWCF_PL(HIFIS_Places ef, WCF.DataContracts.Authentication authentication) {
            WCF.DataContracts.Place wcf = new WCF.DataContracts.Place();
            wcf.PlaceID = ef.PlaceID;


            wcf.ContactPersonIDs = ef.HIFIS_Places_PeopleContacts.Where(c => c.HIFIS_People.ClusterID == authentication.CurrentClusterID).Select(c => c.PersonID.Value).ToList();
            wcf.ContactPersonNames = ef.HIFIS_Places_PeopleContacts.Where(c => c.HIFIS_People.ClusterID == authentication.CurrentClusterID).Select(c => c.HIFIS_People.LastName + ", " + c.HIFIS_People.FirstName).ToList();

            wcf.Name = ef.Name;
            wcf.PlaceTypeID = ef.PlaceTypeID;
            wcf.PlaceTypeName = BaseTableMapper.LanguagePicker(ef.HIFIS_PlaceTypes.NameE, ef.HIFIS_PlaceTypes.NameF, authentication);
            wcf.ReferrerCategTypeID = ef.ReferrerCategTypeID;

            wcf.Services = ef.HIFIS_Places_ServicesOffered.Select(g => g.ServicesOfferedTypeID).ToList();

            wcf.Address.AddressLn1 = ef.HIFIS_Addresses.AddressLn1;
            // City stays null when the address has no linked city type.
            wcf.Address.City = ef.HIFIS_Addresses.HIFIS_CityTypes == null ? null : BaseTableMapper.LanguagePicker(ef.HIFIS_Addresses.HIFIS_CityTypes.NameE, ef.HIFIS_Addresses.HIFIS_CityTypes.NameF, authentication);



            return wcf;
        }

        /// <summary>
        /// A null Services list leaves the link collection null. Otherwise each service ID becomes
        /// one link row through ToEF_SO.
        /// </summary>
        public static HIFIS_Places ToEF(WCF.DataContracts.Place wcf, WCF.DataContracts.Authentication authentication) {

            HIFIS_Places ef = new HIFIS_Places {
                PlaceID = wcf.PlaceID,
                AddressID = wcf.AddressID,
                ActiveYN = wcf.ActiveYN,
                Comments = wcf.Comments,

                Name = wcf.Name,
                PlaceTypeID = wcf.PlaceTypeID,
                ReferrerCategTypeID = wcf.ReferrerCategTypeID,
                ReferableFromYN = wcf.ReferableFromYN,
                ReferableToYN = wcf.ReferableToYN,
                ClusterID = authentication.CurrentClusterID,
                HIFIS_Places_ServicesOffered = wcf.Services?.Select(s => PlaceMapper.ToEF_SO(wcf, s, authentication)).ToList(),
            };

            // The address entity is always built from wcf.Address and attached to the new place.
            ef.HIFIS_Addresses = AddressMapper.ToEF(wcf.Address, authentication);
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Updates the passed entity in place and returns that same instance. PlaceID, services and
        /// address are left unchanged.
        /// </summary>
        public static HIFIS_Places ToEF(WCF.DataContracts.Place wcf, ref HIFIS_Places ef, WCF.DataContracts.Authentication authentication) {
            ef.AddressID = wcf.AddressID;
            ef.ActiveYN = wcf.ActiveYN;
            ef.Comments = wcf.Comments;

            ef.Name = wcf.Name;
            ef.PlaceTypeID = wcf.PlaceTypeID;
            ef.ReferrerCategTypeID = wcf.ReferrerCategTypeID;
            ef.ReferableFromYN = wcf.ReferableFromYN;
            ef.ReferableToYN = wcf.ReferableToYN;
            ef.ClusterID = authentication.CurrentClusterID;

            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Takes AddressID from the address contract, which also supplies the base fields.
        /// </summary>
        public static HIFIS_Addresses_GeoRegion ToEF_GR(WCF.DataContracts.Address wcf, short GeoRegionID, WCF.DataContracts.Authentication authentication) {
            HIFIS_Addresses_GeoRegion ef = new HIFIS_Addresses_GeoRegion {
                AddressID = wcf.AddressID,

                GeoRegionID = GeoRegionID
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
        /// <summary>
        /// Takes the address ID directly, and uses any base contract as the source of base fields.
        /// </summary>
        public static HIFIS_Addresses_GeoRegion ToEF_GR(int addressID, short GeoRegionID, WCF.DataContracts.BaseDataContract wcf, WCF.DataContracts.Authentication authentication) {
            HIFIS_Addresses_GeoRegion ef = new HIFIS_Addresses_GeoRegion {
                AddressID = addressID,

                GeoRegionID = GeoRegionID
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }

        /// <summary>
        /// Builds one link row per service. For example, place 12 offering services 4 and 7 yields
        /// rows (12, 4) and (12, 7).
        /// </summary>
        public static HIFIS_Places_ServicesOffered ToEF_SO(WCF.DataContracts.Place wcf, short serviceID, WCF.DataContracts.Authentication authentication) {
            HIFIS_Places_ServicesOffered ef = new HIFIS_Places_ServicesOffered {
                PlaceID = wcf.PlaceID,
                ServicesOfferedTypeID = serviceID
            };
            BaseTableMapper.ToEF(ef, wcf, authentication);
            return ef;
        }
    }
}
