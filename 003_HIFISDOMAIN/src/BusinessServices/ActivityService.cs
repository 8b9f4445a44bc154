using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.DOMAIN.BusinessRules;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    /// <summary>
    /// Every operation delegates to ActivitiesBusinessRules and returns its result unchanged.
    /// Nothing here catches exceptions, so errors from the rules layer reach the caller.
    /// </summary>
    class ActivityService : BaseService, IActivitiesService
    {
        /// <summary>
        /// A new rules object is built on every read of this property, so each call below gets its
        /// own instance. All instances share this service's UnitOfWork, and state kept on one
        /// instance does not carry over to the next call.
        /// </summary>
        public ActivitiesBusinessRules br
        {
            get
            {
                return new ActivitiesBusinessRules(UnitOfWork);
            }
        }
        
        /// <summary>
        /// Get a List of Activities For a particular GoodActivity
        /// </summary>
        /// <param name="GoodActivityID">the GoodActivityID you are looking for </param>
        /// <param name="authentication"></param>
        /// <returns>a collection containing any activities that might exist </returns>
        public List<Activity> GetList(int GoodActivityID, Authentication authentication)
        {
            // GoodActivityID is handed to GetListForService unchanged. What comes back when no
            // activities exist is decided in the rules layer.
            return br.GetListForService(GoodActivityID, authentication);
        }
        
        /// <summary>
        /// Get a particular Activity
        /// </summary>
        /// <param name="activityID">the specific activity you are wanting to look for</param>
        /// <param name="authentication"></param>
        /// <returns>An Activity Data Contract</returns>
        public Activity Select(int activityID, Authentication authentication)
        {
            return br.SelectActivity(activityID, authentication);
        }

        /// <summary>
        /// Insert a new Activity
        /// </summary>
        /// <param name="activity">the new activity to insert</param>
        /// <param name="authentication"></param>
        /// <returns>A WCFValidationResult indicating Success or Failure of operation</returns>
        public WCFValidationResult Insert(Activity activity, Authentication authentication)
        {
            return br.Insert(activity, authentication);
        }
        
        /// <summary>
        /// Update an existing Activity
        /// </summary>
        /// <param name="activity">Activity to be updated</param>
        /// <param name="authentication"></param>
        /// <returns>A WCFValidationResult indicating Success or Failure of operation</returns>
        public WCFValidationResult Update(Activity activity, Authentication authentication)
        {
            return br.Update(activity, authentication);
        }

        /// <summary>
        /// Delete an Activity from the System
        /// </summary>
        /// <param name="activityID">the ID for the activity to be deleted</param>
        /// <param name="authentication"></param>
        /// <returns>A WCFValidationResult indicating Success or Failure of operation</returns>
        public WCFValidationResult Delete(int activityID, Authentication authentication)
        {
            return br.Delete(activityID, authentication);
        }

        /// <summary>
        /// Insert a new ActivitiesItems inside the ActivitiesItems table in the database
        /// </summary>
        /// <param name="wcf">the new ActivitiesItems to insert</param>
        /// <param name="authentication"></param>
        /// <returns>A WCFValidationResult indicating Success or Failure of operation</returns>
        public WCFValidationResult InsertActivitiesItems(ActivitiesItems wcf, Authentication authentication)
        {
            return br.InsertActivitiesItems(wcf, authentication);
        }

        /// <summary>
        /// Update an existing ActivitiesItems inside the ActivitiesItems table in the database
        /// </summary>
        /// <param name="wcf">the existing ActivitiesItems to Update</param>
        /// <param name="authentication"></param>
        /// <returns>A WCFValidationResult indicating Success or Failure of operation</returns>
        public WCFValidationResult UpdateActivitiesItems(ActivitiesItems wcf, Authentication authentication)
        {
            return br.UpdateActivitiesItems(wcf, authentication);
        }

        /// <summary>
        /// ActivitiesItems are listed by organization, not by activity.
        /// </summary>
        public List<ActivitiesItems> GetListActivitiesItems(int organizationID, Authentication authentication)
        {
            return br.GetListActivitiesItems(organizationID, authentication);
        }

        /// <summary>
        /// Get a particular ActivitiesItems
        /// </summary>
        /// <param name="activitiesItemID">the specific ActivitiesItems you are wanting to look for</param>
        /// <param name="authentication"></param>
        /// <returns>An ActivitiesItems Data Contract</returns>
        public ActivitiesItems GetActivitiesItem(int activitiesItemID, Authentication authentication)
        {
            // The lookup is by the ActivitiesItems ID, not by the activity ID used in Select.
            return br.GetActivitiesItem(activitiesItemID, authentication);
        }

        /// <summary>
        /// isDefined is passed through unchanged, and its effect on the insert is decided in the
        /// rules layer.
        /// </summary>
        public WCFValidationResult InsertExpressService(GoodsAndServices wcf, bool isDefined, Authentication authentication)
        {
            return br.InsertExpressService(wcf, isDefined, authentication);
        }

        /// <summary>
        /// This has the same shape as InsertExpressService but routes to the diversion insert. The
        /// two are not interchangeable.
        /// </summary>
        public WCFValidationResult InsertDiversionActivity(GoodsAndServices wcf, bool isDefined, Authentication authentication)
        {
            return br.InsertDiversionActivity(wcf, isDefined, authentication);
        }

        /// <summary>
        /// This returns ListItem entries for the organization rather than the full contracts
        /// returned by GetListActivitiesItems.
        /// </summary>
        public List<ListItem> GetActivitiesItemsListItem(int organizationID, Authentication authentication)
        {
            return br.GetActivitiesItemsListItem(organizationID, authentication);
        }

    }
}
