/*
 * Builds the list of a client's open stays (reservations) that the current user's organization may
 * see, for display in the user's language. The repositories share the class's UnitOfWork, and the
 * reservations come from the drReservations field. A reservation is kept when its joined service
 * is linked to the client, its organization is not private or is the caller's own, it has room/bed
 * history, and it has no end date. Results are ordered newest start first, with room and bed taken
 * from the latest history entry.
 */
using System.Collections.Generic;

using System.ComponentModel.DataAnnotations;
using System.Linq;


using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA;
namespace HIFIS.DOMAIN.BusinessRules
{
    partial class ReservationBusinessRules:ServiceBusinessRules
    {
        /// <summary>
        /// Runs one of two near-identical LINQ queries picked by culture and materializes it with
        /// ToList, so a client with no matching stays gets an empty list rather than null.
        /// </summary>
        internal List<Stay> GetClientReservations(long clientId, Authentication authentication)
        {
            // Both repositories are built on the shared UnitOfWork, so their Get() sources can be
            // combined in one query with drReservations.
            DataRepository<HIFIS_Stays> staysRepository = new DataRepository<HIFIS_Stays>(UnitOfWork);
            DataRepository<HIFIS_Services> serviceRepository = new DataRepository<HIFIS_Services>(UnitOfWork);
            List<Stay> returnValue;
            // Only the exact string "en-CA" picks the English query; every other culture,
            // including a null or "en-US" one, falls to the French branch.
            if (HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA")
                returnValue = (from res in drReservations.Get()
                               join serv in serviceRepository.Get() on res.ServiceID equals serv.ServiceID
                               where (serv.HIFIS_Client_Services.Any(cs => cs.ClientID == clientId)
                               &&
                               (res.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || res.HIFIS_Services.OrganizationID == authentication.CurrentOrgID
                               ) 
                               &&
                               res.HIFIS_StaysRoomBedsHistory.Count != 0
                               && res.DateEnd == null
                               )
                               orderby res.DateStart descending
                               select new Stay{
                                   // The Count != 0 filter means each selected stay has at least
                                   // one room/bed history entry for FirstOrDefault to return. For
                                   // entries that start on day 3 and day 10, the day 10 entry
                                   // supplies both the room and the bed.
                                   OrganizationName = res.HIFIS_Services.HIFIS_Organizations.Name
            ,
                                   OrganizationID = res.HIFIS_Services.OrganizationID
            ,
                                   StayID = res.ReservationID
            ,
                                   DateStart = res.DateStart
            ,
                                   DateEnd = res.DateEnd
            ,
                                   ExpectedBookOutDate = res.ExpectedDepartureDate
            ,
                                   ReasonForServiceName = res.HIFIS_Services.HIFIS_ReasonForServiceTypes.NameE
            ,
                                   RoomName = res.HIFIS_StaysRoomBedsHistory.OrderByDescending(d => d.DateStart).FirstOrDefault().HIFIS_Rooms.RoomName
            ,
                                   BedName = res.HIFIS_StaysRoomBedsHistory.OrderByDescending(d => d.DateStart).FirstOrDefault().HIFIS_Beds.BedName
                               }).ToList();
            else
                returnValue = (from res in drReservations.Get()
                               join serv in serviceRepository.Get() on res.ServiceID equals serv.ServiceID
                               where (serv.HIFIS_Client_Services.Any(cs => cs.ClientID == clientId)
                               &&
                               (res.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || res.HIFIS_Services.OrganizationID == authentication.CurrentOrgID
                               ) 
                               &&
                               res.HIFIS_StaysRoomBedsHistory.Count != 0
                               && res.DateEnd == null)
                               orderby res.DateStart descending
                               select new Stay {
                                   // This branch matches the English one except that the reason
                                   // for service comes from NameF instead of NameE.
                                   OrganizationName = res.HIFIS_Services.HIFIS_Organizations.Name
            ,
                                   OrganizationID = res.HIFIS_Services.OrganizationID
            ,
                                   StayID = res.ReservationID
            ,
                                   DateStart = res.DateStart
            ,
                                   DateEnd = res.DateEnd
            ,
                                   ExpectedBookOutDate = res.ExpectedDepartureDate
            ,
                                   ReasonForServiceName = res.HIFIS_Services.HIFIS_ReasonForServiceTypes.NameF
            ,
                                   RoomName = res.HIFIS_StaysRoomBedsHistory.OrderByDescending(d => d.DateStart).FirstOrDefault().HIFIS_Rooms.RoomName
            ,
                                   BedName = res.HIFIS_StaysRoomBedsHistory.OrderByDescending(d => d.DateStart).FirstOrDefault().HIFIS_Beds.BedName
                               }).ToList();
            // Stays are ordered by DateStart descending, so the most recently started open stay
            // comes first.
            return returnValue;
        }
    }
}
