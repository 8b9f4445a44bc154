/*
 * Implements the registration service contract by forwarding each call to a
 * RegistrationBusinessRules object built on the shared UnitOfWork. Insert, Get,
 * GetCurrentClusterRegistration, GetList and FactoryReset pass their Authentication on. The other
 * methods accept an Authentication or UnAuthenticatedAppToken without forwarding it, so their
 * business rules run with only the remaining arguments. FactoryReset is the only method that
 * forwards its token.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using HIFIS.DATA;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;

namespace HIFIS.DOMAIN.BusinessServices
{
    internal class RegistrationService : BaseService, IRegistrationService
    {
        #region Business Rules

        /// <summary>
        /// Each access builds a new RegistrationBusinessRules, so no rules state carries over
        /// between calls.
        /// </summary>
        private RegistrationBusinessRules br => new RegistrationBusinessRules(UnitOfWork);

        #endregion

        #region IRegistrationService Members

        public WCFValidationResult Insert(RegistrationInfo wcf, Authentication authentication)
        {
            return br.Insert(wcf, authentication);
        }

        public RegistrationInfo Get(int id, Authentication authentication)
        {
            return br.Get(id, authentication);
        }

        public RegistrationInfo GetCurrentClusterRegistration(Authentication authentication)
        {
            return br.GetCurrentClusterRegistration(authentication);
        }

        public List<RegistrationInfo> GetList(Authentication authentication)
        {
            return br.GetList(authentication);
        }

        /// <summary>
        /// The token is accepted for the contract but not passed to the business rule.
        /// </summary>
        public void UpdateSiteInfo(UnAuthenticatedAppToken token)
        {
            br.UpdateSiteInfo();
        }

        public bool ValidateHIFISVersion(UnAuthenticatedAppToken token)
        {
            return br.ValidateHIFISVersion();
        }

        /// <summary>
        /// Returns the short form of the database version from GetDBVersionShort.
        /// </summary>
        public string GetDBVersion(UnAuthenticatedAppToken token)
        {
            return br.GetDBVersionShort();
        }

        public string PrepareHandShakeWithNHIS(int id, string action, Authentication authentication)
        {
            return br.PrepareHandShakeWithNHIS(id, action);
        }


        public List<ListItem> GetClusterList(int? RegID, Authentication authentication)
        {
            return br.GetClusterList(RegID);
        }
        public WCFValidationResult JoinRegistration(JoinRegistration wcf, Authentication authentication)
        {
            return br.JoinRegistration(wcf);
        }

        /// <summary>
        /// Passes both the key token and the authentication, unlike the other token-taking methods
        /// here.
        /// </summary>
        public bool FactoryReset(UnAuthenticatedAppToken key, Authentication authentication)
        {
            return br.FactoryReset(key, authentication);
        }

        public bool SetInstanceAsProd(Authentication authentication)
        {
            return br.SetInstanceAsProd();
        }

        public bool AuthorizeInstance(UnAuthenticatedAppToken token)
        {
            return br.AuthorizeInstance();
        }

        public string GetIK(string lk, Authentication authentication)
        {
            return br.GetIK(lk);
        }

        public void UpdateInstanceInfo(UnAuthenticatedAppToken token)
        {
            br.UpdateInstanceInfo();
        }

        public void SetOrgNameOnActivation(int id, Authentication authentication)
        {
            br.SetOrgNameOnActivation(id);
        }
        #endregion
    }
}
