/*
 * Ties a view name to a menu through MVCMenuID, the property that the collection ForeignKey on
 * HIFIS_MVCMenus points at.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_MVCViews
    {
        [Key]
        public int MVCViewID { get; set; }
        public int MVCMenuID { get; set; }
        public string ViewName { get; set; }
    }
}
