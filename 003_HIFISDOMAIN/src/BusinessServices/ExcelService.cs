/*
 * Builds the row lists behind Excel exports: each public method takes an ExcelFilter (or
 * QuestionnaireFilter) and the caller's Authentication and returns a list of WCF data contracts.
 * Most methods open their own HIFISEntities context, build an Entity Framework query on the date
 * window and, if one is given, a client id. They then switch to AsEnumerable so the mapper
 * extension calls run in memory rather than being translated to SQL. Housing history is instead
 * delegated to ClientService's paged list. The class keeps no fields of its own, so the methods
 * need no call order.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using System;
using HIFIS.DATA.EntityDataModel;
using HIFIS.ENUMS;
using HIFIS.ENUMS.CommonClasses;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.ServiceModel;
using HIFIS.DOMAIN.Mappers;

namespace HIFIS.DOMAIN.BusinessServices
{
	/// <summary>
	/// Excel service handles all business logic pretaining to preparing and compiling data for Excel document generation. Note that clientId must come in a different manner than the other
	/// filters
	/// </summary>
	public class ExcelService : BaseService, IExcelService
    {
		/// <summary>
		/// filter.ClientID.Value throws InvalidOperationException when ClientID is null, so callers
		/// must always set it here; hideStays is inverted into includeStays and rows come newest
		/// DateStart first.
		/// </summary>
		public List<ClientHousingHistoryAndStays> GetHousingHistoryData(ExcelFilter filter, bool hideStays, Authentication authentication)
		{
			List<ClientHousingHistoryAndStays> clientHousingHistory = new List<ClientHousingHistoryAndStays>();
			ClientHousingHistoryFilter clientFilter = new ClientHousingHistoryFilter()
			{
				ClientID = filter.ClientID.Value,
				FromDate = filter.DateStart,
				ToDate = filter.DateEnd,
				OrderColumn = "DateStart",
				OrderDescending = true,
				includeStays = !hideStays
			};
			ClientService cs = new ClientService();
			// Page 0 with Take int.MaxValue asks for a single page holding every matching row, and
			// only its List is kept.
			clientHousingHistory = cs.GetPagedList(clientFilter, new Pagination { Take = int.MaxValue, Page = 0 }, authentication).List;
			return clientHousingHistory;
			
		}
		public List<Stay> GetStayData(ExcelFilter filter, Authentication authentication)
		{
			HIFISEntities db = new HIFISEntities();
			// Overlap test: a stay is kept when its service is still open or ended on or after
			// DateStart, and the stay began on or before DateEnd; for a January window, a stay
			// begun 20 December whose service ended 5 January is included.
			var stays = db.HIFIS_Stays.Where(s => (s.HIFIS_Services.DateEnd == null || filter.DateStart <= s.HIFIS_Services.DateEnd) && filter.DateEnd >= s.DateStart);
			var stayList = stays.AsEnumerable().Select(s => s.ToWCF_Stay(authentication)).ToList();
			
			return stayList;
		}
		public List<AdmissionsStatistics> GetStayStatisticalData(ExcelFilter filter, Authentication authentication)
		{
			var statsList = new List<AdmissionsStatistics>();
			HIFISEntities db = new HIFISEntities();
			// Lists organizations with at least one room that has at least one bed, counting
			// inactive beds too.
			var orgIds = db.HIFIS_Organizations.Where(o => o.HIFIS_Rooms.Count(r => r.HIFIS_Beds.Count() > 0) > 0).Select(o => o.OrganizationID).ToList();
			foreach (var id in orgIds)
			{
				var stat = new AdmissionsStatistics();
				var org = db.HIFIS_Organizations.FirstOrDefault(o => o.OrganizationID == id);
				// Capacity counts only beds with ActiveYN "Y", so it can be zero for a listed
				// organization.
				double capacity = org.HIFIS_Rooms.Sum(r => r.HIFIS_Beds.Where(b => b.ActiveYN == "Y").Count());
				// Occupancy is the number of open stays (DateEnd null) on services of this
				// organization.
				double occupied = db.HIFIS_Stays.Where(s => s.HIFIS_Services.OrganizationID == id && s.DateEnd == null).Count();
				
				stat.OrganizationID = id;
				stat.OrganizationName = org.Name;
				stat.GeoRegionID = org.HIFIS_Addresses.GeoRegionID;
				// With 18 occupied of 20 beds this gives 90; because both operands are double,
				// zero capacity yields Infinity or NaN rather than an exception, and AvailableBeds
				// goes negative when occupied exceeds capacity.
				stat.OccupancyRate = occupied / capacity * 100;
				stat.AvailableBeds = capacity - occupied;
				stat.TotalBedsCount = capacity;
				// TruncateTime drops the time part in SQL, so only reservations starting today
				// that are still open and neither canceled nor arrived count as reserved.
				stat.ReservedBeds = db.HIFIS_Reservations.Count(r => r.HIFIS_Services.OrganizationID == id && DbFunctions.TruncateTime(r.DateStart) == DateTime.Today && r.DateEnd == null && r.ReservationStatusID != (short) ReservationStatusTypes.Canceled && r.ReservationStatusID != (short) ReservationStatusTypes.Arrived);
				statsList.Add(stat);
			}
			
			return statsList;
		}
		public List<Stay> GetReservationData(ExcelFilter filter, Authentication authentication)
		{
			HIFISEntities db = new HIFISEntities();
			// The culture picks English names for "en-CA" and French names for any other value.
			var currentCulture = HIFISUserCache.GetUserVitals(authentication).CurrentCulture;
			// Keeps reservations of the caller's current organization that overlap the window and
			// are not canceled or arrived, newest first; each becomes a Stay whose StayID holds
			// the ReservationID.
			var l = (from res in db.HIFIS_Reservations
					 join serv in db.HIFIS_Services on res.ServiceID equals serv.ServiceID
					 where serv.OrganizationID == authentication.CurrentOrgID &&
					 ((res.DateEnd == null || filter.DateStart <= serv.DateEnd) && filter.DateEnd >= res.DateStart) &&
					 res.ReservationStatusID != (int) ReservationStatusTypes.Canceled && res.ReservationStatusID != (int) ReservationStatusTypes.Arrived
					 orderby res.DateStart descending
					 select new Stay
					 {
						// The primary client is the client-service row flagged PrimaryClientYN
						// "Y"; room and bed come from the room-bed history row with no DateEnd.
						PrimaryClientID = serv.HIFIS_Client_Services.FirstOrDefault(c => c.PrimaryClientYN == "Y").ClientID,
						PrimaryClientInfo = new ClientReadOnlyVitals()
						{
						ClientID = serv.HIFIS_Client_Services.FirstOrDefault(c => c.PrimaryClientYN == "Y").ClientID,
						FirstName = serv.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().HIFIS_Clients.HIFIS_People.FirstName,
						LastName = serv.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().HIFIS_Clients.HIFIS_People.LastName
						},
						StayID = res.ReservationID,
						DateStart = res.DateStart,
						ReasonForServiceName = currentCulture == "en-CA" ? serv.HIFIS_ReasonForServiceTypes.NameE : serv.HIFIS_ReasonForServiceTypes.NameF,

						RoomName = res.HIFIS_StaysRoomBedsHistory.Where(r => r.DateEnd == null).FirstOrDefault().HIFIS_Rooms.RoomName,
						BedName = res.HIFIS_StaysRoomBedsHistory.Where(r => r.DateEnd == null).FirstOrDefault().HIFIS_Beds.BedName
					});
			
			return l.ToList();
		}
		public List<CallsVisitsLog> GetCallsVisitsLogs(ExcelFilter filter, Authentication authentication)
		{
			HIFISEntities db = new HIFISEntities();
			// Both window ends are inclusive, and only events recorded under the caller's current
			// organization are kept.
			var result = db.HIFIS_Client_ContactEventTypes
				.Where(et => et.EventDateTime >= filter.DateStart && et.EventDateTime <= filter.DateEnd)
				.Where(et => et.OrganizationID == authentication.CurrentOrgID);
			if (filter.ClientID.HasValue)
				result = result.Where(c => c.ClientID == filter.ClientID);
			return result.AsEnumerable().Select(ef => ef.ToWCF_Mini(authentication)).ToList();
		}
		public List<Case> GetCaseManagementCases(ExcelFilter filter, Authentication authentication)
		{
			HIFISEntities db = new HIFISEntities();
			var result = db.HIFIS_Cases
				.Where(c => (c.HIFIS_Services.DateEnd == null || filter.DateStart <= c.HIFIS_Services.DateEnd) && filter.DateEnd >= c.HIFIS_Services.DateStart)
				.Where(c => c.HIFIS_Services.OrganizationID == authentication.CurrentOrgID);
			if (filter.ClientID.HasValue)
				result = result.Where(c => c.HIFIS_Services.HIFIS_Client_Services.Where(cs => cs.PrimaryClientYN == "Y").FirstOrDefault().ClientID == filter.ClientID);
			return result.AsEnumerable().Select(ef => ef.ToWCF_Case(authentication)).ToList();
		}
		public List<ClientListByNameInfo> GetClientListByName(ExcelFilter filter, Authentication authentication, bool hideName = false)
		{
			HIFISEntities db = new HIFISEntities();
			db.Database.CommandTimeout = HIFIS.DOMAIN.Classes.Helper.GetCommandTimeout(); //this can be a heavy query, so the timeout is usually a bit longer here
			// AsEnumerable comes before the ClusterID filter, so the whole view is read and then
			// filtered in memory.
			var clients = db.vw_CoordinatedAccessExport
				.AsEnumerable()
				.Where(c => c.ClusterID == authentication.CurrentClusterID)
				.Select(ef => ef.ToWCF_ClientListByNameInfo(authentication))
				.ToList();

			foreach(var info in clients)
			{
				if (hideName)
				{
					// Masking keeps the length, so "Anna" becomes "****".
					info.FirstName = new string('*', info.FirstName.Length);
					info.LastName = new string('*', info.LastName.Length);
				}
				// Each client triggers its own city lookup; a missing city leaves LatestCityName
				// as mapped.
				var city = db.HIFIS_CityTypes.FirstOrDefault(c => c.CityTypeID == info.LatestCityID);
				if (city != null)
				{
					info.LatestCityName = authentication.CurrentCulture == "en-CA" ? city.NameE : city.NameF;
				}
			}
			return clients;
		}
		public List<Conflict> GetConflicts(ExcelFilter filter, Authentication authentication)
		{
			HIFISEntities db = new HIFISEntities();
			var result = db.HIFIS_Conflicts
				.Where(c => (c.DateEnd == null || filter.DateStart <= c.DateEnd) && filter.DateEnd >= c.DateStart);
			if(filter.ClientID.HasValue)
				result = result.Where(c => c.HIFIS_People.HIFIS_Clients.Any(id => id.ClientID == filter.ClientID));
			return result.AsEnumerable().Select(ef => ef.ToWCF_Mini(authentication)).ToList();
		}
		public List<HIFISService> GetFoodBankTransactions(ExcelFilter filter, Authentication authentication)
		{
			HIFISEntities db = new HIFISEntities();

			// Only the service start date is tested against the window, together with
			// ServiceTypeID 36 and the current organization.
			var result = db.HIFIS_Services
				.Where(s => filter.DateStart <= s.DateStart && filter.DateEnd >= s.DateStart)
				.Where(s => s.ServiceTypeID == 36)
				.Where(s => s.OrganizationID == authentication.CurrentOrgID);
			if (filter.ClientID.HasValue)
				result = result.Where(s => s.HIFIS_Client_Services.Any(c_s => c_s.ClientID == filter.ClientID));
			return result.AsEnumerable().Select(ef => ef.ToWCF(authentication)).ToList();
		}
		public List<ClientQuestionnaire> GetQuestionnaireHistory(QuestionnaireFilter filter, Authentication authentication)
		{
			var db = new HIFISEntities();
			// A questionnaire is visible when its organization has PrivacyYN "N" or is the
			// caller's current organization, and it must belong to the requested questionnaire.
			var result = db.HIFIS_ClientQuestionnaires
				.Where(si => si.HIFIS_Organizations.PrivacyYN == "N" || si.HIFIS_Organizations.OrganizationID == authentication.CurrentOrgID)
				.Where(si => si.HIFIS_Questionnaires.QuestionnaireID == filter.QuestionnaireID);
			if (filter.ClientID.HasValue)
				result = result.Where(q => q.ClientID == filter.ClientID);
			return result.AsEnumerable().Select(r => r.ToWCFExcel(authentication)).ToList();
		}
	}
}
