/*
 * Static helpers for the domain services. They record client history rows and run stored
 * procedures that refresh client state, housing and chronicity status. They map a housing type to
 * a housing status through continuum categories, and resolve a user's rights per organization.
 * They fill WCFValidationResult objects with message keys or localized labels, page and
 * dynamically order queries, geocode addresses over HTTP, probe the NHIS endpoint and read the
 * export timeout. Methods that write take the caller's UnitOfWork, so their changes share that
 * unit's context. GetLabel, HasRight, HasRightsTo and GetUserName read through a new
 * UnitOfWork(false) of their own.
 */
using AutoMapper;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Interfaces;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.DOMAIN.NHISService;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Reflection;
using System.Threading;

namespace HIFIS.DOMAIN.Classes
{
    public static class Helper
    {
        /// <summary>
        /// The row is added through the caller's unit of work. DateOfChange and both audit dates
        /// are each stamped with DateTime.Now, and both audit user fields with
        /// authentication.userID.
        /// </summary>
        internal static void InsertClientHistoryChanges(int clientId, short fieldTypeId, string value, UnitOfWork unitOfWork, Authentication authentication)
        {
            DataRepository<HIFIS_ClientHistoryChanges> dataRepository = new DataRepository<HIFIS_ClientHistoryChanges>(unitOfWork);

            dataRepository.Add(new HIFIS_ClientHistoryChanges { ClientID = clientId, FieldTypeID = fieldTypeId, DateOfChange = DateTime.Now, Value = value, CreatedDate = DateTime.Now, CreatedBy = authentication.userID, LastUpdatedDate = DateTime.Now, LastUpdatedBy = authentication.userID });
        }

        /// <summary>
        /// Runs the single-client overload once per ID in list order, so each ID costs one stored
        /// procedure call.
        /// </summary>
        internal static void UpdateClientState(List<int> clientIds, UnitOfWork unitOfWork)
        {
            clientIds.ForEach(clientId => UpdateClientState(clientId, unitOfWork));
        }

        internal static void UpdateClientState(int clientId, UnitOfWork unitOfWork)
        {
            unitOfWork.GetDataContext().sp_CheckClientState(clientId);
        }

        /// <summary>
        /// The house type is replaced by its RollUpID when it has one. The first continuum category
        /// whose HousingTypes contains that ID decides the result by its Sequence. For example,
        /// type 12 with RollUpID 3 is looked up as 3, and if 3 sits in a category with Sequence 2
        /// the result is Transitional.
        /// </summary>
        internal static int GetHousingStatusType(int housingTypeID, UnitOfWork unitOfWork, Authentication authentication)
        {
            #region Get HousingType

            DataRepository<HIFIS_HouseTypes> housingTypesRepository = new DataRepository<HIFIS_HouseTypes>(unitOfWork);
            HIFIS_HouseTypes housingType = housingTypesRepository.GetByID(housingTypeID);
            if (housingType.RollUpID.HasValue)
            {
                housingTypeID = housingType.RollUpID.Value;
            }

            #endregion Get HousingType

            #region Convert To Continuum Category

            ContinuumService contService = new ContinuumService();
            Continuum continuum = contService.GetReachingHomeContinuum(authentication);

            // FirstOrDefault yields null when no category lists the ID. category?.Sequence is then
            // null and reaches the default branch.
            ContinuumCategory category = continuum.Categories.Where(cat => cat.HousingTypes.ContainsKey((short)housingTypeID)).FirstOrDefault();
            switch (category?.Sequence)
            {
                case 1:
                    return (int)ClientHousingStatusTypes.Homeless;

                case 2:
                    return (int)ClientHousingStatusTypes.Transitional;

                case 3:
                    return (int)ClientHousingStatusTypes.Housed;

                // The default label shares this return, so a null sequence or any value other than
                // 1 to 3 also gives PublicInstitution.
                default:
                case 4://Institution Is the default
                    return (int)ClientHousingStatusTypes.PublicInstitution;
            }

            #endregion Convert To Continuum Category
        }

        internal static void UpdateClientHousingStatus(List<int> clientIds, UnitOfWork unitOfWork, Authentication authentication)
        {
            clientIds.ForEach(clientId => UpdateClientHousingStatus(clientId, unitOfWork, authentication));
        }

