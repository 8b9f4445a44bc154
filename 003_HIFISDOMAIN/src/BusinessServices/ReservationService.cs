/*
 * Serves the reservation contract by forwarding calls to one ReservationBusinessRules instance,
 * which the constructor builds over the inherited UnitOfWork. Every call on a given service object
 * therefore shares that rules object. Reservations travel as Stay contracts.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DOMAIN.BusinessRules;
using System.Runtime.Caching;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    public class ReservationService : BaseService, IReservationService
    {
        private ReservationBusinessRules reservationBR;

        /// <summary>
        /// base() runs before this body, so UnitOfWork is read only after BaseService's constructor
        /// has finished.
        /// </summary>
        public ReservationService() : base()
        {
            reservationBR = new ReservationBusinessRules(this.UnitOfWork);
        }

        public Stay Get(int reservationID, Authentication authentication)
        {
            return reservationBR.GetReservation(reservationID, authentication);
        }

        /// <summary>
        /// The arguments are reordered here: the rules method takes filters before authentication.
        /// </summary>
        public List<Stay> GetList(Authentication authentication, ReservationFilter filters)
        {
            return reservationBR.GetList(filters, authentication);
        }

        public WCFValidationResult Insert(Stay wcf, Authentication authentication)
        {
            // Wraps the single Stay in a one-item list and passes null for the batch insert's
            // middle argument.
            return reservationBR.Insert(new List<Stay> { wcf }, null, authentication);
        }

        public WCFValidationResult Update(Stay wcf, Authentication authentication)
        {
            return reservationBR.Update(wcf, authentication);
        }

        public WCFValidationResult Remove(int reservationID, Authentication authentication)
        {
            return reservationBR.DeleteReservation(reservationID, authentication);
        }

        /// <summary>
        /// numberOfClones is passed through untouched.
        /// </summary>
        public WCFValidationResult Clone(int reservationID, int numberOfClones, Authentication authentication)
        {
            return reservationBR.Clone(reservationID, numberOfClones, authentication);
        }
    }
}
