using System.Collections.Generic;
using System.Linq;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.Mappers;
using HIFIS.ENUMS.CommonClasses;
using HIFIS.ENUMS.Labels;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class ReservationBusinessRules : ServiceBusinessRules
    {
        /// <summary>
        /// Returns the reservations that match the filters (client, organization, reservation status), latest first.
        /// </summary>
        internal List<Stay> GetList(ReservationFilter filters, Authentication authentication)
        {
            return applyFilters(drReservations.Get(), filters)
                .OrderByDescending(r => r.DateStart)
                .ToList()
                .Select(r => r.ToWCF(authentication))
                .ToList();
        }

        /// <summary>
        /// Copies the reservation onto each of the following numberOfClones days (ReservationCloneQuantities.Min to Max).
        /// </summary>
        internal WCFValidationResult Clone(int resID, int numberOfClones, Authentication authentication)
        {
            if (numberOfClones < (int)ReservationCloneQuantities.Min || numberOfClones > (int)ReservationCloneQuantities.Max)
            {
                WCFValidationResult validationResult = new WCFValidationResult(true);
                validationResult.ValidationMessages.Add(Labels.InvalidNumber);
                return validationResult;
            }

            List<Stay> clones = Enumerable.Range(1, numberOfClones).Select(day =>
            {
                Stay clone = GetReservation(resID, authentication);
                clone.StayID = 0;
                clone.ServiceID = 0;
                clone.CreatedBy = null;
                clone.Clients = clone.Clients.Where(c => c.ClientID != clone.PrimaryClientID).ToList();
                clone.DateStart = clone.DateStart.AddDays(day);
                clone.DateEnd = clone.DateEnd?.AddDays(day);
                clone.ExpectedBookOutDate = clone.ExpectedBookOutDate?.AddDays(day);
                clone.IsReservation = false; // the reservation copied holds the bed: Insert skips its bed-held-by-a-reservation check for the copies
                return clone;
            }).ToList();

            return Insert(clones, null, authentication);
        }
    }
}