        /// <summary>
        /// The housing status procedure runs before the chronicity procedure, both with false as
        /// the second argument.
        /// </summary>
        internal static void UpdateClientHousingStatus(int clientId, UnitOfWork unitOfWork, Authentication authentication)
        {
            unitOfWork.GetDataContext().sp_UpdateClientHousingStatus(clientId, false);
            unitOfWork.GetDataContext().sp_UpdateClientChronicityStatus(clientId, false);
        }

        /// <summary>
        /// The label is matched by exact SearchKey. Only the culture string "en-CA" selects NameE;
        /// any other culture, including null, returns NameF.
        /// </summary>
        public static string GetLabel(string searchKey, string currentCulture)
        {
            IRepository<HIFIS_Labels> repository = new DataRepository<HIFIS_Labels>(new UnitOfWork(false));
            var lblLabel = repository.Get(f => f.SearchKey.Equals(searchKey)).FirstOrDefault();
            if (currentCulture == "en-CA")
                return lblLabel.NameE;
            else return lblLabel.NameF;
        }

        /// <summary>
        /// A null RightID, a user with no link to the organization, or a link with no rights record
        /// all give false. Otherwise only the first rights record is used. When it points to a
        /// template, the template's rights are checked; if not, the user's own rights are checked.
        /// The right is granted when a matching RightID has AllowedYN equal to "Y".
        /// </summary>
        internal static bool HasRight(int OrgID, int? RightID, Authentication authentication)
        {
            if (!RightID.HasValue)
                return false;

            Boolean rValue = false;
            DataRepository<HIFIS_User_Organization> user_OrgRepository = new DataRepository<HIFIS_User_Organization>(new UnitOfWork(false));

            HIFIS_User_Organization user_OrgRights = user_OrgRepository.Get(x => x.OrganizationID == OrgID && x.UserId == authentication.userID).FirstOrDefault();
            if (user_OrgRights != null)
            {
                HIFIS_User_Organization_Rights user_Org_Right = user_OrgRights.HIFIS_User_Organization_Rights.FirstOrDefault();

                if (user_Org_Right == null)
                    return false;

                if (user_Org_Right.TemplateRightsID != null)
                {
                    // HIFIS_Template_Rights1 is used only when the HIFIS_Template_Rights
                    // collection is empty; otherwise its first entry is taken.
                    var templateRights = user_Org_Right.HIFIS_Template_Rights.Count() == 0 ? user_Org_Right.HIFIS_Template_Rights1 : user_Org_Right.HIFIS_Template_Rights.First();
                    rValue = templateRights.HIFIS_User_Organization_Rights.HIFIS_User_Rights.Any(x => x.RightID == RightID && x.AllowedYN == "Y");
                }
                else
                {
                    rValue = user_Org_Right.HIFIS_User_Rights.Any(x => x.RightID == RightID && x.AllowedYN == "Y");
                }
            }

            return rValue;
        }

        /// <summary>
        /// Applies the same rules as HasRight to each organization in turn, with one lookup per ID,
        /// and keeps the IDs that pass in input order. A null RightID returns an empty list. A user
        /// whose ID is 1 gets the input list itself back, unfiltered.
        /// </summary>
        internal static List<int> HasRightsTo(this List<int> OrgIDs, int? RightID, Authentication authentication)
        {
            if (!RightID.HasValue)
                return new List<int>();

            if (authentication.userID == 1)
                return OrgIDs;

            List<int> rValue = new List<int>();
            DataRepository<HIFIS_User_Organization> user_OrgRepository = new DataRepository<HIFIS_User_Organization>(new UnitOfWork(false));

            foreach (var OrgID in OrgIDs)
            {
                HIFIS_User_Organization user_OrgRights = user_OrgRepository.Get(x => x.OrganizationID == OrgID && x.UserId == authentication.userID).FirstOrDefault();
                if (user_OrgRights != null)
                {
                    HIFIS_User_Organization_Rights user_Org_Right = user_OrgRights.HIFIS_User_Organization_Rights.FirstOrDefault();

                    if (user_Org_Right == null)
                        continue;

                    if (user_Org_Right.TemplateRightsID != null)
                    {
                        var templateRights = user_Org_Right.HIFIS_Template_Rights.Count() == 0 ? user_Org_Right.HIFIS_Template_Rights1 : user_Org_Right.HIFIS_Template_Rights.First();
                        if (templateRights.HIFIS_User_Organization_Rights.HIFIS_User_Rights.Any(x => x.RightID == RightID && x.AllowedYN == "Y"))
                        {
                            rValue.Add(OrgID);
                        }
                    }
                    else
                    {
                        if (user_Org_Right.HIFIS_User_Rights.Any(x => x.RightID == RightID && x.AllowedYN == "Y"))
                        {
                            rValue.Add(OrgID);
                        }
                    }
                }
            }
            return rValue;
        }

