/*
 * Models a menu as only its key plus the views attached to it.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_MVCMenus
    {
        public HIFIS_MVCMenus()
        {
            this.HIFIS_MVCViews = new HashSet<HIFIS_MVCViews>();
        }

        [Key]
        public int MVCMenuID { get; set; }

        /// <summary>
        /// On a collection, the ForeignKey name refers to MVCViews.MVCMenuID on the child side, not
        /// to a property of this class.
        /// </summary>
        [ForeignKey("MVCMenuID")]
        public virtual ICollection<HIFIS_MVCViews> HIFIS_MVCViews { get; set; }
    }
}
