/*
 * Passes client barred-period requests to BarredBusinessRules. Every method builds a new rules
 * object over the UnitOfWork inherited from BaseService, which is created on first use and then
 * reused by the same service instance. Each returns the rules' result directly with no try or
 * catch, so exceptions reach the caller unchanged.
 */
using System;
using System.ServiceModel;

namespace HIFIS.DOMAIN.BusinessServices
{
    using DOMAIN.BusinessRules;
    using CONTRACTS.WCFContracts.DataContracts;
    using CONTRACTS.WCFContracts.ServiceContracts;

    public class BarredService : BaseService, IBarredService
    {
        public Barred Get(int clientID, int clientBarredPeriodID, Authentication authentication)
        {
            BarredBusinessRules bbr = new BarredBusinessRules(UnitOfWork);
            return bbr.Get(clientID, clientBarredPeriodID, authentication);
        }

        /// <summary>
        /// OrgFilter defaults to false when a caller omits it.
        /// </summary>
        public BarredList GetList(Authentication authentication, BarredFilter filters, bool OrgFilter = false)
        {
            BarredBusinessRules bbr = new BarredBusinessRules(UnitOfWork);
            return bbr.GetList(authentication, filters, OrgFilter);
        }

        /// <summary>
        /// Pagination and the orgFilter flag go through unchanged; paging is done by the rules.
        /// </summary>
        public PagedList<Barred> GetPagedList(Authentication authentication, BarredFilter filter, bool orgFilter, Pagination pagination)
        {
            BarredBusinessRules bbr = new BarredBusinessRules(UnitOfWork);
            return bbr.GetPagedList(authentication, filter, orgFilter, pagination);
        }

        /// <summary>
        /// Client, organization, optional module type and request date are forwarded; the rules
        /// decide whether service is restricted.
        /// </summary>
        public bool isServiceRestricted(int clientID, int currentOrginization, int? moduleType, DateTime requestDate, Authentication authentication)
        {
            BarredBusinessRules bbr = new BarredBusinessRules(UnitOfWork);
            return bbr.isServiceRestricted(clientID, currentOrginization, moduleType, requestDate);
        }

        public WCFValidationResult Insert(Barred clientBarredPeriod, Authentication authentication)
        {
            BarredBusinessRules bbr = new BarredBusinessRules(UnitOfWork);
            return bbr.Insert(clientBarredPeriod, authentication);
        }

        public WCFValidationResult Update(Barred clientBarredPeriod, Authentication authentication)
        {
            BarredBusinessRules bbr = new BarredBusinessRules(UnitOfWork);
            return bbr.Update(clientBarredPeriod, authentication);
        }

        public WCFValidationResult Delete(int clientBarredPeriodID, Authentication authentication)
        {
            BarredBusinessRules bbr = new BarredBusinessRules(UnitOfWork);
            return bbr.Delete(clientBarredPeriodID, authentication);
        }
    }
}
