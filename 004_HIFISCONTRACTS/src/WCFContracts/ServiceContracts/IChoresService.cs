/*
 * Declares the WCF contract for client chores. It offers a list read scoped by client ID and a
 * ChoresFilter, a single read by chore ID, and writes that answer with WCFValidationResult.
 */
using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IChoresService
    {
        [OperationContract]
        List<Chore> GetList(int clientID, ChoresFilter filters, Authentication authentication);

        [OperationContract]
        Chore Get(int choreID, Authentication authentication);

        [OperationContract]
        WCFValidationResult Insert(Chore chore, Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(Chore chore, Authentication authentication);

        /// <summary>
        /// Delete identifies the chore by its ID alone, with no client ID.
        /// </summary>
        [OperationContract]
        WCFValidationResult Delete(int choreID, Authentication authentication);
    }
}
