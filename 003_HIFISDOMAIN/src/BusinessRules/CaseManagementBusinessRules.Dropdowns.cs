using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DATA.Repositories;
using HIFIS.DOMAIN.Mappers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessRules
{
    partial class CaseManagementBusinessRules
    {
        /// <summary>
        /// get all the dropdown items for factors applied to the given client if withindate not specified. else get all factors for a client within the time given
        /// </summary>
        /// <param name="clientID"></param>
        /// <param name="authentication"></param>
        /// <returns>List of Dropdowns for Factors relating to a client</returns>
        public List<ListItem> GetListDropdownFactor(int clientID, Authentication authentication, DateTime? withinDate = null)
        {
            var factorerRepo = new DataRepository<HIFIS_ContributingFactorTypes>(this.UnitOfWork);

            // Without withinDate, every factor the client has ever had is listed. With it, only
            // factors whose period covers that date are listed: the start is on or before it, and
            // the end is on or after it or open. A factor running from day 1 to day 30 matches day
            // 15 but not day 31.
            IEnumerable<HIFIS_ContributingFactorTypes> dbFactors = withinDate == null ? 
                factorerRepo.Get(cf => cf.HIFIS_Client_ContributingFactor.Any(ccf => ccf.ClientID == clientID)) :
                factorerRepo.Get(cf => cf.HIFIS_Client_ContributingFactor.Any(ccf => ccf.ClientID == clientID && ccf.DateStart <= withinDate && (ccf.DateEnd >= withinDate || ccf.DateEnd == null)));

            //dropdown packet to be sent
            List<ListItem> ddi = new List<ListItem>();
            // Each factor type appears once, however many client factor rows point to it.
            ddi.AddRange(dbFactors.Select(ef => ef.ToWCF(authentication)));
            return ddi;
        }
    }
}
