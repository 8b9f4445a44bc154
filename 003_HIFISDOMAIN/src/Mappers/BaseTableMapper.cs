/*
 * Holds the helpers shared by the mappers, chiefly audit-field handling. ToEF and NewEF stamp who
 * and when onto entity rows, and ToWCF copies those fields back to contracts and resolves user
 * names. Reflection lets these fields be set by property name on any type that happens to have
 * them. Types that lack them are skipped silently. The file also has Y/N conversions, the choice
 * between English and French, and organization-name masking based on the caller's membership and
 * the cluster.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.Mappers
{
    public static class BaseTableMapper
    {
        #region Constants

        /// <summary>
        /// These strings must match property names exactly, since HasProperty compares names
        /// case-sensitively.
        /// </summary>
        private const string HIFIS_SERVICE = "HIFIS_Services";
        private const string CREATED_BY = "CreatedBy";
        private const string CREATED_DATE = "CreatedDate";
        private const string UPDATED_BY = "LastUpdatedBy";
        private const string DATE_UPDATED = "LastUpdatedDate";
        private const string ROWVERSION = "HifisRowVersion";
        private const string CREATED_BY_NAME = "CreatedByName";
        private const string UPDATED_BY_NAME = "LastUpdatedByName";

        #endregion Constants

        #region Map Methods

        /// <summary>
        /// A contract with CreatedBy of 0 or null is treated as new, so the creator becomes the
        /// current user and the creation time becomes now. Otherwise the original creator and date
        /// are kept from the contract. The last-updated fields are always restamped, and the row
        /// version is copied from the contract.
        /// </summary>
        public static object ToEF(this object entity, BaseDataContract contract, Authentication authentication)
        {
            UserProfile userProfile = HIFISUserCache.GetUserVitals(authentication);
            var entityType = entity.GetType();

            if (contract.CreatedBy == 0 || contract.CreatedBy == null)
            {
                SetValueIfExists(entity, CREATED_BY, userProfile.UserID);
                SetValueIfExists(entity, CREATED_DATE, System.DateTime.Now);
            }
            else
            {
                SetValueIfExists(entity, CREATED_BY, contract.CreatedBy);
                SetValueIfExists(entity, CREATED_DATE, contract.CreatedDate);
            }
            SetValueIfExists(entity, UPDATED_BY, userProfile.UserID);
            SetValueIfExists(entity, DATE_UPDATED, System.DateTime.Now);
            SetValueIfExists(entity, ROWVERSION, contract.HifisRowVersion);
            return entity;
        }

        /// <summary>
        /// Stamps a brand-new row with the current user and time for both created and updated, and
        /// an empty row version.
        /// </summary>
        public static void NewEF(object entity, Authentication authentication)
        {
            UserProfile userProfile = HIFISUserCache.GetUserVitals(authentication);
            var entityType = entity.GetType();

            SetValueIfExists(entity, CREATED_BY, userProfile.UserID);
            SetValueIfExists(entity, CREATED_DATE, System.DateTime.Now);
            SetValueIfExists(entity, UPDATED_BY, userProfile.UserID);
            SetValueIfExists(entity, DATE_UPDATED, System.DateTime.Now);
            SetValueIfExists(entity, ROWVERSION, new byte[0]);
        }

        /// <summary>
        /// CreatedBy must be mapped before CreatedByName, because the name lookup reads
        /// contract.CreatedBy just set from the entity. The same holds for LastUpdatedBy. Each name
        /// lookup opens its own repository and unit of work, so one call makes two user queries.
        /// </summary>
        public static void ToWCF(BaseDataContract contract, object entity, bool useUserFullName = true)
        {
            MapValueIfExists(contract, entity, CREATED_BY);
            SetValueIfExists(contract, CREATED_BY_NAME, useUserFullName ? GetUpdatingUserFullName(contract.CreatedBy) : GetUpdatingUserName(contract.CreatedBy));
            MapValueIfExists(contract, entity, CREATED_DATE);
            MapValueIfExists(contract, entity, UPDATED_BY);
            SetValueIfExists(contract, UPDATED_BY_NAME, useUserFullName ? GetUpdatingUserFullName(contract.LastUpdatedBy) : GetUpdatingUserName(contract.LastUpdatedBy));
            MapValueIfExists(contract, entity, DATE_UPDATED);
            MapValueIfExists(contract, entity, ROWVERSION);
        }

        /// <summary>
        /// Same mapping as the static overload, always using full names. It returns the contract so
        /// calls can be chained.
        /// </summary>
        public static BaseDataContract ToWCF(this BaseDataContract contract, object entity)
        {
            bool useUserFullName = true;

            MapValueIfExists(contract, entity, CREATED_BY);
            SetValueIfExists(contract, CREATED_BY_NAME, useUserFullName ? GetUpdatingUserFullName(contract.CreatedBy) : GetUpdatingUserName(contract.CreatedBy));
            MapValueIfExists(contract, entity, CREATED_DATE);
            MapValueIfExists(contract, entity, UPDATED_BY);
            SetValueIfExists(contract, UPDATED_BY_NAME, useUserFullName ? GetUpdatingUserFullName(contract.LastUpdatedBy) : GetUpdatingUserName(contract.LastUpdatedBy));
            MapValueIfExists(contract, entity, DATE_UPDATED);
            MapValueIfExists(contract, entity, ROWVERSION);

            return contract;
        }
        #endregion Map Methods

        #region Reflection Helpers

        private static bool HasHifisServiceEntity(object entity)
        {
            var entityType = entity.GetType();
            return HasProperty(entityType, HIFIS_SERVICE);
        }

        private static object GetHifisServiceEntity(object entity)
        {
            return GetValue(entity, HIFIS_SERVICE);
        }

        /// <summary>
        /// The source must have the property and the target must too. If either lacks it, nothing
        /// is copied.
        /// </summary>
        private static void MapValueIfExists(object objectTo, object objectFrom, string propertyName)
        {
            var fromEntityType = objectFrom.GetType();
            if (HasProperty(fromEntityType, propertyName))
                SetValueIfExists(objectTo, propertyName, GetValue(objectFrom, propertyName));
        }

        private static void SetValueIfExists(object o, string propertyName, object value)
        {
            var objectType = o.GetType();
            if (HasProperty(objectType, propertyName))
                objectType.GetProperty(propertyName).SetValue(o, value, null);
        }

        /// <summary>
        /// Throws if the property does not exist, so callers check HasProperty first.
        /// </summary>
        private static object GetValue(object o, string propertyName)
        {
            var objectType = o.GetType();
            return objectType.GetProperty(propertyName).GetValue(o, null);
        }

        /// <summary>
        /// Linear scan of public properties with exact, case-sensitive matching.
        /// </summary>
        private static bool HasProperty(System.Type type, string propertyName)
        {
            return type.GetProperties().Any(property => property.Name == propertyName);
        }

        #endregion Reflection Helpers

        /// <summary>
        /// Returns an empty string when no profile matches the ID.
        /// </summary>
        public static string GetUpdatingUserName(int? userID)
        {
            var userRepository = new DATA.Repositories.DataRepository<HIFIS_UserProfiles>(new DATA.UnitsOfWork.UnitOfWork(false));
            var updatingUser = userRepository.GetByID(userID);

            return updatingUser != null ? updatingUser.UserName : string.Empty;
        }

        /// <summary>
        /// Formats as "Last, First". For example, last name Tremblay and first name Marie give
        /// "Tremblay, Marie". It returns an empty string when no profile matches.
        /// </summary>
        public static string GetUpdatingUserFullName(int? userID)
        {
            DATA.Repositories.DataRepository<HIFIS_UserProfiles> userRepository = new DATA.Repositories.DataRepository<HIFIS_UserProfiles>(new DATA.UnitsOfWork.UnitOfWork(false));

            HIFIS_UserProfiles UpdatingUser = userRepository.GetByID(userID);

            if(null != UpdatingUser)
            {
                return UpdatingUser.UserLastName + ", " + UpdatingUser.UserFirstName;
            }

            return string.Empty;
        }

        /// <summary>
        /// Only an exact "Y" gives true. "y", "N", any other text and null all give false.
        /// </summary>
        public static bool YNBoolean(string YN)
        {
            if (YN != null)
                return (YN.Equals("Y")) ? true : false;
            return false;
        }
        public static string YNBoolean(bool YN)
        {
           return YN ? "Y" : "N";
            
        }

        /// <summary>
        /// A null input stays null instead of becoming "N".
        /// </summary>
        public static string YNBoolean(bool? YN)
        {
            return YN != null ? YNBoolean((bool)YN) : null;

        }

        /// <summary>
        /// The request's own culture wins only if it is exactly "en-CA" or "fr-CA". Any other
        /// value, such as "en-US" or empty, falls back to the culture cached for the user.
        /// </summary>
        public static bool isEnglish(Authentication authentication)
        {
            if(authentication.CurrentCulture != null && authentication.CurrentCulture != "" && (authentication.CurrentCulture == "en-CA" || authentication.CurrentCulture == "fr-CA"))
            {
                return authentication.CurrentCulture == "en-CA";
            }
            return HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA";
        }

        public static string LanguagePicker(string eng, string fr, Authentication authentication)
        {
            // A null in the chosen language yields a visible placeholder string rather than null.
            return isEnglish(authentication) ? (eng ?? "MISSING DATA!!!!!!!!!!!!!!!!!!!!!!!!!!!!") : (fr ?? "MISSING DATA!!!!!!!!!!!!!!!!!!!!!!!!!!!!") ;
        }

        /// <summary>
        /// The name is shown if the caller's userID is 1 or the caller belongs to this organization
        /// in the current cluster. It is also shown if the organization has PrivacyYN "N" and is in
        /// the current cluster. In every other case the Private label is returned. A null
        /// organization gives an empty string.
        /// </summary>
        public static string OrgName(this HIFIS_Organizations Organization, Authentication authentication)
        {
            if (Organization == null)
                return string.Empty;

            return (authentication.userID != 1 && 
                !Organization.HIFIS_User_Organization.Any(y => y.UserId == authentication.userID && y.OrganizationID == Organization.OrganizationID && authentication.CurrentClusterID == y.HIFIS_Organizations.ClusterID) 
                && (Organization.PrivacyYN != "N" || Organization.ClusterID != authentication.CurrentClusterID)) 
                ? HIFIS.ENUMS.Labels.Labels.Private : Organization.Name;
        }

        /// <summary>
        /// Applies the same rule as OrgName to each organization, keeping the input order. A null
        /// or empty collection gives an empty list, and userID 1 gets every name unmasked.
        /// </summary>
        public static List<string> OrgNames(this ICollection<HIFIS_Organizations> Organizations, Authentication authentication)
        {
            List<string> OrgNames = new List<string>();
            if (Organizations != null && Organizations.Count() > 0)
            {
                if (authentication.userID == 1)
                {
                    OrgNames = Organizations.Select(x => x.Name).ToList();
                }
                else
                {
                    foreach (var Org in Organizations)
                    {

                        OrgNames.Add((authentication.userID != 1 &&
                            !Org.HIFIS_User_Organization.Any(y => y.UserId == authentication.userID && y.OrganizationID == Org.OrganizationID && authentication.CurrentClusterID == y.HIFIS_Organizations.ClusterID)
                            && (Org.PrivacyYN != "N" || Org.ClusterID != authentication.CurrentClusterID))
                            ? HIFIS.ENUMS.Labels.Labels.Private : Org.Name);
                    }
                }

            }
            return OrgNames;
        }
    }
}
