/*
 * Reads, inserts, updates and deletes a client's chore records through one repository on the
 * shared unit of work. It converts between the service contract type and the entity with the ToWCF
 * and ToEF extension methods. Each write validates the contract, stages the change on the
 * repository and then calls UnitOfWork.SaveChanges. Any exception is written into the returned
 * validation result instead of being thrown. GetList narrows the query by client and filters
 * before loading rows, so mapping happens only on the rows that remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using HIFIS.DATA.Repositories;
using HIFIS.DATA.UnitsOfWork;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using ENUMS = HIFIS.ENUMS;
using System.Security;
using HIFIS.DOMAIN.Mappers;

namespace HIFIS.DOMAIN.BusinessRules
{
    using CONTRACTS = HIFIS.CONTRACTS.WCFContracts.DataContracts;
    internal class ChoresBusinessRules : BaseBusinessRules
    {
        /// <summary>
        /// Built on the same unit of work as the base class, so changes staged here are committed
        /// by the UnitOfWork.SaveChanges calls below.
        /// </summary>
        private DataRepository<HIFIS_Chores> drChores;
        public ChoresBusinessRules(UnitOfWork unitOfWork) : base(unitOfWork)
        {
            this.drChores = new DataRepository<HIFIS_Chores>(UnitOfWork);
        }

        /// <summary>
        /// Gets the Chores of a client from the data base, applies the filters and returns them as a List of Chore mapped to the WCF contract.
        /// </summary>
        /// <param name="clientID">ID of the client</param>
        /// <param name="filters">Filters to apply to the query.</param>
        /// <param name="authentication"></param>
        /// <returns>List of Chore that uses the WCF contract.</returns>
        public List<CONTRACTS.Chore> GetList(int clientID, CONTRACTS.ChoresFilter filters, CONTRACTS.Authentication authentication)
        {
            var query = this.drChores.Get(c => c.ClientID == clientID);
            // The first ToList runs the filtered query against the database; ToWCF then runs in
            // memory on the loaded entities, not inside the query.
            return applyFilters(query, filters).ToList().Select(c => c.ToWCF(authentication)).ToList();
        }

        public CONTRACTS.Chore Get(int choreID, CONTRACTS.Authentication authentication)
        {
            // The result of GetByID goes straight to ToWCF with no check for a missing chore.
            var chore = this.drChores.GetByID(choreID);
            return chore.ToWCF(authentication);
        }

        /// <summary>
        /// Insert a Chore
        /// </summary>
        /// <param name="chore"></param>
        /// <param name="authentication"></param>
        /// <returns></returns>
        public CONTRACTS.WCFValidationResult Insert(CONTRACTS.Chore chore, CONTRACTS.Authentication authentication)
        {
            CONTRACTS.WCFValidationResult validationResults = new CONTRACTS.WCFValidationResult(false);

            // TryValidate fills validationResults through ref; when it returns false nothing is
            // mapped or saved and that result is returned as it is.
            if (DataObjectValidator.TryValidate(chore, ref validationResults))
            {
                HIFIS_Chores newChore = chore.ToEF(authentication);


                try
                {
                    drChores.Add(newChore);

                    this.UnitOfWork.SaveChanges();

                    // ChoreID is read after SaveChanges so that it holds the value stored with the
                    // new row.
                    validationResults.ObjectID = newChore.ChoreID;
                }
                catch (Exception excp)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResults, excp);
                }
            }

            return validationResults;
        }

        public CONTRACTS.WCFValidationResult Update(CONTRACTS.Chore chore, CONTRACTS.Authentication authentication)
        {
            CONTRACTS.WCFValidationResult validationResults = new CONTRACTS.WCFValidationResult(false);

            if (DataObjectValidator.TryValidate(chore, ref validationResults))
            {
                // The entity handed to Update is built from the contract alone, not loaded from
                // the stored row.
                HIFIS_Chores newChore = chore.ToEF(authentication);

                try
                {
                    this.drChores.Update(newChore);
                    this.UnitOfWork.SaveChanges();

                    validationResults.ObjectID = newChore.ChoreID;
                }
                catch (Exception excp)
                {
                    Helper.FormatErrorMessageValidationResults(ref validationResults, excp);
                }
            }

            return validationResults;
        }

        internal CONTRACTS.WCFValidationResult Delete(int choreID, CONTRACTS.Authentication authentication)
        {
            CONTRACTS.WCFValidationResult validationResults = new CONTRACTS.WCFValidationResult(false);


            try
            {
                // Delete does no validation; the lookup, the removal and the save share one try
                // block, so a failure at any of these steps ends up in the result.
                HIFIS_Chores chore = this.drChores.GetByID(choreID);

                this.drChores.Remove(chore);

                this.UnitOfWork.SaveChanges();

            }
            catch (Exception excp)
            {
                Helper.FormatErrorMessageValidationResults(ref validationResults, excp);
            }


            return validationResults;
        }

        private IQueryable<HIFIS_Chores> applyFilters(IQueryable<HIFIS_Chores> query, CONTRACTS.ChoresFilter filters)
        {
            // With no filters the query for the client is returned unchanged.
            if (filters == null)
                return query;

            if (filters.OrganizationID.HasValue)
            {
                // A chore is kept if the organization of its stay's service has PrivacyYN "N" or
                // is the given organization; e.g. with OrganizationID 5, chores of organization 5
                // stay, as do chores of any organization flagged "N", while other organizations'
                // chores are dropped.
                query = query.Where(c => c.HIFIS_Stays.HIFIS_Services.HIFIS_Organizations.PrivacyYN == "N" || c.HIFIS_Stays.HIFIS_Services.HIFIS_Organizations.OrganizationID == filters.OrganizationID);
            }

            return query;
        }
    }
}
