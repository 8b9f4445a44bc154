using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DOMAIN.Classes;
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;

namespace HIFIS.DOMAIN.BusinessRules
{
    /// <summary>
    /// Reads, saves and deletes a client's call and visit logs through a repository that shares the
    /// caller's unit of work.
    /// </summary>
    class CallsVisitsBusinessRules : ClientVitalsBusinessRules
    {
        #region DataRepositories

        private DataRepository<HIFIS_Client_ContactEventTypes> drContactEvents;

        #endregion //DataRepositories

        #region Construction

        public CallsVisitsBusinessRules(UnitOfWork UnitOfWork) : base(UnitOfWork)
        {
            drContactEvents = new DataRepository<HIFIS_Client_ContactEventTypes>(UnitOfWork);
        }

        #endregion //Construction

        #region Get

        internal List<CallsVisitsLog> GetList(Authentication authentication, CallsVisitsLogFilter filters = null, bool OrgFilter = false)
        {
            //Applies user org filter 
            if (OrgFilter)
            {
                // The first ToList runs the query so the mapper is applied in memory, because LINQ
                // to Entities cannot translate the mapper call. The user's current organization is
                // applied here in addition to any filter.
                return applyFilters(
                       drContactEvents.Get(null).
                       Where(p => p.OrganizationID == authentication.CurrentOrgID), 
                       filters)
                    .ToList()
                    .Select(ef => Mappers.CallsVisitsLogMapper.ToWCF_Mini(ef, authentication))
                    .ToList();
            }
            //no user org filter
            else
            {
                return applyFilters(drContactEvents.Get(null), filters)
                   .ToList()
                   .Select(ef => Mappers.CallsVisitsLogMapper.ToWCF_Mini(ef, authentication))
                   .ToList();
            }
        }

        internal CallsVisitsLog Get(long clientContactEventTypeID, Authentication authentication)
        {
            // get the log from the data repository
            HIFIS_Client_ContactEventTypes log = drContactEvents.GetByID(clientContactEventTypeID);

            // map to wcf
            return Mappers.CallsVisitsLogMapper.ToWCF(log, authentication);
        }

        #endregion //Get

        #region Insert

        /// <summary>
        /// Insert or update the calls and visits log using wcf
        /// </summary>
        /// <param name="callsVisitsLog"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult InsertOrUpdate(CallsVisitsLog callsVisitsLog, Authentication authentication)
        {
            // create our result to pass back
            WCFValidationResult result = new WCFValidationResult(false);

            // check our wcf is valid
            if (DataObjectValidator.TryValidate(callsVisitsLog, ref result))
            {
                // hang on to our current id
                long currentID = callsVisitsLog.ClientContactEventTypeID;

                // map the log to entity framework
                HIFIS_Client_ContactEventTypes ef = Mappers.CallsVisitsLogMapper.ToEF(callsVisitsLog, authentication);

                try
                {
                    // are we working with a new object
                    if (currentID == 0)
                        // new object
                        // add new object
                        drContactEvents.Add(ef);
                    else
                        // existing object
                        // update the repository
                        drContactEvents.Update(ef);

                    // save our changes
                    UnitOfWork.SaveChanges();

                    // update the client state
                    Helper.UpdateClientState(callsVisitsLog.ClientID, UnitOfWork);

                    // setup the response
                    result.ObjectID = ef.ClientID;
                }

                catch (Exception exp)
                {
                    // Failures come back in the result instead of being thrown.
                    Helper.FormatErrorMessageValidationResults(ref result, exp);
                }
            }

            // pass back the result
            return result;
        }

        #endregion //Insert

        #region Delete

        /// <summary>
        /// Delete the call or visit log
        /// </summary>
        /// <param name="callsVisitsLogID"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        internal WCFValidationResult Delete(int callsVisitsLogID, Authentication authentication)
        {
            // create our result to pass back
            WCFValidationResult result = new WCFValidationResult(false);

            try
            {
                // get our call or visit
                HIFIS_Client_ContactEventTypes pCallVisit = drContactEvents.GetByID(callsVisitsLogID);

                // delete the call or visit
                drContactEvents.Remove(pCallVisit);

                // save our changes
                UnitOfWork.SaveChanges();
            }

            catch (Exception exp)
            {
                Helper.FormatErrorMessageValidationResults(ref result, exp);
            }

            // pass back the result
            return result;
        }

        #endregion //Delete

        #region Helper Methods

        /// <summary>
        /// Narrows the query by whichever filter fields are set. A null filter object returns the
        /// query unchanged. Each condition is ANDed onto the previous ones and still runs in the
        /// database.
        /// </summary>
        private IQueryable<HIFIS_Client_ContactEventTypes> applyFilters(IQueryable<HIFIS_Client_ContactEventTypes> query,
            CallsVisitsLogFilter filters)
        {
            if (filters == null)
                return query;
            if (filters.ClientID != null)
            {
                query = query.Where(c => c.ClientID == filters.ClientID);
            }
            if (filters.OrganizationID != null)
            {
                // Keeps rows whose organization has PrivacyYN "N", plus every row of the given
                // organization. Private logs of other organizations drop out.
                query = query.Where(o => o.HIFIS_Organizations.PrivacyYN == "N" || o.OrganizationID == filters.OrganizationID);
            }
            if (filters.DaysPast != null && filters.DaysPast.HasValue)
            {
                // A DaysPast of 0 means no date limit, so the bounds become MinValue and MaxValue.
                // Otherwise the window starts that many days before the current time, not before
                // midnight, and ends at 23:59:59 today. With DaysPast 7 at 10:00, it runs from
                // 10:00 seven days ago to 23:59:59 today.
                DateTime oldestDate = (filters.DaysPast == 0) ? DateTime.MinValue : DateTime.Now.Subtract(TimeSpan.FromDays((double)filters.DaysPast));
                DateTime newestDate = (filters.DaysPast == 0) ? DateTime.MaxValue : DateTime.Today.AddHours(23).AddMinutes(59).AddSeconds(59);
                query = query.Where(d =>
                                    d.EventDateTime <= newestDate &&
                                    d.EventDateTime >= oldestDate);
            }
            return query;
        }
        #endregion //Helper Methods
    }
}
