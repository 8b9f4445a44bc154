/*
 * WCF service contract for a client's education-level records: read one by ID, list those for a
 * client, fill a school dropdown, and insert, update or remove a record. Every operation takes an
 * Authentication argument, and the three writes report their outcome as a WCFValidationResult.
 */
using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    [ServiceContract]
    public interface IEducationService
    {
        [OperationContract]
        ClientEducationLevel Get(int educationLevelID, Authentication authentication);

        [OperationContract]
        List<ClientEducationLevel> GetList(int clientID, Authentication authentication);

        [OperationContract]
        List<ListItem> GetListDropdownSchool(Authentication authentication);

        [OperationContract]
        WCFValidationResult Insert(ClientEducationLevel wcf, Authentication authentication);

        [OperationContract]        
        WCFValidationResult Update(ClientEducationLevel wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult Remove(int educationLevelID, Authentication authentication);

    }
}