        /// <summary>
        /// Adds only the message key and the error code; the exception text is not added.
        /// </summary>
        internal static void FormatConcurrencyConflictValidationResults(ref WCFValidationResult result, Exception ex)
        {
            result.ValidationMessages.Add("msgConcurencyConflict");
            result.ValidationResultCode = ValidationResultCode.Error;
        }

        /// <summary>
        /// Only the deepest exception's message is reported. For an outer exception wrapping A,
        /// which in turn wraps B, the single message added is B's.
        /// </summary>
        internal static void FormatErrorMessageValidationResults(ref WCFValidationResult result, Exception ex)
        {
            AddInnermostException(ref result, ex);

            result.ValidationResultCode = ValidationResultCode.Error;
        }

        /// <summary>
        /// Recurses down InnerException until it reaches an exception with none, then adds that
        /// one's Message.
        /// </summary>
        private static void AddInnermostException(ref WCFValidationResult result, Exception ex)
        {
            if (ex.InnerException == null)
            {
                result.ValidationMessages.Add(ex.Message);
            }
            else
            {
                AddInnermostException(ref result, ex.InnerException);
            }
        }

        /// <summary>
        /// Adds the generic key first, then the label for the given code, localized in the culture
        /// cached for the user.
        /// </summary>
        internal static void FormatErrorMessageValidationResults(ref WCFValidationResult result, string code, Authentication authentication)
        {
            result.ValidationMessages.Add("msgCannotCompleteTransaction");
            result.ValidationMessages.Add(GetLabel(code, HIFISUserCache.GetUserVitals(authentication).CurrentCulture));
            result.ValidationResultCode = ValidationResultCode.Error;
        }

        internal static void FormatRecordDeletedDuringEdit(ref WCFValidationResult result, int objectID)
        {
            result.ValidationResultCode = ValidationResultCode.Error;
            result.ObjectID = objectID;
            result.ValidationMessages.Add("msgRecordNotFoundDeleted");
        }

        /// <summary>
        /// The passed result is changed in place and also returned. Nothing is added when
        /// TableRowCompare reports no conflict. On a conflict, the localized conflict label is
        /// added, followed by the last updater's name prefixed with "&lt;~ASIS~&gt;".
        /// </summary>
        internal static WCFValidationResult HasConcurencyConflict(WCFValidationResult result, string currentCulture, int objectID, Guid? lastUpdatedBy, byte[] TableRowID1, byte[] TableRowID2)
        {
            if (TableRowCompare(TableRowID1, TableRowID2))
            {
                result.ValidationResultCode = ValidationResultCode.Error;
                result.ObjectID = objectID;
                result.ValidationMessages.Add(GetLabel("msgConcurencyConflict", currentCulture));
                result.ValidationMessages.Add("<~ASIS~>" + GetUserName(lastUpdatedBy));
            }
            return result;
        }

        /// <summary>
        /// lastUpdatedBy must have a value, since .Value throws otherwise. When no aspnet_Users row
        /// matches, the Guid text is returned instead of a name.
        /// </summary>
        private static string GetUserName(Guid? lastUpdatedBy)
        {
            string UserName = lastUpdatedBy.Value.ToString();

            IRepository<aspnet_Users> repository = new DataRepository<aspnet_Users>(new UnitOfWork(false));
            var user = repository.Get(f => f.UserId == lastUpdatedBy).FirstOrDefault();
            if (user != null)
                UserName = user.UserName;

            return UserName;
        }

        //TRUE means Edit Conflict
        private static Boolean TableRowCompare(byte[] TableRowID1, byte[] TableRowID2)
        {
            // A null on either side counts as no conflict. Otherwise only indexes 1 through 7 are
            // compared, so both arrays need at least 8 bytes. Arrays that differ only at index 0
            // report no conflict.
            if (TableRowID1 == null)
                return false;

            if (TableRowID2 == null)
                return false;

            for (int Count = 1; Count <= 7; Count++)
            {
                if (TableRowID1[Count] != TableRowID2[Count])
                    return true;
            }
            return false;
        }

