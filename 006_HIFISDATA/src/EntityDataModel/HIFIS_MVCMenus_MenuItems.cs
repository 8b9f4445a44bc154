/*
 * Places a menu item inside a menu. Each row links one HIFIS_MVCMenus and one HIFIS_MVCMenuItems
 * by their IDs, with an optional ParentItemID and an ordinal Position.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_MVCMenus_MenuItems
    {
        [Key]
        public int MVCMenusMenuItemsID { get; set; }
        public int MVCMenuID { get; set; }
        public int MVCMenuItemID { get; set; }
        public Nullable<int> ParentItemID { get; set; }
        public int Position { get; set; }
        /// <summary>
        /// PositionF is nullable while Position is not, so a row can lack the second ordering value
        /// but not the first.
        /// </summary>
        public Nullable<int> PositionF { get; set; }

        [ForeignKey("MVCMenuID")]
        public virtual HIFIS_MVCMenus HIFIS_MVCMenus { get; set; }
        [ForeignKey("MVCMenuItemID")]
        public virtual HIFIS_MVCMenuItems HIFIS_MVCMenuItems { get; set; }
    }
}
