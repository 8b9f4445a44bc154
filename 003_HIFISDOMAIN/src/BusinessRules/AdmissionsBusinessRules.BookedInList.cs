/*
 * Builds the list of open stays for the caller's current organization, newest start first, as Stay
 * objects for a table. Stays are joined to their services, filtered to the organization and to
 * stays with no end date, then projected to the primary client's name and flags, the reason for
 * service, and the room and bed of the open room-bed history row. The culture in the user's cached
 * vitals picks which reason-name column is read. A right check decides whether rows with
 * isStealthYN other than "N" are kept.
 */
#region Namespaces

using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Classes;
using NLog;

#endregion Namespaces

namespace HIFIS.DOMAIN.BusinessRules
{
	internal partial class AdmissionsBusinessRules : ServiceBusinessRules
	{
		/// <summary>
		/// Reads CurrentOrgID from authentication for both the organization filter and the right
		/// check, so each call returns stays for one organization only.
		/// </summary>
		internal List<Stay> GetBookedInListForTable(Authentication authentication)
		{
			var staysDataRepository = new DataRepository<HIFIS_Stays>(UnitOfWork);

			var serviceDataRepository = new DataRepository<HIFIS_Services>(UnitOfWork);

			// Only the exact string "en-CA" takes this branch. Every other culture value falls to
			// the else branch, whose query differs only in reading NameF instead of NameE.
			if (HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA")
			{
				// A stay counts as booked in while its DateEnd is null. The primary client is the
				// client-service row with PrimaryClientYN "Y", and the room and bed come from the
				// history row whose DateEnd is null.
				var bookedInStays = (from
										 stay in staysDataRepository.Get()
									 join serv in serviceDataRepository.Get() on
										stay.ServiceID equals serv.ServiceID
									 where serv.OrganizationID == authentication.CurrentOrgID &&
									 stay.DateEnd == null
									 orderby stay.DateStart descending
									 select new
									 {
										 stay,
										 serv,
									 })
									.Select(stay => new Stay
									{
										PrimaryClientID = stay.stay.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().ClientID,
										PrimaryClientInfo = new ClientReadOnlyVitals
										{
											ClientID = stay.stay.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().ClientID,
											FirstName = stay.stay.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().HIFIS_Clients.HIFIS_People.FirstName,
											LastName = stay.stay.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().HIFIS_Clients.HIFIS_People.LastName,
											isStealthYN = stay.stay.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().HIFIS_Clients.IsStealthYN,
										},
										StayID = stay.stay.StayID,
										DateStart = stay.stay.DateStart,
										ReasonForServiceName = stay.stay.HIFIS_Services.HIFIS_ReasonForServiceTypes.NameE,
										RoomName = stay.stay.HIFIS_StaysRoomBedsHistory.Where(r => r.DateEnd == null).FirstOrDefault().HIFIS_Rooms.RoomName,
										BedName = stay.stay.HIFIS_StaysRoomBedsHistory.Where(r => r.DateEnd == null).FirstOrDefault().HIFIS_Beds.BedName,
									});

				// Without right 908 in the current organization, only clients whose isStealthYN is
				// exactly "N" are kept, so a null or any other value is dropped too.
				if (Helper.HasRight(authentication.CurrentOrgID, 908, authentication) == false)
				{
					bookedInStays = bookedInStays.Where(s => s.PrimaryClientInfo.isStealthYN == "N");
				}
				// ToList materializes the list after the optional filter has been added to the
				// query.
				return bookedInStays.ToList();
			}
			else
			{
				var bookedInStays = (from
									 stay in staysDataRepository.Get()
									 join serv in serviceDataRepository.Get() on
										stay.ServiceID equals serv.ServiceID
									 where serv.OrganizationID == authentication.CurrentOrgID &&
									 stay.DateEnd == null
									 orderby stay.DateStart descending
									 select new
									 {
										 stay,
										 serv,
									 })
									.Select(stay => new Stay
									{
										PrimaryClientID = stay.stay.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().ClientID,
										PrimaryClientInfo = new ClientReadOnlyVitals
										{
											ClientID = stay.stay.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().ClientID,
											FirstName = stay.stay.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().HIFIS_Clients.HIFIS_People.FirstName,
											LastName = stay.stay.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().HIFIS_Clients.HIFIS_People.LastName,
											isStealthYN = stay.stay.HIFIS_Services.HIFIS_Client_Services.Where(c => c.PrimaryClientYN == "Y").FirstOrDefault().HIFIS_Clients.IsStealthYN,
										},
										StayID = stay.stay.StayID,
										DateStart = stay.stay.DateStart,
										ReasonForServiceName = stay.stay.HIFIS_Services.HIFIS_ReasonForServiceTypes.NameF,
										RoomName = stay.stay.HIFIS_StaysRoomBedsHistory.Where(r => r.DateEnd == null).FirstOrDefault().HIFIS_Rooms.RoomName,
										BedName = stay.stay.HIFIS_StaysRoomBedsHistory.Where(r => r.DateEnd == null).FirstOrDefault().HIFIS_Beds.BedName,
									});

				// This is the same right check as in the en-CA branch, so which rows are visible
				// does not depend on culture.
				if (Helper.HasRight(authentication.CurrentOrgID, 908, authentication) == false)
				{
					bookedInStays = bookedInStays.Where(s => s.PrimaryClientInfo.isStealthYN == "N");
				}
				return bookedInStays.ToList();
			}
		}
	}
}
