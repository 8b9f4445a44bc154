using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.ENUMS;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    ///     Provide Admissions Business Rules.
    /// </summary>
    internal partial class AdmissionsBusinessRules : ServiceBusinessRules
    {
        /// <summary>
        /// This function gets and returns the most ideal bed for bed tracking based on a historical stay
        /// </summary>
        /// <param name="Hstay">The stay</param>
        /// <param name="authentication">The authentication credentials</param>
        /// <returns>int?</returns>
        internal int? GetHistoricalStayBed(Stay Hstay, Authentication authentication)
        {
            // All three repositories share the same UnitOfWork, so their queries run against one
            // context.
            DataRepository<HIFIS_StaysRoomBedsHistory> hotelSRBH = new DataRepository<HIFIS_StaysRoomBedsHistory>(UnitOfWork);
            DataRepository<HIFIS_Stays> hotelStays = new DataRepository<HIFIS_Stays>(UnitOfWork);
            DataRepository<HIFIS_Beds> hotelBeds = new DataRepository<HIFIS_Beds>(UnitOfWork);

            //check if the hotel has beds
            int emptyBeds =
                hotelBeds.Get()
                .Where(b => b.ActiveYN == "Y")
                .Where(b => b.HIFIS_Rooms.OrganizationID == authentication.CurrentOrgID &&
                            b.HIFIS_Rooms.ActiveYN == "Y")
                .Where(b => Hstay.DateStart >= b.EffectiveDate || b.EffectiveDate == null)
                .Count();

            //default bed is -1 for no beds available
            int? bestBed = -1;

            // The count covers active beds in active rooms of the current organization that are in
            // effect on the stay's start date. When it is zero, the method returns -1, which
            // Insert reads as "no bed".
            if (emptyBeds != 0)
            {
                // hotel has beds, exclude the beds in use during the stay
                IQueryable<int?> bedsExcept =
                    hotelSRBH.Get()
                    .Where(b => b.HIFIS_Beds.ActiveYN == "Y")
                    .Where(b => b.HIFIS_Rooms.OrganizationID == authentication.CurrentOrgID && b.HIFIS_Rooms.ActiveYN == "Y")
                    .Where(b =>
                        (Hstay.DateStart >= b.DateStart && (Hstay.DateStart <= b.DateEnd || b.DateEnd == null))
                        || (Hstay.DateEnd >= b.DateStart && (Hstay.DateEnd <= b.DateEnd || b.DateEnd == null))
                        || (Hstay.DateStart < b.DateStart && Hstay.DateEnd > b.DateEnd))
                    .Select(b => b.BedID);


                // fetch the beds associated with the client's stays
                List<HIFIS_StaysRoomBedsHistory> SRBHs =
                    hotelSRBH.Get()
                    .Where(b => b.HIFIS_Beds.ActiveYN == "Y")
                    .Where(b => b.HIFIS_Stays.HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().ClientID == Hstay.PrimaryClientID)
                    .Where(b => b.HIFIS_Rooms.OrganizationID == authentication.CurrentOrgID && b.HIFIS_Rooms.ActiveYN == "Y")
                    .Where(b => b.StayID != null)
                    .Where(b => !bedsExcept.Contains(b.BedID))
                    .ToList();

                // finds the best bed by going through the client's bed stays and measuring the days between them and the stay.
                // Then the bed with the lowest # of daysOfClient is returned.
                int lowestOut = -1;
                // This holds the gap in whole days between one of the client's earlier bed stays
                // and this stay. The bed with the smallest gap wins.
                int daysOfClient = 0;
                int? bestBedID = null;
                foreach (HIFIS_StaysRoomBedsHistory SRBH in SRBHs)
                {
                    // A historical stay must have an end date here, or .Value throws
                    // InvalidOperationException.
                    DateTime stayDateEnd = Hstay.DateEnd.Value;
                    // An open bed stay is measured as if it ended now.
                    DateTime bedDateEnd = SRBH.DateEnd == null ? DateTime.Now : SRBH.DateEnd.Value;

                    // The bed stay starts after this stay ends. For example, a stay ending 1 March
                    // and a bed stay starting 5 March give 4 days.
                    if (stayDateEnd <= SRBH.DateStart)
                    {
                        daysOfClient = SRBH.DateStart.Subtract(stayDateEnd).Days;
                    }
                    else if (Hstay.DateStart >= bedDateEnd)
                    {
                        // .Days drops partial days, so a gap of 2 days and 20 hours counts as 2.
                        daysOfClient = Hstay.DateStart.Subtract(bedDateEnd).Days;
                    }
                    else if (Hstay.DateEnd < bedDateEnd)
                    {
                        daysOfClient = bedDateEnd.Subtract(stayDateEnd).Days;
                    }

                    // -1 marks that no bed has been chosen yet. On a tie, the earlier row in the
                    // list keeps the bed.
                    if (lowestOut == -1 || daysOfClient < lowestOut)
                    {
                        lowestOut = daysOfClient;
                        bestBedID = SRBH.BedID;
                    }
                }

                // The client has no usable earlier bed, so take the first active bed of the
                // organization that is free during the stay. The check below treats 0 as none
                // found.
                if (bestBedID == null)
                {
                    bestBedID = hotelBeds.Get()
                        .Where(b => b.ActiveYN == "Y")
                        .Where(b => b.HIFIS_Rooms.OrganizationID == authentication.CurrentOrgID && b.HIFIS_Rooms.ActiveYN == "Y")
                        .Where(b => !bedsExcept.Contains(b.BedID))
                        .Select(b => b.BedID)
                        .FirstOrDefault();
                }

                // finally return the best bed, default to below if no free bed was found
                if (bestBedID == 0)
                {
                    // Last resort: the client's own bed rows that overlap the stay.
                    // OrderByDescending on OverflowYN puts "Y" before "N", so overflow beds come
                    // first.
                    bestBedID = hotelSRBH.Get()
                        .Where(b => b.HIFIS_Beds.ActiveYN == "Y")
                        .Where(b => b.HIFIS_Stays.HIFIS_Services.HIFIS_Client_Services.FirstOrDefault().ClientID == Hstay.PrimaryClientID)
                        .Where(b => b.HIFIS_Rooms.OrganizationID == authentication.CurrentOrgID && b.HIFIS_Rooms.ActiveYN == "Y")
                        .Where(b =>
                            (Hstay.DateStart >= b.DateStart && (Hstay.DateStart <= b.DateEnd || b.DateEnd == null))
                            || (Hstay.DateEnd >= b.DateStart && (Hstay.DateEnd <= b.DateEnd || b.DateEnd == null))
                            || (Hstay.DateStart < b.DateStart && Hstay.DateEnd > b.DateEnd))
                        .OrderByDescending(b => b.HIFIS_Beds.OverflowYN)
                        .Select(b => b.BedID)
                        .FirstOrDefault();
                }

                // Only the no-beds case returns -1. Here the result can also be null or 0 when
                // every query comes up empty.
                return bestBedID;
            }

            // finally return the best bed, default to -1 if hotel has no beds
            return bestBed;
        }
    }
}
