/*
 * Builds the application's menu tree from the active rows of HIFIS_ApplicationTabs.
 * GetMainMenuTabs opens one HIFISEntities context and takes rows with no parent as the top-level
 * tabs. It then hands the shared active-rows query to GetChildMenuItems, which recursively
 * attaches each item's children, ordered by English or French position. The whole tree is loaded
 * inside the context's using block, because each level's ToList runs its query against that
 * context.
 */
using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.CONTRACTS.WCFContracts.ServiceContracts;
using HIFIS.DATA.EntityDataModel;
using HIFIS.DOMAIN.Classes;
using System.Collections.Generic;
using System.Linq;

namespace HIFIS.DOMAIN.BusinessServices
{
    /// <summary>
    /// This service provides methods to retrieve 
    /// main menu items along with its child menu items
    /// </summary>

    [GlobalErrorBehavior(typeof(ErrorHandler))]
    class MainMenuService : IMainMenuService
    {
        #region [DataRetrieving]
        /// <summary>
        /// Retrieves main menu items
        /// </summary>
        /// <param name="isEnglish">Implies which language to retrieve</param>
        /// <param name="authenticationToken"></param>
        /// <returns>List<MainMenuItem></returns>
        public List<MainMenuItem> GetMainMenuTabs(bool isEnglish, Authentication authenticationToken)
        {
            List<MainMenuItem> menuItems = new List<MainMenuItem>();

            // The context must stay open until the recursive child loading below finishes. A query
            // used after disposal would fail.
            using (HIFISEntities HIFIS = new HIFISEntities())
            {
                // Because children are read from this same query, filtering on ActiveYN here drops
                // inactive tabs, and every tab beneath them, at each level.
                IOrderedQueryable<HIFIS_ApplicationTabs> query = HIFIS.HIFIS_ApplicationTabs.Where(tabs => tabs.ActiveYN == "Y").OrderBy(tabs => tabs.PositionE);

                // Top-level items leave ParentItemID, IsClickableYN and URL unset; only child
                // items fill those. isEnglish selects PositionE or PositionF for the sort.
                menuItems = query.Where(mm => mm.ParentItemID == null).Select(m => new MainMenuItem()
                {
                    PositionE = m.PositionE,
                    PositionF = m.PositionF,
                    ActiveYN = m.ActiveYN,
                    NameE = m.NameE,
                    NameF = m.NameF,
                    ApplicationTabID = m.ApplicationTabID,
                    RightID = m.RightID ?? null,
                }).OrderBy(mm => isEnglish ? mm.PositionE : mm.PositionF)
                .ToList();

                // Each item visited runs one more query. A tree of n items therefore costs n+1
                // database round trips in all.
                foreach (MainMenuItem mm in menuItems)
                    mm.ChildMenuItems = GetChildMenuItems(mm, query, isEnglish);

                return menuItems;
            }
        }

        public List<MainMenuItem> GetChildMenuItems(MainMenuItem menuItem, IQueryable<HIFIS_ApplicationTabs> query, bool isEnglish)
        {
            // For example, tab 1 with no parent, tab 2 with parent 1, and tab 3 with parent 2 give
            // 1 → [2] → [3], and tab 3 holds an empty list.
            menuItem.ChildMenuItems = query.Where(cm => cm.ParentItemID == menuItem.ApplicationTabID)
                .Select(cmi => new MainMenuItem
                {
                    ApplicationTabID = cmi.ApplicationTabID,
                    ParentItemID = cmi.ParentItemID,
                    PositionE = cmi.PositionE,
                    PositionF = cmi.PositionF,
                    IsClickableYN = cmi.IsClickableYN,
                    ActiveYN = cmi.ActiveYN,
                    NameE = cmi.NameE,
                    NameF = cmi.NameF,
                    URL = cmi.URL,
                    RightID = cmi.RightID
                })
                .OrderBy(mm => isEnglish ? mm.PositionE : mm.PositionF)
                .ToList();

            // Recursion stops only when a level returns no children, so the parent links must not
            // form a cycle.
            foreach (MainMenuItem mmi in menuItem.ChildMenuItems)
                mmi.ChildMenuItems = GetChildMenuItems(mmi, query, isEnglish);

            // This is the same list already assigned to menuItem.ChildMenuItems, so the caller's
            // assignment stores that list again.
            return menuItem.ChildMenuItems;
        }

        #endregion 
    }
}
