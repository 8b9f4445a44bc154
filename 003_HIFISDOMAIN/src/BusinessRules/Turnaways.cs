/*
 * Reads, creates, updates and deletes turnaway records and maps them between entity rows and
 * contract objects through TurnawaysMapper. Every repository is built on the unit of work passed
 * in, so Insert and Update commit through one SaveChanges call on it. DeleteTurnawaysService
 * instead opens its own HIFISEntities context and saves there, and Remove reaches deletion through
 * it by way of the turnaway's service. GetList builds an IQueryable, narrows it in applyFilters
 * and only then loads and maps rows, so the filters run in the query. The write methods catch
 * exceptions and report them in a WCFValidationResult instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.ENUMS.CommonClasses;

namespace HIFIS.DOMAIN.BusinessRules
{
    class TurnawaysBusinessRules : ClientBusinessRules
    {
        private DataRepository<HIFIS_Turnaways> drTurnaways;
        private DataRepository<HIFIS_Anonymous> drTurnawaysExt;
        private DataRepository<HIFIS_Clients_Turnaways> drClientsTurnaways;
        private DataRepository<HIFIS_Client_Services> drClientsServices;
        protected DataRepository<HIFIS_Services> drServices;

        public TurnawaysBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            drTurnaways = new DataRepository<HIFIS_Turnaways>(unitOfWork);
            drTurnawaysExt = new DataRepository<HIFIS_Anonymous>(unitOfWork);
            drClientsTurnaways = new DataRepository<HIFIS_Clients_Turnaways>(unitOfWork);
            drClientsServices = new DataRepository<HIFIS_Client_Services>(unitOfWork);
            drServices = new DataRepository<HIFIS_Services>(UnitOfWork);
        }

        internal Turnaway Get(int turnawayID, Authentication authentication)
        {
            return Mappers.TurnawaysMapper.ToWCF(drTurnaways.GetByID(turnawayID), authentication);
        }

        /// <summary>
        /// When OrgFilter is true, rows are first limited to services owned by the caller's current
        /// organization, and then the optional filters are applied; the query only runs at the
        /// first ToList.
        /// </summary>
        internal List<Turnaway> GetList(Authentication authentication, TurnawayFilters filters = null, bool OrgFilter=false)
        {
            //Return all Turnaway Services
            var queryFilter = drTurnaways.Get();

            if (OrgFilter)
            {
                queryFilter = applyFilters(queryFilter.Where(s => s.HIFIS_Services.OrganizationID == authentication.CurrentOrgID), filters);
                
            }
            else
            {
                queryFilter = applyFilters(queryFilter, filters);
            }
           // ToList loads the entities before mapping, so ToWCFMini runs in memory rather than
           // being translated into the query.
           return applyFilters(queryFilter, filters).ToList().Select(ef => Mappers.TurnawaysMapper.ToWCFMini(ef, authentication)).ToList();
            
        }

        /// <summary>
        /// On success ObjectID is set to the submitted PrimaryClientID, not to a turnaway ID.
        /// Concurrency conflicts and other errors are reported in the result through separate
        /// helpers.
        /// </summary>
        internal WCFValidationResult Insert(Turnaway wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);

            if (Classes.DataObjectValidator.TryValidate(wcf, ref result))
            {
                try
                {
                    HIFIS_Turnaways dataObject = Mappers.TurnawaysMapper.ToEFInsert(wcf, authentication);
                    drTurnaways.Add(dataObject);
                    UnitOfWork.SaveChanges();
                    result.ObjectID = wcf.PrimaryClientID;

                }
                catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException ex)
                {
                    Classes.Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
                }
                catch (Exception ex)
                {
                    Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// The contract is mapped onto the loaded entity first, so its client link and client
        /// service collections already hold the new sets when the old rows are removed and these
        /// sets added. The turnaway and its service are then marked updated, and one SaveChanges
        /// writes all of it.
        /// </summary>
        internal WCFValidationResult Update(Turnaway wcf, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            HIFIS_Turnaways current;

            if (Classes.DataObjectValidator.TryValidate(wcf, ref result))
            {
                try
                {
               
                    current = drTurnaways.GetByID(wcf.TurnawayID);
                    current = Mappers.TurnawaysMapper.ToEFUpdate(current, wcf, authentication);

                    // Client links for this turnaway are replaced as a whole rather than merged,
                    // so a link missing from the contract is deleted.
                    drClientsTurnaways.RemoveAll(ct => ct.TurnawayID == wcf.TurnawayID).Add(current.HIFIS_Clients_Turnaways);

                    // Client service rows are matched by ServiceID, so every client service row of
                    // the turnaway's service is replaced.
                    drClientsServices.RemoveAll(cs => cs.ServiceID == wcf.ServiceID).Add(current.HIFIS_Services.HIFIS_Client_Services);

                    drTurnaways.Update(current);
                    drServices.Update(current.HIFIS_Services);


                    UnitOfWork.SaveChanges();
                    result.ObjectID = wcf.TurnawayID;

                }
                catch (System.Data.Entity.Infrastructure.DbUpdateConcurrencyException ex)
                {
                    Classes.Helper.FormatConcurrencyConflictValidationResults(ref result, ex);
                }
                catch (Exception ex)
                {
                    Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Removing a turnaway deletes its whole service through DeleteTurnawaysService. A turnaway
        /// that cannot be loaded throws inside the try and comes back as an error result.
        /// </summary>
        internal WCFValidationResult Remove(int turnawayID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                HIFIS_Turnaways turnaway = drTurnaways.GetByID(turnawayID);
                result = new TurnawaysBusinessRules(UnitOfWork).DeleteTurnawaysService((int)turnaway.ServiceID, authentication);
            }
            catch (Exception ex)
            {
                Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        /// <summary>
        /// Rows are deleted children first: anonymous record, client links, turnaway, client
        /// services, service program links, then the service itself, all saved by one SaveChanges
        /// on a separate context. Only the first turnaway of the service is used. An unknown
        /// serviceID leaves turnaway null, and the resulting exception becomes an error result.
        /// </summary>
        internal WCFValidationResult DeleteTurnawaysService(int serviceID, Authentication authentication)
        {
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                using (var db = new HIFISEntities())
                {
                    HIFIS_Services turnaway = db.HIFIS_Services.FirstOrDefault(s => s.ServiceID == serviceID);

                    long TurnawayID = turnaway.HIFIS_Turnaways.FirstOrDefault().TurnawayID;
                    // Anonymous rows are removed only when the turnaway carries an AnonymousID.
                    if (db.HIFIS_Turnaways.Where(t => t.TurnawayID == TurnawayID).FirstOrDefault().AnonymousID != null)
                    {
                        db.HIFIS_Anonymous.RemoveRange(db.HIFIS_Anonymous.Where(t => t.HIFIS_Turnaways.Any(a => a.TurnawayID == TurnawayID)));
                    }
                    db.HIFIS_Clients_Turnaways.RemoveRange(db.HIFIS_Clients_Turnaways.Where(c => c.TurnawayID == TurnawayID));
                    db.HIFIS_Turnaways.RemoveRange(db.HIFIS_Turnaways.Where(t => t.TurnawayID == TurnawayID));
                    db.HIFIS_Client_Services.RemoveRange(db.HIFIS_Client_Services.Where(c => c.ServiceID == serviceID));
                    db.HIFIS_Services_SP_Programs.RemoveRange(db.HIFIS_Services_SP_Programs.Where(s => s.ServiceID == serviceID));
                    db.HIFIS_Services.Remove(turnaway);
                    db.SaveChanges();

                    result.ObjectID = serviceID;
                    result.ValidationResultCode = ValidationResultCode.OK;
                }
            }
            catch (Exception ex)
            {
                Classes.Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }

        /// <summary>
        /// Each filter given adds a Where clause; a null filters object returns the query
        /// unchanged.
        /// </summary>
        private IQueryable<HIFIS_Turnaways> applyFilters(IQueryable<HIFIS_Turnaways> query, TurnawayFilters filters)
        {
            if (filters == null) return query;

            if (filters.ClientID != null)
            {
                query = query.Where(c => c.PrimaryClientID == filters.ClientID);
            }
            if (filters.OrganizationID != null)
            {
                // Keeps turnaways whose service organization has PrivacyYN "N", together with
                // every turnaway of the requested organization.
                query = query.Where(o => o.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || o.HIFIS_Services.OrganizationID == filters.OrganizationID);
            }

            if (filters.DaysPast != null )
            {
                // DaysPast 0 means no date bound (MinValue to MaxValue). With DaysPast 7 the
                // window runs from the current time seven days ago to 23:59:59 today, so the start
                // keeps the time of day.
                var oldestDate = filters.DaysPast == 0 ? DateTime.MinValue : DateTime.Now.Subtract(TimeSpan.FromDays((double)filters.DaysPast));
                var newestDate = filters.DaysPast == 0 ? DateTime.MaxValue : DateTime.Today.Add(new TimeSpan(23,59,59));
                query = query.Where(d => d.EffectiveDateAndTime <= newestDate && d.EffectiveDateAndTime >= oldestDate);
            }

            return query;
        }

    }

}
