/*
 * Describes one menu entry as a controller and action pair, plus a second shortcut pair that a
 * string flag governs, and an optional RightID link.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_MVCMenuItems
    {
        [Key]
        public int MVCMenuItemID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }
        public string ActionName { get; set; }
        public string ControllerName { get; set; }
        public string HasParamsYN { get; set; }
        public string HasShortcutYN { get; set; }
        public string ShortcutActionName { get; set; }
        public string ShortcutControllerName { get; set; }
        /// <summary>
        /// RightID is nullable, so an item may carry no right. No navigation property is declared,
        /// so this class does not map the ID to a related entity.
        /// </summary>
        public Nullable<int> RightID { get; set; }
    }
}