        public static bool IsEmptyOrNull<T>(this IEnumerable<T> list)
        {
            // Count() walks the whole sequence for non-collection enumerables.
            return list == null || list.Count() == 0;
        }

        public static List<TEntity> ToPagedList<TEntity>(this IQueryable<TEntity> query, Pagination pagination, Func<TEntity, object> orderBy)
        {
            // Because orderBy is a Func rather than an expression, the Enumerable ordering
            // overloads are used, so ordering and paging run in memory after the query is
            // enumerated. Skip receives pagination.Page directly as a row count.
            return (pagination.OrderByDescending ? query.OrderByDescending(orderBy) : query.OrderBy(orderBy)).Skip(pagination.Page).Take(pagination.Take).ToList();
        }

        public static PagedList<TContract> ToPagedList<TContract>(this IEnumerable<TContract> list, PagedList<TContract> pagedList, IQueryable<object> query)
        {
            // A null list returns null and leaves pagedList untouched. Otherwise the same
            // pagedList instance is filled and returned, with FilteredCount taken from
            // query.Count() rather than from the list.
            if (list == null) return null;
            pagedList.List = list.ToList();
            pagedList.FilteredCount = query.Count();

            return pagedList;
        }

        public static void UpdateCulture(Authentication authentication)
        {
            // Both cultures come from the same name. An unrecognized name makes the CultureInfo
            // constructor throw.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(authentication.CurrentCulture);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(authentication.CurrentCulture);
        }

        public static TDestination MergeMapper<TDestination>(TDestination source, MergeClients clients)
        {
            // CreateMap registers a same-type map in AutoMapper's static configuration on every
            // call. The Map call then produces a copy of source.
            Mapper.CreateMap<TDestination, TDestination>();
            TDestination destination = Mapper.Map<TDestination>(source);

            // ClientID takes precedence: PersonID is set only on types without a ClientID
            // property, and types with neither are returned as plain copies.
            if (destination.GetType().HasProperty("ClientID"))
            {
                PropertyInfo propInfo = destination.GetType().GetProperty("ClientID");
                propInfo.SetValue(destination, clients.ToClientID, null);
            }
            else if (destination.GetType().HasProperty("PersonID"))
            {
                PropertyInfo propInfo = destination.GetType().GetProperty("PersonID");
                propInfo.SetValue(destination, clients.ToPersonID, null);
            }

            return destination;
        }

        public static List<string> UnauthenticatedServices()
        {
            // A new list is built on each call, so a caller that changes it does not affect later
            // callers.
            List<string> serviceActions = new List<string>();

            serviceActions.Add("GetUsersOrganizationListByUserName");
            serviceActions.Add("ValidateUser");
            serviceActions.Add("Insert");

            return serviceActions;
        }

        public static List<string> UnculturedServices()
        {
            List<string> serviceActions = new List<string>();

            serviceActions.Add("GetByUserName");

            return serviceActions;
        }

        public static bool HasProperty(this Type obj, string propertyName)
        {
            return obj.GetProperty(propertyName) != null;
        }

        /// <summary>
        /// Tries the street line, city and province first. An INTERPOLATED_POSITION match is
        /// preferred, then INTERPOLATED_CENTROID. Failing both, a second query by postal code is
        /// made, and only a centroid is accepted from it. Any exception returns the coordinate as
        /// it stood, which is an empty GeoCode unless a match was already assigned.
        /// </summary>
        public static GeoCode GeocodeAddress(Address address)
        {
            GeoCode coordinate = new GeoCode();

            string addressString = "";
            addressString = addressString + address.AddressLn1 + " ";
            addressString = addressString + address.City + " ";
            addressString = addressString + address.Province + " ";

            string url = "http://geogratis.gc.ca/services/geolocation/en/locate?q=" + addressString;

            try
            {
                WebClient client = new WebClient();
                String response = client.DownloadString(url);

                System.Web.Script.Serialization.JavaScriptSerializer jss = new System.Web.Script.Serialization.JavaScriptSerializer();
                List<GeoCode> geoCodes = jss.Deserialize<List<GeoCode>>(response);

                if (geoCodes.Any(g => g.qualifier == "INTERPOLATED_POSITION"))
                {
                    coordinate = geoCodes.Where(g => g.qualifier == "INTERPOLATED_POSITION").FirstOrDefault();
                }
                else if (geoCodes.Any(g => g.qualifier == "INTERPOLATED_CENTROID"))
                {
                    coordinate = geoCodes.Where(g => g.qualifier == "INTERPOLATED_CENTROID").FirstOrDefault();
                }
                else
                {
                    //Try Instead with PostalCode
                    url = "http://geogratis.gc.ca/services/geolocation/en/locate?q=" + address.PostalCode;
                    response = client.DownloadString(url);

                    List<GeoCode> geoCodesPost = jss.Deserialize<List<GeoCode>>(response);
                    if (geoCodesPost.Any(g => g.qualifier == "INTERPOLATED_CENTROID"))
                        coordinate = geoCodesPost.Where(g => g.qualifier == "INTERPOLATED_CENTROID").FirstOrDefault();
                }
            }
            catch (Exception)
            { return coordinate; }

            return coordinate;
        }

