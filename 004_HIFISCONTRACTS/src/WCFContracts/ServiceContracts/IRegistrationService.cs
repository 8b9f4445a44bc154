using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// The re registration wcf service contract.
    /// </summary>
    [ServiceContract]
    public interface IRegistrationService
    {
        /// <summary>
        /// Inserts the specified wcf.
        /// </summary>
        /// <param name="wcf">Contains the registration data as a json string.</param>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        /// <returns>WCF Validation Result with user changeable validation messages and new registration ID</returns>
        [OperationContract]
        WCFValidationResult Insert(RegistrationInfo wcf, Authentication authentication);

        /// <summary>
        /// Retrieves the registeration info by id.
        /// </summary>
        /// <param name="id">The integer identfier of the registration record.</param>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        [OperationContract]
        RegistrationInfo Get(int id, Authentication authentication);
        /// <summary>
        /// Retrieves the registraiton info for the given cluster.
        /// </summary>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        [OperationContract]
        RegistrationInfo GetCurrentClusterRegistration(Authentication authentication);
        /// <summary>
        /// Retrieves the list of registrations.
        /// </summary>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        /// <returns>An array of completed HIFIS registration objects with user identifying information.</returns>
        [OperationContract]
        List<RegistrationInfo> GetList(Authentication authentication);

        /// <summary>
        /// Updates the site info.
        /// </summary>
        /// <param name="token">A partially complete token that is compared against a complete token already in the system token will fail upon verification</param>
        [OperationContract]
        void UpdateSiteInfo(UnAuthenticatedAppToken token);

        /// <summary>
        /// Validates the hifis version.
        /// </summary>
        /// <param name="token">A partially complete token that is compared against a complete token already in the system token will fail upon verification.</param>
        /// <returns>whether we can provide the registration token, and therefore whether the user is in the correct version of HIFIS for authentication to register with NHIS</returns>
        [OperationContract]
        bool ValidateHIFISVersion(UnAuthenticatedAppToken token);

        /// <summary>
        /// Gets the database version.
        /// </summary>
        /// <param name="token">A partially complete token that is supposed to have user information AND the PK of a registration in order to verify.</param>
        /// <returns>the database schema version to prove that this site database has the required migration scripts applied.</returns>
        [OperationContract]
        string GetDBVersion(UnAuthenticatedAppToken token);
        /// <summary>
        /// Prepares the hand shake with nhis.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="action">The action.</param>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        /// <returns>the registration record encrypted for the NHIS receiving server</returns>
        [OperationContract]
        string PrepareHandShakeWithNHIS(int id, string action, Authentication authentication);

        /// <summary>
        /// Gets the cluster list.
        /// </summary>
        /// <param name="RegID">The reg identifier.</param>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        /// <returns>a generic list item of each cluster in the cluster list referencing the provided reg ID </returns>
        [OperationContract]
        List<ListItem> GetClusterList(int? RegID, Authentication authentication);
        /// <summary>
        /// Joins the registration.
        /// </summary>
        /// <param name="wcf">The WCF.</param>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        /// <returns>a valid or invalid WCF validation result indicating the join success status.</returns>
        [OperationContract]
        WCFValidationResult JoinRegistration(JoinRegistration wcf, Authentication authentication);
        /// <summary>
        /// Factories the reset.
        /// </summary>        
        /// <param name="key">A partially complete token that only has the registration ID to prove that we are at the right site.</param>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        /// <returns>a boolean flag indicating whether the reset is successful or not</returns>
        [OperationContract]
        bool FactoryReset(UnAuthenticatedAppToken key, Authentication authentication);
        /// <summary>
        /// Sets the instance as production.
        /// </summary>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        /// <returns>boolean flag indicating sucessful data update</returns>
        [OperationContract]
        bool SetInstanceAsProd(Authentication authentication);
        /// <summary>
        /// Authorizes the instance.
        /// </summary>
        /// <param name="token">A partially complete token that is compared against a complete token already in the system token will fail upon verification.</param>
        /// <returns>boolean flag indicating the authenticity of the user</returns>
        [OperationContract]
        bool AuthorizeInstance(UnAuthenticatedAppToken token);
        /// <summary>
        /// Gets the ik.
        /// </summary>
        /// <param name="lk">The lk.</param>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        /// <returns>A sqlserver instance key encrypted for the site.</returns>
        [OperationContract]
        string GetIK(string lk, Authentication authentication);
        /// <summary>
        /// Updates the instance information.
        /// </summary>
        /// <param name="token">A partially complete token that is compared against a complete token already in the system token will fail upon verification.</param>
        [OperationContract]
        void UpdateInstanceInfo(UnAuthenticatedAppToken token);
        /// <summary>
        /// Sets the organization name on registration activation.
        /// </summary>
        /// <param name="id">The identifier of the registration whose name should be updated.</param>
        /// <param name="authentication">Authentication object used partially to check if user is in APP_ADMIN group.</param>
        [OperationContract]
        void SetOrgNameOnActivation(int id, Authentication authentication);
    }

}
