/*
 * Builds a two-level side menu for one view. It loads every menu item attached to a menu whose
 * views include the given route name. Items without a parent become the top-level entries, and the
 * remaining items are attached under the parent whose ID they reference. Every item is mapped with
 * the same parameters and authentication.
 */
namespace HIFIS.DOMAIN.BusinessRules
{
    #region Using
    using System.Collections.Generic;
    using System.Linq;
    using HIFIS.CONTRACTS.WCFContracts.DataContracts ;
    using HIFIS.DATA.EntityDataModel;
    using HIFIS.DATA.Repositories;
    using HIFIS.DATA.UnitsOfWork ;
    using HIFIS.DOMAIN.Classes;
    using HIFIS.DOMAIN.Mappers ;
    #endregion

    /// <summary>
    /// Business rules class
    /// </summary>
    internal class SideMenuBusinessRules
        : BaseBusinessRules
    {
        #region Private Member Variables
        /// <summary>
        /// The dr menu items
        /// </summary>
        private DataRepository<HIFIS_MVCMenus_MenuItems> drMenuItems;
        #endregion Private Member Variables
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SideMenuBusinessRules" /> class.
        /// </summary>
        /// <param name="UnitOfWork">The unit of work.</param>
        public SideMenuBusinessRules(UnitOfWork UnitOfWork)
            :base(UnitOfWork)
        {
            // Built on the unit of work passed to the base class, so reads share that context.
            drMenuItems = new DataRepository<HIFIS_MVCMenus_MenuItems>(UnitOfWork);
        }
        #endregion Constructors
        #region Internal Method
        /// <summary>
        /// Gets the list.
        /// </summary>
        /// <param name="pParameters">The p parameters.</param>
        /// <returns></returns>
        internal List<SideMenuContract> GetList(List<SideMenuParameter> pParameters, string RouteUri, Authentication authentication) 
        {
            // Returned as an empty list when no view matches RouteUri or no item has a null
            // parent.
            List<SideMenuContract> mainList = new List<SideMenuContract>();

            // Sorting by Position here carries into both the top-level list and each child list
            // below, because the later Where calls keep this order.
            List<HIFIS_MVCMenus_MenuItems> list = drMenuItems.Get(f => f.HIFIS_MVCMenus.HIFIS_MVCViews.Any(v => v.ViewName == RouteUri)).OrderBy(f => f.ParentItemID).ThenBy(f => f.Position).ToList();

            // Only items with no ParentItemID become top-level entries.
            mainList = list.Where(mm => !mm.ParentItemID.HasValue).Select(f => SideMenuMapper.ToWCF(f, pParameters, authentication)).ToList();

            foreach (SideMenuContract parent in mainList)
            {
                // Children are matched by the mapped contract's MVCViewMenuItemID. Only direct
                // children are attached, so an item whose parent is itself a child is not returned
                // anywhere.
                parent.SubMenutItems = list.Where(cm => cm.ParentItemID == parent.MVCViewMenuItemID).Select(cms => SideMenuMapper.ToWCF(cms, pParameters, authentication)).ToList();
            }

            return mainList;
        }

        #endregion Internal Method
    }
}
