/*
 * Reads and writes program service-provider subscriptions, their per-service defaults and program
 * fixed costs, each through repositories created per call on the class's shared UnitOfWork. Each
 * write method starts from a WCFValidationResult built with false, queues its changes, calls
 * UnitOfWork.SaveChanges once and turns any exception caught inside its try block into that result
 * through Helper.FormatErrorMessageValidationResults instead of rethrowing it. The fixed-cost
 * insert and update first check the incoming contract with DataObjectValidator.TryValidate and do
 * no database work when it fails. Reads map entity rows to WCF contracts through ProgramMapper.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.Interfaces;
using HIFIS.DATA.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using HIFIS.DOMAIN.Mappers;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using HIFIS.ENUMS;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class ProgramBusinessRules : BaseBusinessRules
    {

        /// <summary>
        /// Sets DefaultYN, stored exactly as passed in value, on the default row that matches both
        /// the service-provider subscription ID and the program service ID.
        /// </summary>
        internal WCFValidationResult ManageSPDefaults(int serviceID, int serviceProviderID, string value,
            Authentication authentication)
        {
            IRepository<HIFIS_Program_ServiceProviders> programSPRepository = new DataRepository<HIFIS_Program_ServiceProviders>(UnitOfWork);
            IRepository<HIFIS_ProgramSP_Services_Defaults> programDefaultRepository = new DataRepository<HIFIS_ProgramSP_Services_Defaults>(UnitOfWork);
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                // FirstOrDefault means that if several rows share this pair, only the first
                // returned is changed.
                var _default = programDefaultRepository.Get(x => x.HIFIS_ProgramServiceProviderID == serviceProviderID && x.ProgramServiceID == serviceID).FirstOrDefault();
                // Throwing here routes a missing row through the catch below, so the caller
                // receives the "No default exists" message in the result rather than an exception.
                if (_default == null)
                    throw new InvalidOperationException("No default exists for the selected service and service provider.");
                _default.DefaultYN = value;
                programDefaultRepository.Update(_default);
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }


        /// <summary>
        /// Subscribes organization to ALL currently subscribed programs of organization we are copying from.
        /// </summary>
        /// <param name="fromOrgID">Organization whose subscriptions are copied.</param>
        /// <param name="toOrgID">Organization receiving the subscriptions.</param>
        /// <param name="authentication">Authentication credentials.</param>
        /// <returns>Validation result.</returns>
        internal WCFValidationResult CopyServiceProviderProgramSubscription(int fromOrgID, int toOrgID, Authentication authentication)

        {
            IRepository<HIFIS_Program_ServiceProviders> programSPRepository = new DataRepository<HIFIS_Program_ServiceProviders>(UnitOfWork);
            IRepository<HIFIS_ProgramSP_Services_Defaults> programDefaultRepository = new DataRepository<HIFIS_ProgramSP_Services_Defaults>(UnitOfWork);
            IRepository<HIFIS_Programs> programsRepository = new DataRepository<HIFIS_Programs>(UnitOfWork);
            WCFValidationResult result = new WCFValidationResult(false);


            try
            {
                //first find what is already subscribed, to avoid duplicate key errors
                List<int> subscribed = programSPRepository.Get(ps => ps.OrganizationID == toOrgID).Select(ps => ps.ProgramID).ToList();

                // A source subscription is copied only if its program is active ("Y"), the
                // program's end date is null or today or later, the target organization is not
                // already subscribed to that program, and the subscription's own end date is null
                // or today or later. For example, a program that ended yesterday, or one the
                // target already holds, is skipped.
                var programs = programSPRepository.Get(ps => ps.OrganizationID == fromOrgID && ps.HIFIS_Programs.ActiveYN == "Y" &&  (ps.HIFIS_Programs.ProgramDateEnd == null || ps.HIFIS_Programs.ProgramDateEnd >= DateTime.Today) && !subscribed.Contains(ps.ProgramID) && (ps.DateEnd == null || ps.DateEnd >= DateTime.Today)).ToList();
                foreach (var program in programs)
                {
                    HIFIS_Program_ServiceProviders pg = new HIFIS_Program_ServiceProviders();
                    pg.OrganizationID = toOrgID;
                    pg.ProgramID = program.ProgramID;
                    // The copy starts now but keeps the source subscription's end date and default
                    // flag, so it expires when the source does.
                    pg.DateStart = DateTime.Now;
                    pg.DateEnd = program.DateEnd;
                    pg.DefaultYN = program.DefaultYN;
                    // Called on each new entity with the caller's authentication before it is
                    // queued, and again below for each copied default.
                    BaseTableMapper.ToEF(pg, new Program(), authentication);
                    // Loads the service defaults of the source subscription so the new
                    // subscription receives the same per-service DefaultYN values.
                    var defaults = programDefaultRepository.Get(pd => pd.HIFIS_ProgramServiceProviderID == program.HIFIS_ProgramServiceProviderID).ToList();
                    foreach (var _default in defaults)
                    {
                        var service = new HIFIS_ProgramSP_Services_Defaults();
                        service.DefaultYN = _default.DefaultYN;
                        service.ProgramServiceID = _default.ProgramServiceID;
                        BaseTableMapper.ToEF(service, new Program(), authentication);
                        // Defaults are attached to the new subscription's collection rather than
                        // added to their own repository, so they are saved along with pg.
                        pg.HIFIS_ProgramSP_Services_Defaults.Add(service);
                    }
                    programSPRepository.Add(pg);
                }

                // One save after the loop, so no new subscription or default is written until
                // every qualifying program has been queued.
                UnitOfWork.SaveChanges();
            }
            catch (Exception ex)
            {
                Helper.FormatErrorMessageValidationResults(ref result, ex);
            }
            return result;
        }


        /// <summary>
        /// Retrieves the program Fixed Costs.
        /// </summary>
        /// <param name="programFixedCostID">Primary Key for Program Fixed Cost.</param>
        /// <param name="authentication">Authentication credentials.</param>
        /// <returns>Program Fixed Cost Data contract.</returns>
        internal ProgramFixedCost GetFixedCost(int programFixedCostID, Authentication authentication)
        {
            IRepository<HIFIS_ProgramFixedCosts> repository = new DataRepository<HIFIS_ProgramFixedCosts>(UnitOfWork);
            // The entity fetched by primary key is handed straight to the mapper, which builds the
            // returned contract.
            return ProgramMapper.ToWCF_FixedCost(repository.GetByID(programFixedCostID), authentication);
        }

        /// <summary>
        /// Returns a list of fixed costs for a specific program.
        /// </summary>
        /// <param name="programID">Program ID</param>
        /// <param name="authentication">Authentication Tokens</param>
        internal List<ProgramFixedCost> GetFixedCosts(int programID, Authentication authentication)
        {
            IRepository<HIFIS_ProgramFixedCosts> repository = new DataRepository<HIFIS_ProgramFixedCosts>(UnitOfWork);
            // AsEnumerable ends the database query at the ProgramID filter, so the mapper runs in
            // memory on each row. A program with no fixed costs yields an empty list.
            return repository.Get(ef => ef.ProgramID == programID).AsEnumerable().Select(ef => ProgramMapper.ToWCF_FixedCost(ef, authentication)).ToList();
        }

        /// <summary>
        /// This method inserts a program fixed cost for a program.
        /// </summary>
        /// <param name="fixedCost">Program Fixed Cost.</param>
        /// <param name="authentication">Authentication Credentials.</param>
        internal WCFValidationResult InsertFixedCost(ProgramFixedCost fixedCost, Authentication authentication)
        {
            IRepository<HIFIS_ProgramFixedCosts> repository = new DataRepository<HIFIS_ProgramFixedCosts>(UnitOfWork);
            WCFValidationResult result = new WCFValidationResult(false);
            // When validation fails, the result already holds the validation outcome and is
            // returned without any insert.
            if (DataObjectValidator.TryValidate(fixedCost, ref result))
            {
                // Mapping happens outside the try block, so an exception thrown by the mapper
                // reaches the caller instead of the result.
                HIFIS_ProgramFixedCosts fixedCostEF = ProgramMapper.ToEF_FixedCost(new HIFIS_ProgramFixedCosts(), fixedCost, authentication);
                try
                {
                    repository.Add(fixedCostEF);
                    UnitOfWork.SaveChanges();
                    // Read only after SaveChanges, so the key assigned during the save is returned
                    // to the caller as ObjectID.
                    result.ObjectID = fixedCostEF.ProgramFixedCostID;
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, e);
                }
            }
            return result;
        }

        /// <summary>
        /// This method updates a program fixed cost for a specific program.
        /// </summary>
        /// <param name="wcf">Program Fixed Cost.</param>
        /// <param name="authentication">Authentication Credentials.</param>
        internal WCFValidationResult UpdateFixedCost(ProgramFixedCost wcf, Authentication authentication)
        {
            IRepository<HIFIS_ProgramFixedCosts> repository = new DataRepository<HIFIS_ProgramFixedCosts>(UnitOfWork);
            WCFValidationResult result = new WCFValidationResult(false);
            if (DataObjectValidator.TryValidate(wcf, ref result))
            {
                // The existing row is loaded and then overwritten with the contract's values. Both
                // the lookup and the mapping sit outside the try block, so errors from either
                // propagate to the caller instead of going into the result.
                HIFIS_ProgramFixedCosts fixedCostEF = repository.GetByID(wcf.ProgramFixedCostID);
                fixedCostEF = ProgramMapper.ToEF_FixedCost(fixedCostEF, wcf, authentication);
                try
                {
                    // Update followed by SaveChanges persists the mapped values. A failure in
                    // either step is recorded in the result.
                    repository.Update(fixedCostEF);
                    UnitOfWork.SaveChanges();
                }
                catch (Exception e)
                {
                    Helper.FormatErrorMessageValidationResults(ref result, e);
                }
            }
            return result;
        }

        /// <summary>
        /// This method removes a fixed cost for a specific program.
        /// </summary>
        /// <param name="programFixedCostID">Program Fixed Cost ID.</param>
        /// <param name="authentication">Authentication Credentials.</param>
        internal WCFValidationResult RemoveFixedCost(int programFixedCostID, Authentication authentication)
        {
            IRepository<HIFIS_ProgramFixedCosts> repository = new DataRepository<HIFIS_ProgramFixedCosts>(UnitOfWork);
            WCFValidationResult result = new WCFValidationResult(false);
            try
            {
                // Removal is by primary key alone, with no validation step. An error from the
                // removal or the save ends up in the result.
                repository.Remove(programFixedCostID);
                UnitOfWork.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.FormatErrorMessageValidationResults(ref result, e);
            }

            return result;
        }
    }
}
