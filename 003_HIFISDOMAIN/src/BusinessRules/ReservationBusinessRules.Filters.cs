/*
 * Narrows a reservation query by whichever of client, organization and status the filter carries;
 * the three conditions are ANDed together, and an empty filter returns the query unchanged.
 */
namespace HIFIS.DOMAIN.BusinessRules
{
    #region Using
    using HIFIS.CONTRACTS.WCFContracts.DataContracts;
    using HIFIS.DATA.EntityDataModel;
    using HIFIS.ENUMS.CommonClasses;
    using HIFIS.DATA.Repositories;
    using HIFIS.DOMAIN.Mappers;
    using HIFIS.DOMAIN.Classes;
    using System.Linq;
    using System.Linq.Expressions;
    #endregion Using

    /// <summary>
    /// Reservation Business rules
    /// </summary>
    /// <seealso cref="HIFIS.DOMAIN.BusinessRules.ServiceBusinessRules" />
    internal partial class ReservationBusinessRules
        : ServiceBusinessRules
    {
        #region Private Methods
        #region apply Filters

        /// <summary>
        /// Applies the filters.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="filters">The filters.</param>
        /// <returns></returns>
        private IQueryable<HIFIS_Reservations> applyFilters(
            IQueryable<HIFIS_Reservations> query, ReservationFilter filters)
        {
            // Keeps reservations whose parent service has at least one client link for this
            // client, so a service shared by several clients still matches.
            if (filters.ClientID.HasValue)
                query = query.Where(r => r.HIFIS_Services.HIFIS_Client_Services.Any(c => c.ClientID == filters.ClientID.Value));
            // Organization is read from the parent service, not from the reservation itself.
            if (filters.OrganizationID.HasValue)
                query = query.Where(r => r.HIFIS_Services.OrganizationID == filters.OrganizationID.Value);
            if (filters.FilterByStatusTypeID.HasValue)
                query = query.Where(r => r.ReservationStatusID == filters.FilterByStatusTypeID.Value);
            // Still an unexecuted query, so the caller's enumeration sends all combined conditions
            // to the database at once.
            return query;
        }

        #endregion apply Filters

        #endregion Private Methods
    }
}
