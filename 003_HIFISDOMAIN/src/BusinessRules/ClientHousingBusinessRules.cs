/*
 * Applies the business rules for a client's housing: housing-history rows that link a client to a
 * house and an optional address, person-to-address links, address searches, and a paged view that
 * merges housing history with shelter stays. Every repository is built on the one UnitOfWork
 * passed to the constructor. Write methods therefore stage changes across several repositories and
 * commit them with a single UnitOfWork.SaveChanges call. The insert and edit paths for housing
 * history first reject any date range that overlaps another record of the same client. After
 * saving, they call Helper.UpdateClientHousingStatus so the client's derived housing status
 * follows the new history.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.BusinessServices;
using HIFIS.DOMAIN.Classes;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.ENUMS.Labels;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Extends ClientBusinessRules, so drClients, GetClient and UnitOfWork come from the base
    /// class. Every query and write here goes through the repositories declared below.
    /// </summary>
    internal class ClientHousingBusinessRules : ClientBusinessRules
    {
        /// <summary>
        /// Each repository is created in the constructor on the same UnitOfWork. Changes staged
        /// through several of them are therefore committed together by one SaveChanges call and
        /// share one change tracker.
        /// </summary>
        protected DataRepository<HIFIS_Addresses> drAddresses;
        protected DataRepository<HIFIS_People_Addresses> drPeopleAddresses;
        protected DataRepository<HIFIS_Clients_Houses> drClientHouses;
        protected DataRepository<HIFIS_Houses> drHouses;
        DataRepository<HIFIS_Houses_HouseStatus> drHouseStatus;
        DataRepository<HIFIS_House_HouseAttributes> drHouseAttributes;
        DataRepository<HIFIS_Addresses_GeoRegion> drAddressGeoRegion;
        DataRepository<HIFIS_HousePlacements> drHousePlacements;

        /// <summary>
        /// The UnitOfWork is passed to the base class first, then wrapped by each repository. A
        /// caller that needs these rules in the same transaction as other rules must pass the same
        /// UnitOfWork instance.
        /// </summary>
        public ClientHousingBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            drAddresses = new DataRepository<HIFIS_Addresses>(UnitOfWork);
            drPeopleAddresses = new DataRepository<HIFIS_People_Addresses>(UnitOfWork);
            drClientHouses = new DataRepository<HIFIS_Clients_Houses>(UnitOfWork);
            drHouses = new DataRepository<HIFIS_Houses>(UnitOfWork);
            drHouseStatus = new DataRepository<HIFIS_Houses_HouseStatus>(UnitOfWork);
            drHouseAttributes = new DataRepository<HIFIS_House_HouseAttributes>(UnitOfWork);
            drAddressGeoRegion = new DataRepository<HIFIS_Addresses_GeoRegion>(UnitOfWork);
            drHousePlacements = new DataRepository<HIFIS_HousePlacements>(UnitOfWork);
        }

        #region Clients' Houses
        /// <summary>
        /// This function checks if the provided client and their housing history is correct and up-to-date
        /// </summary>
        /// <param name="clientID"></param>
        /// <returns>false indicates no updates needed</returns>
        public bool CheckLastHousingHistory(int clientID, Authentication authentication)
        {
            // Stays false unless the client is enrolled, was created before the cutoff, is not on
            // a recent stay, and has a stale or missing housing record.
            bool returnValue = false;
            // The cutoff is now minus the configured housing inactivity threshold in days. For
            // example, a setting of 30 gives a cutoff 30 days before the current moment.
            var _10daysAgo = DateTime.Now.AddDays(-Convert.ToInt16(authentication.AppSettings.GetHousingInactivityThreshold()));

            // Takes the client's housing record with the latest DateStart. AsNoTracking keeps this
            // read-only row out of the change tracker shared with later writes.
            var lastHousingRecord = drClientHouses.Get(null, null, null).Where(clientHouses => (clientHouses.ClientID == clientID)).OrderByDescending(o => o.DateStart).AsNoTracking().FirstOrDefault();
            var client = drClients.Get(null, null, null).Where(c => c.ClientID == clientID).AsNoTracking().FirstOrDefault();

            // Only clients in the Active or InActive state are checked; any other state returns
            // false straight away.
            var isEnrolled = (client.ClientStateTypeID == (int)ClientStateTypes.Active || client.ClientStateTypeID == (int)ClientStateTypes.InActive);
            if (isEnrolled)
            {
                // When CreatedDate is missing, now is used, which is never before the cutoff, so
                // such a client is never flagged.
                var enrolledDate = client?.CreatedDate != null ? client.CreatedDate.Value : DateTime.Now;
                var admissionsRules = new AdmissionsBusinessRules(UnitOfWork);
                // Loads the client's stay through AdmissionsBusinessRules on the same UnitOfWork,
                // so both rule sets read through one context.
                var stayTombstone = admissionsRules.GetStayByClientID(client.ClientID, authentication);

                var isTooOld = enrolledDate < _10daysAgo;
                // A stay counts when it has no book-out date, or when it was booked out after the
                // cutoff. A stay that ended before the cutoff does not block the check.
                var onAStay = stayTombstone != null && (!stayTombstone.StayDetails.DateBookOut.HasValue || (stayTombstone.StayDetails.DateBookOut.HasValue && stayTombstone.StayDetails.DateBookOut.Value > _10daysAgo));

                if (isTooOld && !onAStay)
                {
                    // True when the latest record was last updated before the cutoff, or has no
                    // update date, or does not exist at all. In the last case the lifted
                    // comparison gives false but the null test gives true. Example: threshold 30,
                    // client created 60 days ago, no stay, last update 45 days ago gives true.
                    returnValue = lastHousingRecord?.LastUpdatedDate < _10daysAgo || lastHousingRecord?.LastUpdatedDate == null;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// This function updates the given housing history to set the LastUpdatedDate to today
        /// </summary>
        /// <param name="clientHouseID">The ID of the HousingHistory to save</param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public WCFValidationResult HousingHistoryReviewed(int clientHouseID, Authentication authentication)
        {
            // Starts as not valid. Only a successful save sets the code to Correct.
            WCFValidationResult ValidationResult = new WCFValidationResult(false);
            try
            {
                // Loads the housing record by key. Only its review stamp changes, so the dates and
                // house link stay as they were.
                HIFIS_Clients_Houses housingHistory = drClientHouses.GetByID(clientHouseID);
                housingHistory.LastUpdatedDate = DateTime.Now;
                housingHistory.LastUpdatedBy = authentication.userID;
                drClientHouses.Update(housingHistory);
                UnitOfWork.SaveChanges();
                ValidationResult.ValidationResultCode = ValidationResultCode.Correct;
            }
            catch
            {
                // Any exception, including a missing record, is reported only as Serious_Error
                // with no message attached.
                ValidationResult.ValidationResultCode = ValidationResultCode.Serious_Error;
            }

            return ValidationResult;
        }

        /// <summary>
        /// This function tells us if the provided client is housed today
        /// </summary>
        /// <param name="clientID"></param>
        /// <returns></returns>
        internal ClientHousingHistory CheckHousingValidity(int clientID, Authentication authentication)
        {
            DateTime now = DateTime.Now;
            // Picks the client's record whose range covers now: started on or before now, and
            // either ended on or after now or still open. The method returns null when the client
            // is not housed today.
            HIFIS_Clients_Houses clientHouses = drClientHouses.Get(null, null, null)?.Where(c => c.ClientID == clientID).Where(c => c.DateStart <= now).Where(c => c.DateEnd >= now || c.DateEnd == null).FirstOrDefault();
            if (clientHouses == null)
                return null;
            else
                return ClientMapper.ToWCF(clientHouses, authentication);
        }

        /// <summary>
        /// This function gets all Client Housing History for the given client, passed via ID
        /// </summary>
        /// <param name="pClientID"></param>
        /// <returns></returns>
        internal List<ClientHousingHistory> GetClientHousingHistory(int pClientID, Authentication authentication)
        {
            List<ClientHousingHistory> ListWCF = new List<ClientHousingHistory>();
            // Ordered oldest first by DateStart; each entity is mapped to its contract in that
            // order.
            List<HIFIS_Clients_Houses> listEF = drClientHouses.Get(null, null, null).Where(f => f.ClientID == pClientID).OrderBy(l => l.DateStart).ToList();
            ClientHousingHistory WCF;

            foreach (HIFIS_Clients_Houses EF in listEF) {
                WCF = ClientMapper.ToWCF(EF, authentication);
                ListWCF.Add(WCF);
            }

            return ListWCF;
        }

        internal PagedList<ClientHousingHistoryAndStays> GetPagedList(ClientHousingHistoryFilter filter, Pagination pagination, Authentication authentication)
        {
            // Reads the combined housing-and-stay view, not the housing table, so each row carries
            // a CategoryCode that separates stay rows ("S") from housing rows.
            var drVHSH = new DataRepository<vw_HousingAndShelterHistory>(UnitOfWork);
            var usersBusinessRules = new UsersBusinessRules(UnitOfWork);
            int fullCount = 0;
            // Looks up whether the user holds right 778 with AllowedYN true in the current
            // organization. That right decides whether rows with CategoryCode "S" are counted and
            // shown.
            bool hasRightToSeeClientIDList = usersBusinessRules.GetListRightsForUser(authentication.userID, authentication.CurrentOrgID, 0, authentication)
                                                               .Exists(x => x.RightID == 778 && x.AllowedYN == true);
            
            var query = drVHSH.Get()
                .Where(h => h.ClientID == filter.ClientID);

            if (hasRightToSeeClientIDList)
            {
                // With the right, FullCount includes every row of the client; without it, rows
                // with CategoryCode "S" are left out of the count.
                fullCount = query.Count();
            }
            else
            {
                fullCount = query.Where(h => h.CategoryCode != "S").Count();
            }

            // The condition reduces to this: "S" rows are kept only when filter.includeStays is
            // true and the user holds the right. Otherwise they are removed before counting and
            // paging.
            if(!filter.includeStays || (!hasRightToSeeClientIDList && filter.includeStays))
            {
                query = query.Where(h => h.CategoryCode != "S");
            }
            PagedList<ClientHousingHistoryAndStays> pagedList = new PagedList<ClientHousingHistoryAndStays>()
            {
                FullCount = fullCount,
                FilteredCount = query.Count(),
                List = new List<ClientHousingHistoryAndStays>(),
            };

            // Adds the date-range filter and the optional ordering to the same query before
            // paging.
            query = applyVWFilters(query, filter);

            // Skip is given pagination.Page as the number of rows to skip, and Take gives the page
            // size. Nullable view columns are projected to 0 or short.MinValue, and
            // OrganizationName is kept only for "S" rows.
            pagedList.List = query.Skip(pagination.Page).Take(pagination.Take)
                .Select(p => new ClientHousingHistoryAndStays()
                {
                    ClientID = p.ClientID.ToString(),
                    CategoryCode = p.CategoryCode,
                    Category_En = p.Category_En,
                    Category_Fr = p.Category_Fr,
                    Type_En = p.Type_En,
                    Type_Fr = p.Type_Fr,
                    ServiceProviderTypeID = p.ServiceProviderTypeID == null ? short.MinValue : (short)p.ServiceProviderTypeID,
                    HouseTypeID = p.HouseTypeID == null ? short.MinValue : (short)p.HouseTypeID,
                    DateStart = (DateTime)p.DateStart,
                    DateEnd = (DateTime?)p.DateEnd,
                    ServiceID = p.ServiceID == null ? 0 : (int)p.ServiceID,
                    OrganizationID = p.OrganizationID == null ? 0 : (int)p.OrganizationID,
                    OrganizationName = p.CategoryCode == "S" ? p.OrganizationName : "",
                    PrivacyYN = p.PrivacyYN,
                    HouseID = p.HouseID == null ? 0 : (int)p.HouseID,
                    StayID = p.StayID == null ? 0 : (int)p.StayID,
                    ClientHouseID = p.ClientHouseID == null ? 0 : (int)p.ClientHouseID,
                    HouseRetentionID = p.HouseRetentionID == null ? 0 : (int)p.HouseRetentionID,
                    HousePlacementID = p.HousePlacementID == null ? 0 : (int)p.HousePlacementID,
                    Address = ""
                })
                .ToList()
                .Select(s =>
                {
                    // Runs in memory after ToList. An "S" row keeps its organization name when its
                    // PrivacyYN is "N", when the user ID is 1, or when its organization is the
                    // user's current one. Any other row, including every non-"S" row, gets
                    // Labels.Private.
                    s.OrganizationName = ((s.CategoryCode == "S" && s.PrivacyYN == "N") || (s.CategoryCode == "S" && authentication.userID == 1) || (s.CategoryCode == "S" && authentication.CurrentOrgID == s.OrganizationID)) ? s.OrganizationName : Labels.Private;
                    return s;
                }).ToList();

            // Maps ClientHouseID to a formatted address for the non-"S" rows of this page only.
            // Dictionary.Add requires each of those rows to carry a distinct ClientHouseID.
            Dictionary<int, string> addressList = new Dictionary<int, string>();

            foreach (var s in pagedList.List.Where(l => l.CategoryCode != "S").ToList())
            {
                string strAddress = "";

                // Each row triggers its own ClientService call to GetClientHousingDetail, so the
                // page makes one detail lookup per housing row.
                ClientService obj = new ClientService();
                ClientHousingHistory wcfObj = obj.GetClientHousingDetail((int)s.ClientHouseID, authentication);

                if (wcfObj.HouseDetails.Address != null)
                {
                    // Each part that is present is followed by its separator, and adding a null
                    // adds nothing. Example: Unit "4", AddressLn1 "12 Main St", City "Town",
                    // Province null, Country "Canada" gives "4 - 12 Main St Town Canada " with a
                    // trailing space.
                    strAddress = (wcfObj.HouseDetails.Address.Unit == null) ? null : wcfObj.HouseDetails.Address.Unit + " - ";
                    strAddress += (wcfObj.HouseDetails.Address.AddressLn1 == null) ? null : wcfObj.HouseDetails.Address.AddressLn1 + " ";
                    strAddress += (wcfObj.HouseDetails.Address.City == null) ? null : wcfObj.HouseDetails.Address.City + " ";
                    strAddress += (wcfObj.HouseDetails.Address.Province == null) ? null : wcfObj.HouseDetails.Address.Province + " ";
                    strAddress += (wcfObj.HouseDetails.Address.Country == null) ? null : wcfObj.HouseDetails.Address.Country + " ";
                }
                else
                {
                    // A house without an address shows Labels.NA rather than an empty string.
                    strAddress = Labels.NA;
                }

                addressList.Add((int)s.ClientHouseID, strAddress);
            }

            pagedList.List = pagedList.List.Select(h =>
            {
                // Housing rows take their address from the dictionary; "S" rows keep the empty
                // Address set in the projection.
                h.Address = (h.CategoryCode != "S") ? addressList[(int)h.ClientHouseID] : h.Address;
                return h;
            }).ToList();
            
            return pagedList;
        }

        private IQueryable<vw_HousingAndShelterHistory> applyVWFilters(IQueryable<vw_HousingAndShelterHistory> query, ClientHousingHistoryFilter filter)
        {
            // With both dates, a record is kept when its range overlaps the window, and an open
            // end counts as ongoing. Example: window day 10 to day 20 keeps a record from day 5 to
            // day 12, and drops one ending on day 8.
            if (filter.FromDate != null && filter.ToDate != null)
            {
                query = query.Where(c => c.DateStart <= filter.ToDate.Value && (c.DateEnd >= filter.FromDate.Value || c.DateEnd == null));
            }
            else if (filter.FromDate != null)
            {
                // With only FromDate, a record is kept when it starts or ends on or after that
                // date, or has no end.
                query = query.Where(c => c.DateStart >= filter.FromDate.Value || c.DateEnd >= filter.FromDate.Value || c.DateEnd == null);
            }
            else if (filter.ToDate != null)
            {
                // With only ToDate, a record is kept when it starts or ends on or before that
                // date.
                query = query.Where(c => c.DateStart <= filter.ToDate.Value || c.DateEnd <= filter.ToDate.Value);
            }

            // Ordering is applied only when a column name is given and OrderDescending has a
            // value. A null OrderDescending leaves the query's current order unchanged.
            if (!Helper.IsEmptyOrNull(filter.OrderColumn))
            {
                if (filter.OrderDescending.HasValue && filter.OrderDescending.Value)
                {
                    query = Helper.OrderByDescending(query, filter.OrderColumn);
                }
                else if (filter.OrderDescending.HasValue && !filter.OrderDescending.Value)
                {
                    query = Helper.OrderBy(query, filter.OrderColumn);
                }
            }

            return query;
        }

        /// <summary>
        /// This function gets a list ClientAddresses from the given client , 
        /// the given client could be client personID or ClientID.
        /// </summary>
        /// <param name="pClientID"></param>
        /// <returns></returns>
        internal ClientAddressListContract GetList(int pClientID, string section, Authentication authentication)
        {
            // The returned contract keeps the ID as passed in, even when it was translated to a
            // person ID for the query.
            ClientAddressListContract ListWCF = new ClientAddressListContract();
            int personID = 0;
            // Section "people" means the ID is already a person ID. Any other section treats it as
            // a client ID and resolves the PersonID through GetClient.
            if (section == "people")
            {
                personID = pClientID;
            }
            else
            {
                HIFIS_Clients client = GetClient(pClientID);
                personID = client.PersonID;
            }

            // Newest start date first; records with the same start are then ordered by end date,
            // latest first.
            IOrderedQueryable<HIFIS_People_Addresses> query = drPeopleAddresses.Get(null, null, null)
                .Where(ca => ca.PersonID == personID).OrderByDescending(ca => ca.DateStart)
                .ThenByDescending(ca => ca.DateEnd);

            List<HIFIS_People_Addresses> ListEF = query.ToList();
            ListWCF.ClientID = pClientID;
            ListWCF.ClientAddresses = ClientMapper.ToWCF(ListEF, authentication);
            return ListWCF;
        }

        /// <summary>
        /// This function searches for Addresses given the parameters sent in AddressSeachContract
        /// </summary>
        /// <param name="pWCF"></param>
        /// <returns></returns>
        internal AddressListContract GetList(AddressSearchContract pWCF, int pClientID, string section, Authentication authentication)
        {
            int personID = 0;
            // Same person resolution as the other GetList overload: "people" takes the ID as a
            // person ID, any other section looks up the client.
            if (section == "people")
            {
                personID = pClientID;
            }
            else
            {
                HIFIS_Clients client = GetClient(pClientID);
                personID = client.PersonID;
            }

            AddressListContract ListWCF = new AddressListContract();

            // Starts from every address. Each criterion that is set narrows the query further, and
            // all criteria must match together.
            IQueryable<HIFIS_Addresses> query = drAddresses.Get(null, null, null)
                .Select(a => a);

            if (pWCF.CountryID != null)
            {
                // ID criteria match exactly; the text criteria below match case-insensitively as
                // substrings by lowering both sides.
                query = query.Where(f => f.CountryID == pWCF.CountryID);
            }

            if (pWCF.ProvinceID != null)
            {
                query = query.Where(f => f.ProvinceID == pWCF.ProvinceID);
            }

            if (pWCF.CityID != null)
            {
                query = query.Where(f => f.CityID == pWCF.CityID);
            }

            if (!string.IsNullOrEmpty(pWCF.AddressLn1))
            {
                query = query.Where(f => f.AddressLn1.ToLower().Contains(pWCF.AddressLn1.ToLower()));
            }

            if (!string.IsNullOrEmpty(pWCF.AddressLn2))
            {
                query = query.Where(f => f.AddressLn2.ToLower().Contains(pWCF.AddressLn2.ToLower()));
            }

            if (!string.IsNullOrEmpty(pWCF.Building))
            {
                query = query.Where(f => f.Building.ToLower().Contains(pWCF.Building.ToLower()));
            }

            if (!string.IsNullOrEmpty(pWCF.InternationalCityName))
            {
                query = query.Where(f => f.InternationalCityName.ToLower().Contains(pWCF.InternationalCityName.ToLower()));
            }

            if (!string.IsNullOrEmpty(pWCF.InternationalPostalCode))
            {
                query = query.Where(f => f.InternationalPostalCode.ToLower().Contains(pWCF.InternationalPostalCode.ToLower()));
            }

            if (!string.IsNullOrEmpty(pWCF.InternationalProvinceName))
            {
                query = query.Where(f => f.InternationalProvinceName.ToLower().Contains(pWCF.InternationalProvinceName.ToLower()));
            }

            if (!string.IsNullOrEmpty(pWCF.PostalCode))
            {
                query = query.Where(f => f.PostalCode.ToLower().Contains(pWCF.PostalCode.ToLower()));
            }

            // Distinct removes duplicate rows before the results are sorted by first address line.
            List<HIFIS_Addresses> ListEF = query.Distinct().OrderBy(f => f.AddressLn1).ToList();

            // Both ClientID and PersonID of the result carry the resolved person ID.
            ListWCF.ClientID = personID;
            ListWCF.PersonID = personID;
            ListWCF.ClientAddresses = SharedMapper.ToWCF(ListEF, authentication);
            return ListWCF;
        }

        internal Address GetAddress(int pAddressID, Authentication authentication)
        {
            Address AddressWCF = new Address();

            // Looks up a single address by key and maps the first match, if any, to the shared
            // address contract.
            IQueryable<HIFIS_Addresses> query = drAddresses.Get(f => f.AddressID == pAddressID).Select(a => a);

            HIFIS_Addresses ListEF = query.FirstOrDefault();

            AddressWCF = SharedMapper.ToWCF(ListEF, authentication);
            return AddressWCF;
        }

        /// <summary>
        /// This function searches for Addresses on the fly given the parameters sent in AddressContract
        /// </summary>
        /// <param name="pWCF"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal List<HIFIS_Addresses> FindAddresses(AddressContract pWCF, Authentication authentication)
        {
            // Builds one predicate. A null ID or an empty text criterion is skipped, except
            // CountryID, which must always equal the input. A text criterion matches by
            // upper-cased substring and never matches an address whose column is empty. Unlike the
            // search overload of GetList, this returns entities rather than contracts.
            IQueryable<HIFIS_Addresses> query = drAddresses.Get(null, null, null).Where(a => (pWCF.ProvinceID == null || a.ProvinceID == pWCF.ProvinceID)
                                            && (pWCF.CityID == null || a.CityID == pWCF.CityID) && a.CountryID == pWCF.CountryID
                                            && (string.IsNullOrEmpty(pWCF.AddressLn1) || (!string.IsNullOrEmpty(a.AddressLn1) && a.AddressLn1.ToUpper().Contains(pWCF.AddressLn1.ToUpper())))
                                            && (string.IsNullOrEmpty(pWCF.InternationalCityName) || (!string.IsNullOrEmpty(a.InternationalCityName) && a.InternationalCityName.ToUpper().Contains(pWCF.InternationalCityName.ToUpper())))
                                            && (string.IsNullOrEmpty(pWCF.InternationalPostalCode) || (!string.IsNullOrEmpty(a.InternationalPostalCode) && a.InternationalPostalCode.ToUpper().Contains(pWCF.InternationalPostalCode.ToUpper())))
                                            && (string.IsNullOrEmpty(pWCF.InternationalProvinceName) || (!string.IsNullOrEmpty(a.InternationalProvinceName) && a.InternationalProvinceName.ToUpper().Contains(pWCF.InternationalProvinceName.ToUpper())))
                                            && (string.IsNullOrEmpty(pWCF.PostalCode) || (!string.IsNullOrEmpty(a.PostalCode) && a.PostalCode.ToUpper().Contains(pWCF.PostalCode.ToUpper()))));
            return query.ToList();
        }

        internal HouseContract GetHouse(int pHouseID, Authentication authentication)
        {
            int houseID = pHouseID;

            // Loads the house by key and maps the first match with SharedMapper into a
            // HouseContract.
            IQueryable<HIFIS_Houses> query = drHouses.Get(f => f.HouseID == houseID).Select(h => h);

            HIFIS_Houses ListEF = query.FirstOrDefault();

            var ListWCF = SharedMapper.ToWCF(ListEF, authentication);
            return ListWCF;
        }

        /// <summary>
        /// This function gets a ClientAddressDetail WCF given a pClientAddressID
        /// </summary>
        /// <param name="pClientAddressID"></param>
        /// <returns></returns>
        internal ClientAddressDetailContract GetClientAddressDetail(int pClientAddressID, Authentication authentication)
        {
            // Combines the person-address link and the address it points to into one detail
            // contract.
            ClientAddressDetailContract clientAddressDetail = new ClientAddressDetailContract();

            int clientAddressID = pClientAddressID;
            IQueryable<HIFIS_People_Addresses> query = drPeopleAddresses.Get(f => f.PeopleAddressID == clientAddressID).Select(ca => ca);

            HIFIS_People_Addresses EF = query.FirstOrDefault();

            //Client Address
            clientAddressDetail.ClientAddress = ClientMapper.ToWCF(EF, new ClientAddressContract(), authentication);

            //Address
            clientAddressDetail.Address = SharedMapper.ToWCF(EF.HIFIS_Addresses, authentication);

            // The top-level AddressID and PersonID mirror the mapped link so callers can read them
            // without going into ClientAddress.
            clientAddressDetail.AddressID = clientAddressDetail.ClientAddress.AddressID;
            clientAddressDetail.PersonID = clientAddressDetail.ClientAddress.PersonID;

            return clientAddressDetail;
        }

        /// <summary>
        /// This function gets a ClientAddressDetail WCF given a pAddressID
        /// </summary>
        /// <param name="pAddressID"></param>
        /// <returns></returns>
        internal ClientAddressDetailContract GetClientAddressDetailByAddressID(int pPersonID, int pAddressID, string section, Authentication authentication)
        {
            // Resolves the person the same way as GetList: directly for "people", through the
            // client record otherwise.
            int personID = 0;
            if (section == "people")
            {
                personID = pPersonID;
            }
            else
            {
                HIFIS_Clients client = GetClient(pPersonID);
                personID = client.PersonID;
            }
            ClientAddressDetailContract clientAddressDetail = new ClientAddressDetailContract();

            int addressID = pAddressID;
            IQueryable<HIFIS_Addresses> query = drAddresses.Get(f => f.AddressID == addressID).Select(ca => ca);

            HIFIS_Addresses EF = query.FirstOrDefault();

            //Client Address
            clientAddressDetail.ClientAddress = new ClientAddressContract();
            clientAddressDetail.ClientAddress.AddressID = pAddressID;
            clientAddressDetail.ClientAddress.PersonID = personID;
            clientAddressDetail.ClientAddress.DateStart = DateTime.Today;
            clientAddressDetail.Address = SharedMapper.ToWCF(EF, authentication);

            clientAddressDetail.AddressID = clientAddressDetail.ClientAddress.AddressID;
            clientAddressDetail.PersonID = clientAddressDetail.ClientAddress.PersonID;

            return clientAddressDetail;
        }

        /// <summary>
        /// Getter for the base Client Address object.
        /// </summary>
        internal ClientAddressContract GetClientAddress(int pClientAddressID, Authentication authentication)
        {
            int clientAddressID = pClientAddressID;
            // Returns only the person-address link contract, without the address details that
            // GetClientAddressDetail adds.
            IQueryable<HIFIS_People_Addresses> query = drPeopleAddresses.Get(f => f.PeopleAddressID == clientAddressID).Select(ca => ca);

            HIFIS_People_Addresses EF = query.FirstOrDefault();

            ClientAddressContract WCF = ClientMapper.ToWCF(EF, new ClientAddressContract(), authentication);
            return WCF;
        }

        /// <summary>
        /// This function insert a Person Address on the Database
        /// </summary>
        /// <param name="pWCF"></param>
        /// <returns></returns>
        internal WCFValidationResult InsertClientAddress(ClientAddressDetailContract pWCF, string section, Authentication authentication)
        {
            // In the "people" section the person comes from pWCF.PersonID; otherwise it comes from
            // the client named by pWCF.ClientID.
            int personID = 0;
            if (section == "people")
            {
                personID = pWCF.PersonID;
            }
            else
            {
                HIFIS_Clients client = GetClient(pWCF.ClientID);
                personID = client.PersonID;
            }
            int addressID = pWCF.AddressID;
            WCFValidationResult WCF = new WCFValidationResult(false);
            // The resolved person is written into the contract before mapping, so the new link row
            // is tied to that person whatever the caller sent.
            pWCF.ClientAddress.PersonID = personID;
            HIFIS_People_Addresses clientAddress = ClientMapper.ToEF(new HIFIS_People_Addresses(), pWCF.ClientAddress, authentication);
            HIFIS_Addresses address = null;
            SharedMapper.ToEF(ref address, pWCF.Address, authentication);
            try
            {
                // AddressID 0 means a new address. It is added and attached to the link through
                // the navigation property, so SaveChanges inserts both and fills in the generated
                // key.
                if (pWCF.AddressID == 0)
                {
                    SharedMapper.ToEF(ref address, pWCF.Address, authentication);
                    drAddresses.Add(address);
                    clientAddress.HIFIS_Addresses = address;
                }
                else
                {
                    // For an existing address, the stored row is loaded and overwritten with the
                    // submitted address fields before the new link is added.
                    address = drAddresses.Get(f => f.AddressID == addressID).FirstOrDefault();
                    SharedMapper.ToEF(ref address, pWCF.Address, authentication);
                    drAddresses.Update(address);
                }
                drPeopleAddresses.Add(clientAddress);
                UnitOfWork.SaveChanges();
                WCF.ValidationResultCode = ValidationResultCode.Correct;
                // ObjectID is the address key, read after SaveChanges so a newly inserted address
                // already has its generated ID.
                WCF.ObjectID = address.AddressID;
            }
            catch (DbUpdateConcurrencyException ex)
            {
                // Only concurrency conflicts are caught and turned into validation messages; other
                // exceptions reach the caller.
                Helper.FormatConcurrencyConflictValidationResults(ref WCF, ex);
            }

            return WCF;
        }

        /// <summary>
        /// This function updates the database using a ClientAddressDetailContract.
        /// </summary>
        /// <param name="pWCF"></param>
        /// <returns></returns>
        internal WCFValidationResult UpdateClientAddress(ClientAddressDetailContract pWCF, Authentication authentication)
        {
            WCFValidationResult WCF = new WCFValidationResult(false);

            int clientAddressID = pWCF.ClientAddressID;

            // First requires the link to exist. Only the linked address is changed here; the
            // link's own dates are not touched.
            HIFIS_People_Addresses update = drPeopleAddresses.Get(f => f.PeopleAddressID == clientAddressID).First();
            HIFIS_Addresses address = update.HIFIS_Addresses;
            SharedMapper.ToEF(ref address, pWCF.Address, authentication);
            update.HIFIS_Addresses = address;

            try
            {
                drAddresses.Update(update.HIFIS_Addresses);
                UnitOfWork.SaveChanges();
                WCF.ValidationResultCode = ValidationResultCode.Correct;
                // ObjectID is the key of the updated address, not of the person-address link.
                WCF.ObjectID = update.HIFIS_Addresses.AddressID;
            }
            catch (DbUpdateConcurrencyException ex)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref WCF, ex);
            }

            return WCF;
        }

        /// <summary>
        /// This function deletes ClientAddresses from the Database, given the ClientAddressID
        /// </summary>
        /// <param name="pClientAddressID"></param>
        /// <returns></returns>
        internal WCFValidationResult DeleteClientAddress(int pClientAddressID, int pClientID, Authentication authentication)
        {
            WCFValidationResult WCF = new WCFValidationResult(false);
            int clientAddressID = pClientAddressID;
            try
            {
                // Removes only the person-address link; the address row itself stays for other
                // people or houses that use it.
                HIFIS_People_Addresses clientAddreess = drPeopleAddresses.Get(f => f.PeopleAddressID == clientAddressID).FirstOrDefault();
                drPeopleAddresses.Remove(clientAddreess);
                UnitOfWork.SaveChanges();
                
            }
            catch (DbUpdateConcurrencyException ex)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref WCF, ex);
            }

            return WCF;
        }

        internal HIFIS_Clients_Houses GetClientsActiveHousingRecord(int clientID)
        {
            // Uses a local repository on the same UnitOfWork, shadowing the field of the same
            // name. It returns the first record of the client with no end date, or null.
            var drClientHouses = new DataRepository<HIFIS_Clients_Houses>(UnitOfWork);
            var firstRecord = drClientHouses.Get(ch => ch.ClientID == clientID && ch.DateEnd == null)
                .FirstOrDefault();
            return firstRecord;
        }

        /// <summary>
        /// This function gets the housing history of the provided client that surrounds the given date
        /// </summary>
        /// <param name="pClientID">The ID of the Client we want to check for History</param>
        /// <param name="date">The date that must fall within the housing history</param>
        /// <param name="authentication">The Authentication parameters for the users action</param>
        /// <returns></returns>
        internal ClientHousingHistory GetHistoryAroundDate(int pClientID, DateTime date, Authentication authentication)
        {
            // Both comparisons are strict. A record that starts exactly on the given date, or ends
            // exactly on it, does not surround it.
            var housingHistory = drClientHouses.Get(null, null, null)?
                .Where(ch => ch.ClientID == pClientID)
                .Where(ch => ch.DateStart < date && (ch.DateEnd > date || ch.DateEnd == null))
                .FirstOrDefault();
            if (housingHistory == null)
                return null;
            else
                return new ClientHousingHistory
                {
                    DateStart = (DateTime)housingHistory.DateStart,
                    DateEnd = housingHistory.DateEnd
                };
        }

        /// <summary>
        /// This function inserts a ClientHousingHistory for the given Client
        /// </summary>
        /// <param name="pWCF"></param>
        /// <returns></returns>
        internal WCFValidationResult InsertHousingHistory(ClientHousingHistory wcf, Authentication authentication)
        {
            WCFValidationResult ValidationResult = new WCFValidationResult(false);
            try
            {
                // Finds records that overlap the new range: an existing start before the new end
                // (a missing new end counts as DateTime.MaxValue), and the new start before the
                // existing end or the existing record open. Example: an existing record from day 1
                // to day 10 and a new one from day 10 to day 15 do not overlap, because 10 < 10 is
                // false.
                List<HIFIS_Clients_Houses> otherHousingHistories = drClientHouses.Get(null, null, null)
                                                                                  .Where(h => h.ClientID == wcf.ClientID)
                                                                                  .Where(h => h.DateStart < (wcf.DateEnd == null ? DateTime.MaxValue : wcf.DateEnd) &&
                                                                                             (wcf.DateStart < h.DateEnd || h.DateEnd == null))
                                                                                  .ToList();

                if (otherHousingHistories.Count == 0)
                {// No other history overlaps.
                    var housingHistory = ClientMapper.ToEF(wcf, authentication);
                    // Each inserted housing history gets a new house row. The boolean flags are
                    // stored as "Y"/"N", and the cluster is taken from the caller's session.
                    var house = new HIFIS_Houses()
                    {
                        HouseTypeID = wcf.HouseDetails.HousingTypeID,
                        ActiveYN = (wcf.HouseDetails.IsActive ? "Y" : "N"),
                        ShareableYN = (wcf.HouseDetails.IsShareable ? "Y" : "N"),
                        PlacementInventoryYN = (wcf.HouseDetails.IsInPlacementInventory ? "Y" : "N"),
                        ClusterID = authentication.CurrentClusterID,
                        LandlordPersonID = wcf.HouseDetails.LandlordPersonID
                    };
                    // The address is optional. When present it is added and attached to the house,
                    // so all the new rows are saved together.
                    if (wcf.HouseDetails.Address != null)
                    {
                        var address = AddressMapper.ToEF(wcf.HouseDetails.Address, authentication);
                        drAddresses.Add(address);
                        house.HIFIS_Addresses = address;
                    }
                    drHouses.Add(house);
                    housingHistory.HIFIS_Houses = house;
                    drClientHouses.Add(housingHistory);
                    // A single SaveChanges inserts the address, the house and the housing record
                    // as one graph, then the client's housing status is recomputed from the saved
                    // history.
                    UnitOfWork.SaveChanges();

                    Helper.UpdateClientHousingStatus(housingHistory.ClientID, UnitOfWork, authentication);

                    // On success ObjectID is the client ID, not the new housing record's key.
                    ValidationResult.ObjectID = housingHistory.ClientID;
                }
                else
                {
                    ValidationResult.ValidationResultCode = ValidationResultCode.Serious_Error;
                    ValidationResult.ValidationMessages.Add(Labels.HousingHistoryDateConflict);
                    // On a conflict nothing is saved, and the first overlapping record's key and
                    // dates are returned so the caller can show which range clashes.
                    ValidationResult.Result = new ClientHousingHistory
                    {
                        ClientHouseID = otherHousingHistories.FirstOrDefault().ClientHouseID,
                        DateStart = otherHousingHistories.FirstOrDefault().DateStart.Value,
                        DateEnd = otherHousingHistories.FirstOrDefault().DateEnd
                    };
                }
            }
            catch (DbUpdateConcurrencyException ex)
            {
                Helper.FormatConcurrencyConflictValidationResults(ref ValidationResult, ex);
            }
            return ValidationResult;
        }

        /// <summary>
        /// This function gets the ClientHousing Detail, including the Address
        /// </summary>
        /// <param name="clientHousingID"></param>
        /// <returns></returns>
        internal ClientHousingHistory GetClientHousingDetail(int clientHousingID, Authentication authentication)
        {
            HIFIS_Clients_Houses EF = drClientHouses.GetByID(clientHousingID);
            ClientHousingHistory WCF = ClientMapper.ToWCF(EF, authentication);
            // True when this record has the latest DateStart among the client's housing records.
            WCF.MostRecentHistory = (drClientHouses.Get(null, null, null).Where(HH => HH.ClientID == EF.ClientID).OrderByDescending(HH => HH.DateStart).FirstOrDefault().ClientHouseID == EF.ClientHouseID);
            return WCF;
        }

        /// <summary>
        /// This function updates an existing housing history's details 
        /// </summary>
        /// <param name="wcf"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult EditClientHousingHistory(ClientHousingHistory wcf, Authentication authentication)
        {
            WCFValidationResult ValidationResult = new WCFValidationResult(false);
            // Copies the record's HouseID into HouseDetails before validation, so the nested house
            // details carry the same key as the record.
            wcf.HouseDetails.HouseID = (int)wcf.HouseID;
            // Validation failures are written into ValidationResult, and nothing is saved.
            if (DataObjectValidator.TryValidate(wcf, ref ValidationResult))
            {
                try
                {
                    // Same overlap test as InsertHousingHistory, except the record being edited is
                    // excluded so it cannot conflict with itself.
                    List<HIFIS_Clients_Houses> otherHousingHistories = drClientHouses.Get(null, null, null)
                                                                                  .Where(h => h.ClientID == wcf.ClientID)
                                                                                  .Where(h => h.ClientHouseID != wcf.ClientHouseID)
                                                                                  .Where(h => h.DateStart < (wcf.DateEnd == null ? DateTime.MaxValue : wcf.DateEnd) &&
                                                                                              (wcf.DateStart < h.DateEnd || h.DateEnd == null))
                                                                                  .ToList();

                    if (otherHousingHistories.Count == 0)
                    {// No other history overlaps.
                        var housingHistory = ClientMapper.ToEF(wcf, authentication);

                        // Only the house type and landlord are taken from the contract; the other
                        // house flags stay as stored.
                        HIFIS_Houses house = drHouses.GetByID(wcf.HouseDetails.HouseID);
                        if (house != null)
                        {
                            house.HouseTypeID = wcf.HouseDetails.HousingTypeID;
                            house.LandlordPersonID = wcf.HouseDetails.LandlordPersonID;
                        }

                        if (wcf.HouseDetails.Address != null)
                        {
                            // Finds the address through the house that uses it. Its geo-region
                            // links are then replaced as a whole: the old ones are all removed and
                            // the submitted ones are added.
                            var address = drAddresses.Get(a => a.HIFIS_Houses.Any(h => h.HouseID == wcf.HouseID)).FirstOrDefault();
                            AddressMapper.ToEF(wcf.HouseDetails.Address, ref address, authentication);
                            drAddressGeoRegion.RemoveAll(a => a.AddressID == address.AddressID);
                            if (wcf.HouseDetails.Address.GeoRegionIDs.Count > 0)
                                drAddressGeoRegion.Add(wcf.HouseDetails.Address.GeoRegionIDs.Select(g => PlaceMapper.ToEF_GR(address.AddressID, g, wcf, authentication)).ToList());
                            drAddresses.Update(address);
                            house.HIFIS_Addresses = address;
                        }

                        drHouses.Update(house);
                        // The housing record is updated from the mapped contract, which carries
                        // the row version returned below as NewRowVersion.
                        drClientHouses.Update(housingHistory);

                        //Update retention record if it exists and is different.
                        if (wcf.HouseRetentionID.HasValue)
                        {
                            // When a retention record is linked, its MovedInDate is kept equal to
                            // the housing start date; it is only written when the two differ.
                            var retentionRecord = drHousePlacements.GetByID(wcf.HouseRetentionID);
                            if (retentionRecord.MovedInDate != wcf.DateStart)
                            {
                                retentionRecord.MovedInDate = wcf.DateStart;
                                drHousePlacements.Update(retentionRecord);
                            }
                        }

                        // One SaveChanges commits the house, the address, the geo regions, the
                        // housing record and the retention change together, then the client's
                        // housing status is recomputed.
                        UnitOfWork.SaveChanges();

                        Helper.UpdateClientHousingStatus(housingHistory.ClientID, UnitOfWork, authentication);

                        ValidationResult.ObjectID = wcf.ClientID;
                        ValidationResult.NewRowVersion = housingHistory.HifisRowVersion;
                    }
                    else
                    {
                        ValidationResult.ValidationResultCode = ValidationResultCode.Serious_Error;
                        ValidationResult.ValidationMessages.Add(Labels.HousingHistoryDateConflict);
                        ValidationResult.Result = new ClientHousingHistory
                        {
                            ClientHouseID = otherHousingHistories.FirstOrDefault().ClientHouseID,
                            DateStart = otherHousingHistories.FirstOrDefault().DateStart.Value,
                            DateEnd = otherHousingHistories.FirstOrDefault().DateEnd
                        };
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, not only a concurrency conflict, is turned into validation
                    // messages here.
                    Helper.FormatErrorMessageValidationResults(ref ValidationResult, ex);
                }
            }
            return ValidationResult;
        }

        /// <summary>
        /// This program deletes a ClientHousing from the Database, given the ClientrHousingID
        /// </summary>
        /// <param name="pClientID"></param>
        /// <returns></returns>
        internal WCFValidationResult DeleteClientHousing(int pClientID, Authentication authentication)
        {
            WCFValidationResult ValidationResult = new WCFValidationResult(false);
            // The ID is used as the key of the client-house row, and the house and address are
            // reached through its navigation properties.
            HIFIS_Clients_Houses housingHistory = drClientHouses.GetByID(pClientID);

            var address = (housingHistory.HIFIS_Houses.HIFIS_Addresses == null) ? null : drAddresses.GetByID(housingHistory.HIFIS_Houses.HIFIS_Addresses.AddressID);
            // Collects the geo-region links of the house's address, or null when the house has no
            // address or no links collection.
            var addressGeoRegion = (housingHistory.HIFIS_Houses.HIFIS_Addresses == null || housingHistory.HIFIS_Houses.HIFIS_Addresses.HIFIS_Addresses_GeoRegion == null) ? null : housingHistory.HIFIS_Houses.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Where(w => w.AddressID == housingHistory.HIFIS_Houses.HIFIS_Addresses.AddressID).ToList();

            try
            {
                // Dependent rows are staged for removal first: geo-region links, house statuses
                // and house attributes. Then the house, the housing record and the address follow,
                // and all of them are committed by one SaveChanges.
                if (addressGeoRegion != null) housingHistory.HIFIS_Houses.HIFIS_Addresses.HIFIS_Addresses_GeoRegion.Where(w => w.AddressID == housingHistory.HIFIS_Houses.HIFIS_Addresses.AddressID)
                                                                                                    .ToList().ForEach(hs => drAddressGeoRegion.Remove(hs));
                housingHistory.HIFIS_Houses.HIFIS_Houses_HouseStatus.Where(w => w.HouseID == housingHistory.HIFIS_Houses.HouseID)
                                                                            .ToList().ForEach(hs => drHouseStatus.Remove(hs));
                housingHistory.HIFIS_Houses.HIFIS_House_HouseAttributes.Where(w => w.HouseID == housingHistory.HIFIS_Houses.HouseID)
                                                                            .ToList().ForEach(hs => drHouseAttributes.Remove(hs));
                drHouses.Remove(housingHistory.HIFIS_Houses);
                drClientHouses.Remove(housingHistory);
                if (address != null) drAddresses.Remove(address);
                UnitOfWork.SaveChanges();
                // After the delete, the client's housing status is recomputed from whatever
                // history remains.
                Helper.UpdateClientHousingStatus(housingHistory.ClientID, UnitOfWork, authentication);
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref ValidationResult, ex);
            }

            return ValidationResult;
        }
        #endregion

        internal WCFValidationResult AddPersonAddress(int personID, int addressID, DateTime from, DateTime? to)
        {
            WCFValidationResult ValidationResult = new WCFValidationResult(false);
            // Links an existing person and an existing address for the given range; a null end
            // date leaves the link open.
            var newPersonAddress = new HIFIS_People_Addresses();
            newPersonAddress.AddressID = addressID;
            newPersonAddress.PersonID = personID;
            newPersonAddress.DateStart = from;
            newPersonAddress.DateEnd = to;

            try
            {
                drPeopleAddresses.Add(newPersonAddress);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref ValidationResult, ex);
            }

            return ValidationResult;
        }


        internal void UpdateClientChronicityStatus(int? clientID = null, bool isDaily = false)
        {
            // Runs the stored procedure sp_UpdateClientChronicityStatus through the data context,
            // passing the optional client ID and the isDaily flag unchanged.
            UnitOfWork.GetDataContext().sp_UpdateClientChronicityStatus(clientID, isDaily);
        }
    }
}
