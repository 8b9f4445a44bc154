/*
 * Exposes report operations by passing each call to ReportsBusinessRules: listing, fetching,
 * building, uploading, updating, removing, downloading and marking favourites. Every call reads
 * the br property, which builds a new rules object over the inherited UnitOfWork each time. As a
 * result, no state held in a rules object carries from one call to the next.
 */
using System;
using System.Collections.Generic;
using NHIS.Models;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;

namespace HIFIS.DOMAIN.BusinessServices
{
    class HifisReportService : BaseService, IHifisReportService
    {
        #region FIELDS

        /// <summary>
        /// Builds a new ReportsBusinessRules on every read, the same way br does.
        /// </summary>
        private ReportsBusinessRules ReportsBusinessRules
        {
            get
            {
                return new ReportsBusinessRules(UnitOfWork);
            }
        }

        public ReportsBusinessRules br
        {
            get
            {
                return new ReportsBusinessRules(UnitOfWork);
            }
        }
        #endregion //FIELDS

        public File Download(int documentID, Authentication authentication)
        {
            return br.Download(documentID, authentication);
        }

        public ReportCollection ReportLists(Authentication authentication)
        {
            return br.ReportLists(authentication);
        }

        public WCFValidationResult Remove(int reportID, Authentication authentication)
        {
            return br.Remove(reportID, authentication);
        }

        public WCFValidationResult GetParameters(int reportID, Authentication authentication)
        {
            return br.GetParameters(reportID, authentication);
        }
        /// <summary>
        /// Build receives the whole Parameters model, and the service neither checks nor changes it
        /// before the rules layer sees it.
        /// </summary>
        public WCFValidationResult Build(Parameters model, Authentication authentication)
        {
            return br.Build(model, authentication);
        }

        public WCFValidationResult UpdateFavorite(int reportID, bool value, Authentication authentication)
        {
            return br.UpdateFavorite(reportID, value, authentication);
        }

        public Report Get(int reportID, Authentication authentication)
        {
            return br.Get(reportID, authentication);
        }

        public WCFValidationResult Upload(Report report, Authentication authentication)
        {
            return br.Upload(report, authentication);
        }

        public WCFValidationResult Update(Report report, Authentication authentication)
        {
            return br.Update(report, authentication);
        }

        /// <summary>
        /// Returns ResourceContract entries, a different shape from the ReportCollection given by
        /// ReportLists.
        /// </summary>
        public List<ResourceContract> GetReportsList(Authentication authentication)
        {
            return br.GetReportsList(authentication);
        }

        public WCFValidationResult UpdateFromResources(int reportid, Authentication authentication)
        {
            return br.UpdateFromResources(reportid, authentication);
        }

        /// <summary>
        /// Takes a Guid rather than a report ID, while UpdateFromResources works on an existing
        /// report by its int ID; System is imported for this Guid.
        /// </summary>
        public WCFValidationResult InsertFromResources(Guid guid, Authentication authentication)
        {
            return br.InsertFromResources(guid, authentication);
        }
    }
}
