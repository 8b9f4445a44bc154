using System;
using System.Text;
using System.ServiceModel;
using System.Configuration;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    using DOMAIN.Classes;
    using DATA.UnitsOfWork;
    using CONTRACTS.WCFContracts.DataContracts;
    using DOMAIN.BusinessRules;

    /// <summary>
    /// Base for domain services: holds the lazily created unit of work and the shared
    /// fault-building helper.
    /// </summary>
    [GlobalErrorBehaviorAttribute(typeof(ErrorHandler))]
    public class BaseService
    {
        #region Properties
        protected UnitOfWork _UnitOfWork;

        /// <summary>
        /// Unit of work that cause save calls to EntityFramework to be grouped together in 
        /// a transaction so we can isolate logical actions as saved or not saved. For instance, 
        /// the save call to the database that takes place after an appointment has been created can cause 
        /// our pending changes to fail and all our other save commands to continue while 
        /// still alerting us to the problem in DB with our Appointment creation.
        /// </summary>
        protected UnitOfWork UnitOfWork
        {
            get
            {
                // Created on first access and reused for the life of this instance, so every
                // business-rules object built from it shares one unit of work.
                if (_UnitOfWork == null)
                {
                    _UnitOfWork = new UnitOfWork(false);
                }
                return _UnitOfWork;
            }
        }

        #endregion Properties

        #region Error Handling
        /// <summary>
        /// Always ends by throwing a FaultException. Unless ErrorLogging is exactly "true" (the
        /// comparison is case-sensitive), the fault message is empty and carries no detail.
        /// </summary>
        public virtual void ErrorCollector(Exception pEx, Authentication authentication)
        {
            UserProfile up = HIFISUserCache.GetUserVitals(authentication);
            StringBuilder lErrorMessage = new StringBuilder();

            //Collects error information only if error logging is on for Production/ Testing. 
            //In Development having this off will bring about a better understanding of the issue.

            if (ConfigurationManager.AppSettings["ErrorLogging"].ToString() == "true")
            {
                lErrorMessage.AppendLine("Assembly Name: " + this.GetType().AssemblyQualifiedName);
                lErrorMessage.AppendLine("User: " + ((up.CurrentUserCode != null) ? up.CurrentUserCode.ToString() : "Unknown"));
                lErrorMessage.AppendLine("Language: " + ((up.CurrentCulture != null) ? up.CurrentCulture : "Unknown"));
                lErrorMessage.AppendLine("Error Message: " + pEx.ToString());
                AppendInnerExceptions(ref pEx, ref lErrorMessage);
            }
            throw new FaultException(lErrorMessage.ToString());
        }

        /// <summary>
        /// Walks the InnerException chain and stops at the first null, numbering levels from 1. An
        /// exception with two nested inner exceptions adds the lines "Inner Exception (1)" and
        /// "Inner Exception (2)".
        /// </summary>
        private void AppendInnerExceptions(ref Exception ex, ref StringBuilder errorMessage, int recursionLevel = 1)
        {
            if (ex.InnerException != null)
            {
                Exception iEx = ex.InnerException;
                errorMessage.AppendLine("Inner Exception (" + recursionLevel.ToString() + "): " + iEx.ToString());
                AppendInnerExceptions(ref iEx, ref errorMessage, recursionLevel + 1);

            }
        }
        #endregion Error Handling

        #region Common


        /// <summary>
        /// Gets all sidemenu Links or particular module linksfor the current user,current organization label based on input parameters
        /// </summary>
        /// <param name="pParameters">list of <see cref="SideMenuParameter"/> that contain the criteria to select  sidemenu Links.</param>
        /// <param name="RouteUri">the value to use as the route uri while generating links</param>
        /// <param name="authentication"><see cref="Authentication">Authenticated</see> user</param>
        /// <returns>list of <see cref="SideMenuContract"/> criteria applied</returns>
        public virtual List<SideMenuContract> GetSideMenuList(List<SideMenuParameter> pParameters, string RouteUri, Authentication authentication)
        {
            // The shared UnitOfWork is handed to the side menu rules, so their work joins this
            // service's other calls.
            SideMenuBusinessRules rules = new SideMenuBusinessRules(UnitOfWork);
            return rules.GetList(pParameters,RouteUri, authentication);
        }
        #endregion Common
    }
}
