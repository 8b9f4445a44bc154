using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// Provides a method for manipulating the Diet information of a specified Client
    /// </summary>
    [ServiceContract]
    public interface IDietService
    {
        /// <summary>
        /// Retrieves a list of all diet information associated with a certain Client ID
        /// </summary>
        /// <param name="clientID">The Client ID whose corresponding diet information is being retrieved</param>
        /// <param name="authentication">Credentials of the user doing the operation</param>
        /// <returns>A list of Diets</returns>
        [OperationContract]
        List<Diet> GetList(int clientID, Authentication authentication);


        /// <summary>
        /// Retrieves a single diet object corresponding to a specifed diet ID
        /// </summary>
        /// <param name="dietID">The ID of the Diet being retrieved</param>
        /// <param name="authentication">Credentials of the user doing the operation</param>
        /// <returns>Diet DPO</returns>
        [OperationContract]
        Diet Get(int dietID, Authentication authentication);


        /// <summary>
        /// Allows for the insertion of a diet object into the HIFIS database
        /// </summary>
        /// <param name="wcf">The Diet DPO to be inserted</param>
        /// <param name="authentication">Credentials of the user doing the operation</param>
        /// <returns>WCF Validation Result indicating success/failure</returns>
        [OperationContract]
        WCFValidationResult Insert(Diet wcf, Authentication authentication);


        /// <summary>
        /// Allows for the modification of a diet object already present in the HIFIS database
        /// </summary>
        /// <param name="wcf">The Diet DPO to be updated</param>
        /// <param name="authentication">Credentials of the user doing the operation</param>
        /// <returns>WCF Validation Result indicating success/failure and a message</returns>
        [OperationContract]
        WCFValidationResult Update(Diet wcf, Authentication authentication);


        /// <summary>
        /// Allows for the removal of a diet object from the HIFIS database
        /// </summary>
        /// <param name="dietID">The ID of the Diet to be removed</param>
        /// <param name="authentication">Credentials of the user doing the operation</param>
        /// <returns>WCF Validation Result indicating success/failure</returns>
        [OperationContract]
        WCFValidationResult Remove(int dietID, Authentication authentication);
    }
}