        public static IOrderedQueryable<T> OrderBy<T>(this IQueryable<T> source, string property)
        {
            return ApplyOrder<T>(source, property, "OrderBy");
        }

        public static IOrderedQueryable<T> OrderByDescending<T>(this IQueryable<T> source, string property)
        {
            return ApplyOrder<T>(source, property, "OrderByDescending");
        }

        public static IOrderedQueryable<T> ThenBy<T>(this IOrderedQueryable<T> source, string property)
        {
            return ApplyOrder<T>(source, property, "ThenBy");
        }

        public static IOrderedQueryable<T> ThenByDescending<T>(this IOrderedQueryable<T> source, string property)
        {
            return ApplyOrder<T>(source, property, "ThenByDescending");
        }

        private static IOrderedQueryable<T> ApplyOrder<T>(IQueryable<T> source, string property, string methodName)
        {
            // A dotted path walks nested properties. For example, "Client.LastName" builds x =>
            // x.Client.LastName with a string key type. An unknown name leaves pi null, and
            // Expression.Property then throws.
            string[] props = property.Split('.');
            Type type = typeof(T);
            ParameterExpression arg = Expression.Parameter(type, "x");
            Expression expr = arg;
            foreach (string prop in props)
            {
                // use reflection (not ComponentModel) to mirror LINQ
                PropertyInfo pi = type.GetProperty(prop);
                expr = Expression.Property(expr, pi);
                type = pi.PropertyType;
            }
            Type delegateType = typeof(Func<,>).MakeGenericType(typeof(T), type);
            LambdaExpression lambda = Expression.Lambda(delegateType, expr, arg);

            // Filtering on two generic arguments and two parameters leaves exactly the overload
            // without a comparer, which is why Single finds one method.
            object result = typeof(Queryable).GetMethods().Single(
                    method => method.Name == methodName
                            && method.IsGenericMethodDefinition
                            && method.GetGenericArguments().Length == 2
                            && method.GetParameters().Length == 2)
                    .MakeGenericMethod(typeof(T), type)
                    .Invoke(null, new object[] { source, lambda });
            return (IOrderedQueryable<T>)result;
        }

        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            // The first element seen for each key is yielded, and later ones with the same key are
            // skipped. Elements are produced lazily as the caller enumerates.
            var seenKeys = new HashSet<TKey>();
            foreach (TSource element in source)
            {
                if (seenKeys.Add(keySelector(element)))
                {
                    yield return element;
                }
            }
        }

        public static HttpStatusCode PingNHIS()
        {
            // The URL is the endpoint address configured for the generated NHIS client. A plain
            // web request to it yields the HTTP status.
            NHISClient nhis = new NHISClient();
            String url = nhis.Endpoint.Address.Uri.ToString();

            HttpStatusCode result = 0;

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                result = response.StatusCode;
                response.Close();
                return result;
            }
            catch
            {
                // GetResponse throws on error statuses as well as on network failures, so a server
                // error is also reported as NotFound.
                return HttpStatusCode.NotFound;
            }
        }

        public static int GetCommandTimeout()
        {
            // The setting is in minutes and is clamped to 5 through 90, then converted to seconds.
            // A missing or non-numeric value becomes 30, giving 1800. A value of 2 becomes 5,
            // giving 300, and 120 becomes 90, giving 5400.
            String timeout = ConfigurationManager.AppSettings["ExportCommandTimeout"];
            int number;

            bool isNumber = int.TryParse(timeout, out number);
            if (isNumber == false)
                number = 30;

            if (number < 5)
            {
                number = 5;
            }
            if (number > 90)
            {
                number = 90;
            }

            int seconds = number * 60;

            return seconds;
        }
    }
}
