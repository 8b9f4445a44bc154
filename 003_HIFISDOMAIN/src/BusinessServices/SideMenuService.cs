/*
 * Builds the side menu contracts for a route by wrapping an optional numeric identifier into a
 * parameter list and passing it, with the route and authentication, to the inherited
 * GetSideMenuList.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using System;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.BusinessServices
{
    class SideMenuService : BaseService, ISideMenuService
    {
        public List<HIFIS.CONTRACTS.WCFContracts.DataContracts.SideMenuContract> GetSideMenu(Int32? Parameter, string routeURI, Authentication authentication)
        {
            List<HIFIS.CONTRACTS.WCFContracts.DataContracts.SideMenuContract> returnValue = new List<SideMenuContract>();
            List<HIFIS.CONTRACTS.WCFContracts.DataContracts.SideMenuParameter> param = new List<SideMenuParameter>();

            // A null Parameter leaves the list empty, while a value such as 5 becomes a single
            // entry named id holding 5.
            if (Parameter.HasValue)
                param.Add(new SideMenuParameter("id", Parameter.Value));
            returnValue = GetSideMenuList(param, routeURI, authentication);

            return returnValue;
        }
    }
}
