/*
 * Declares the WCF contract that returns the main menu tabs as MainMenuItem entries, with an
 * isEnglish flag passed on each call.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using System.Collections.Generic;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts
{
    /// <summary>
    /// All calls need Authentication
    /// </summary>
    [ServiceContract]
    public interface IMainMenuService
    {
        [OperationContract]
        List<MainMenuItem> GetMainMenuTabs(bool isEnglish, Authentication authenticationToken);

    }
}
