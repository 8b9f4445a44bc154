/*
 * Declares a WCF contract whose single operation returns side-menu entries for a route URI.
 */
using System.Collections.Generic;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.ServiceContracts;

[ServiceContract]
public interface ISideMenuService
{
    #region Side Menu

    /// <summary>
    /// Parameter may be null.
    /// </summary>
    [OperationContract]
    List<SideMenuContract>
        GetSideMenu(int? Parameter, string routeURI, Authentication authentication);

    #endregion
}
