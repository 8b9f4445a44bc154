/*
 * Declares the WCF operations for client activities, for the activity items an organization
 * defines, and for two inserts that take GoodsAndServices. Each call passes an Authentication as
 * its last argument. Reads return the data; writes return a WCFValidationResult.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// Operation names default to the method names, so renaming a method changes the wire contract.
    /// An overload without its own Name is rejected when the service host loads the contract.
    /// </summary>
    [ServiceContract]
    public interface IActivitiesService
    {
        [OperationContract]
        List<Activity> GetList(
            int clientID,
            Authentication authentication);

        [OperationContract]
        Activity Select(
            int activityID,
            Authentication authentication);

        [OperationContract]
        WCFValidationResult Insert(
            Activity activity,
            Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(
            Activity activity,
            Authentication authentication);

        [OperationContract]
        WCFValidationResult Delete(
            int activityID,
            Authentication authentication);


        [OperationContract]
        WCFValidationResult InsertActivitiesItems(
            ActivitiesItems wcf,
            Authentication authentication);

        [OperationContract]
        WCFValidationResult UpdateActivitiesItems(
            ActivitiesItems wcf,
            Authentication authentication);


        /// <summary>
        /// Items are listed per organization, while GetList lists activities per client.
        /// </summary>
        [OperationContract]
        List<ActivitiesItems> GetListActivitiesItems(
            int organizationID,            
            Authentication authentication);


        [OperationContract]
        ActivitiesItems GetActivitiesItem(
            int activitiesItemID,
            Authentication authentication);

        /// <summary>
        /// Takes the same parameters as InsertDiversionActivity, including the isDefined flag.
        /// </summary>
        [OperationContract]
        WCFValidationResult InsertExpressService(
                GoodsAndServices wcf, bool isDefined,
                Authentication authentication);

        [OperationContract]
        WCFValidationResult InsertDiversionActivity(
                GoodsAndServices wcf, bool isDefined,
                Authentication authentication);

        /// <summary>
        /// Returns the same organization's items as ListItem entries rather than full
        /// ActivitiesItems.
        /// </summary>
        [OperationContract]
        List<ListItem> GetActivitiesItemsListItem(
            int organizationID,
            Authentication authentication);

    }
}
