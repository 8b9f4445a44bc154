using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// Every operation requires the caller's Authentication.
    /// </summary>
    [ServiceContract]
    public interface IVeteransService
    {
        [OperationContract]
        List<ArmyServicePeriod> GetList(int clientID, Authentication authentication);

        [OperationContract]
        ArmyServicePeriod Get(int armyServicePeriodID, Authentication authentication);

        [OperationContract]
        WCFValidationResult Insert(ArmyServicePeriod wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult Update(ArmyServicePeriod wcf, Authentication authentication);

        [OperationContract]
        WCFValidationResult Remove(int armyServicePeriodID, Authentication authentication);

        /// <summary>
        /// veteranStateID is a byte, so any state written through this call is within 0 to 255.
        /// </summary>
        [OperationContract]
        WCFValidationResult UpdateClient(int clientID, byte veteranStateID, Authentication authentication);

        [OperationContract]
        byte GetArmedForces(int clientID, Authentication authentication);

        [OperationContract]
        string GetConflictID(int clientID, Authentication authentication);

        /// <summary>
        /// The result is nullable, so callers must handle a null state.
        /// </summary>
        [OperationContract]
        short? GetVeteranState(int clientID, Authentication authentication);
    }
}
