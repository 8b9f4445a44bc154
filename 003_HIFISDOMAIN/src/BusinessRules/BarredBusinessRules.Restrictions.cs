using System;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    internal partial class BarredBusinessRules : ClientBusinessRules
    {
        #region Public

        /// <summary>
        /// Whether the client is barred at the organization on the requested date: a barred period of the client covers that day
        /// and names the organization among its service providers and, when a module is given, that module among its modules.
        /// </summary>
        internal bool isServiceRestricted(int clientID, int currentOrginization, int? moduleType, DateTime requestDate)
        {
            // The day is the half-open window [midnight, next midnight). A request at 14:30 on a
            // given day matches any period starting before the following midnight and not ended
            // before that day's midnight.
            var dayStart = requestDate.Date;
            var dayEnd = dayStart.AddDays(1);

            // A null DateEnd counts as open-ended, so the period covers every day from DateStart
            // on.
            var query = drClientBarredPeriods.Get(p => p.ClientID == clientID
                                                    && p.DateStart < dayEnd
                                                    && (p.DateEnd == null || p.DateEnd >= dayStart)
                                                    && p.HIFIS_Organizations_Client_Barred_Periods.Any(o => o.OrganizationID == currentOrginization));

            if (moduleType != null)
            {
                var module = (short)moduleType.Value;
                // With a module given, a period with no module rows never matches.
                query = query.Where(p => p.HIFIS_Barred_Modules.Any(m => m.ServiceRestrictionModuleTypeID == module));
            }

            return query.Any();
        }

        #endregion Public
    }
}
