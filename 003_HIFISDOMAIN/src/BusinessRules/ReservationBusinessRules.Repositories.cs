/*
 * Gives this partial class typed data repositories for reservations, services, stays, clients and
 * stay room-bed history, each built from the same unit of work that the constructor also passes to
 * the base class.
 */
using HIFIS.DATA;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.ENUMS;
using System.Data.Entity;
using System.ServiceModel;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class ReservationBusinessRules : ServiceBusinessRules
    {
        /// <summary>
        /// Assigned only in the constructor, so the other parts of this partial class can use these
        /// fields once construction has finished.
        /// </summary>
        DataRepository<HIFIS_Reservations> drReservations;
        DataRepository<HIFIS_Services> drServices;
        DataRepository<HIFIS_Stays> drStays;
        DataRepository<HIFIS_Clients> drClients;
        DataRepository<HIFIS_StaysRoomBedsHistory> drRoomBedsHistory;

        public ReservationBusinessRules(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
            this.drReservations = new DataRepository<HIFIS_Reservations>(unitOfWork);
            this.drServices = new DataRepository<HIFIS_Services>(unitOfWork);
            this.drStays = new DataRepository<HIFIS_Stays>(unitOfWork);
            this.drClients = new DataRepository<HIFIS_Clients>(unitOfWork);
            this.drRoomBedsHistory = new DataRepository<HIFIS_StaysRoomBedsHistory>(unitOfWork);
        }

    }
}
