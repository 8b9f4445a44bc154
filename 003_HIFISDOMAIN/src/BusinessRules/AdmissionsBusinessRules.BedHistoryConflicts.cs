/*
 * Finds the bed history rows of a stay that would no longer fit if the stay were moved to a new
 * start and end. Rows lying wholly outside the new range are reported first, then the earliest and
 * latest remaining rows are reported if they cross a changed boundary, all as room and bed
 * summaries sorted by start.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using System.Transactions;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DATA;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.ENUMS;
using NLog;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class AdmissionsBusinessRules : ServiceBusinessRules
    {
        internal List<Stay> GetStayBedHistoryConflicts(int stayID, DateTime dateStart, DateTime dateEnd)
        {
            if (dateStart > dateEnd)
            {
                // An inverted range gives null rather than an empty list, so callers must check
                // for both.
                return null;
            }
            DataRepository<HIFIS_Stays> dataRepositoryStays = new DataRepository<HIFIS_Stays>(UnitOfWork);
            HIFIS_Stays stayToCheck = dataRepositoryStays.GetByID(stayID);

            List<HIFIS_StaysRoomBedsHistory> bedHistoryByCurrentStay = stayToCheck.HIFIS_StaysRoomBedsHistory.Where(b => b.StayID == stayID).ToList();
            // A row is outside the range when it ends before the new start or begins after the new
            // end, for example a day 1 to 4 bed when the stay now starts on day 5.
            List<Stay> bedHistoryNotByCurrentStayConflicts = bedHistoryByCurrentStay.Where(b => b.DateEnd < dateStart || b.DateStart > dateEnd).Select(b => new Stay()
            {
                DateStart = b.DateStart,
                DateEnd = b.DateEnd,
                RoomName = b.HIFIS_Rooms.RoomName,
                BedName = b.HIFIS_Beds.BedName
            }).ToList();

            // Remove all bed history records that fall outside the dates provided.
            bedHistoryByCurrentStay.RemoveAll(b => b.DateEnd < dateStart || b.DateStart > dateEnd);

            HIFIS_StaysRoomBedsHistory conflictingStartBed = null;
            HIFIS_StaysRoomBedsHistory conflictingEndBed = null;

            // A start equal to the stay's own start moves nothing, so no row can cross it.
            if (dateStart != stayToCheck.DateStart)
            {
                conflictingStartBed = bedHistoryByCurrentStay.OrderBy(b => b.DateStart).FirstOrDefault();
                // For a stay on days 1 to 10 with beds on days 1 to 4 and 4 to 10, a new start of
                // day 5 leaves the second bed first; it starts on day 4, not day 5, so it is
                // reported.
                if (conflictingStartBed != null && conflictingStartBed.DateStart != dateStart)
                {
                    bedHistoryNotByCurrentStayConflicts.Add(new Stay()
                    {
                        DateStart = conflictingStartBed.DateStart,
                        DateEnd = conflictingStartBed.DateEnd,
                        RoomName = conflictingStartBed.HIFIS_Rooms.RoomName,
                        BedName = conflictingStartBed.HIFIS_Beds.BedName
                    });
                    // Removing it keeps the end check below from reporting the same row twice.
                    bedHistoryByCurrentStay.Remove(conflictingStartBed);
                }

            }

            if (dateEnd != stayToCheck.DateEnd)
            {
                // The row with the latest end is the one the new end date would cut.
                conflictingEndBed = bedHistoryByCurrentStay.OrderBy(b => b.DateEnd).LastOrDefault();
                if (conflictingEndBed != null && conflictingEndBed.DateEnd != dateEnd)
                {
                    bedHistoryNotByCurrentStayConflicts.Add(new Stay()
                    {
                        DateStart = conflictingEndBed.DateStart,
                        DateEnd = conflictingEndBed.DateEnd,
                        RoomName = conflictingEndBed.HIFIS_Rooms.RoomName,
                        BedName = conflictingEndBed.HIFIS_Beds.BedName
                    });

                }
            }
            return bedHistoryNotByCurrentStayConflicts.OrderBy(b => b.DateStart).ToList();
        }
    }
}
