/*
 * Pairs a custom table with an organization. The composite key, CustomTableID first, allows each
 * pair once, and the class declares no navigations.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Org_CustomTables
    {
        [Key, Column(Order = 0)]
        public int CustomTableID { get; set; }
        [Key, Column(Order = 1)]
        public int OrganizationID { get; set; }
    }
}
