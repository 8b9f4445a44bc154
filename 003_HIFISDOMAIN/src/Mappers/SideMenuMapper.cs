/*
 * Converts menu-item entity rows into side-menu contracts. Each title is picked in English or
 * French from the caller's cached culture. The shared parameter list is attached only to items
 * flagged as taking parameters. The list overload maps each row in order through the single-item
 * overload, so the output has the same count and order as the input.
 */
using System;
using System.Collections.Generic;

namespace HIFIS.DOMAIN.Mappers
{
    internal static class SideMenuMapper
    {
        /// <summary>
        /// An empty input list gives an empty result list. The culture lookup in the single-item
        /// overload runs once per row, not once per call.
        /// </summary>
        internal static List<CONTRACTS.WCFContracts.DataContracts.SideMenuContract> ToWCF(List<DATA.EntityDataModel.HIFIS_MVCMenus_MenuItems> pEF, List<CONTRACTS.WCFContracts.DataContracts.SideMenuParameter> pParameters, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {    
            List<CONTRACTS.WCFContracts.DataContracts.SideMenuContract> sideMenuResults = new List<CONTRACTS.WCFContracts.DataContracts.SideMenuContract>();
            
            foreach  (var item in pEF)
            {
                sideMenuResults.Add(ToWCF(item, pParameters, authentication));
            }
                
            return sideMenuResults;
        }

        internal static CONTRACTS.WCFContracts.DataContracts.SideMenuContract ToWCF(DATA.EntityDataModel.HIFIS_MVCMenus_MenuItems pEF, List<CONTRACTS.WCFContracts.DataContracts.SideMenuParameter> pParameters, CONTRACTS.WCFContracts.DataContracts.Authentication authentication)
        {
            CONTRACTS.WCFContracts.DataContracts.SideMenuContract sideMenuResult = new CONTRACTS.WCFContracts.DataContracts.SideMenuContract();

            // Only the exact string "en-CA" selects NameE. Any other culture, for example "fr-CA"
            // or "en-US", falls through to NameF.
            if (HIFIS.DOMAIN.HIFISUserCache.GetUserVitals(authentication).CurrentCulture == "en-CA")
            {
                sideMenuResult.Title = pEF.HIFIS_MVCMenuItems.NameE;
            }
            else
            {
                 sideMenuResult.Title = pEF.HIFIS_MVCMenuItems.NameF;
            }

            sideMenuResult.ActionName = pEF.HIFIS_MVCMenuItems.ActionName;
            sideMenuResult.ControllerName = pEF.HIFIS_MVCMenuItems.ControllerName;
            sideMenuResult.HasParamsYN = pEF.HIFIS_MVCMenuItems.HasParamsYN;
            sideMenuResult.HasShortcutYN = pEF.HIFIS_MVCMenuItems.HasShortcutYN;
            sideMenuResult.ShortcutActionName = pEF.HIFIS_MVCMenuItems.ShortcutActionName;
            sideMenuResult.ShortcutControllerName = pEF.HIFIS_MVCMenuItems.ShortcutControllerName;
            sideMenuResult.ParrentItemID = pEF.ParentItemID;
            sideMenuResult.RightID = (int)pEF.HIFIS_MVCMenuItems.RightID;
            sideMenuResult.MVCViewMenuItemID = pEF.MVCMenusMenuItemsID;
            sideMenuResult.Position = (short)pEF.Position;
            sideMenuResult.PositionF = (short?)pEF.PositionF;

            // ToUpper makes the flag check case-insensitive, so "y" and "Y" both attach
            // parameters. Otherwise Parameters is left unset on the contract. The same list
            // instance is assigned to every flagged item, so a change made through one contract is
            // seen by all of them.
            if (pEF.HIFIS_MVCMenuItems.HasParamsYN.ToUpper() == "Y")
            {
                sideMenuResult.Parameters = pParameters;
            }

            return sideMenuResult;
        }
    }
}
