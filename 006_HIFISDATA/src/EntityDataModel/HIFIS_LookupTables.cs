/*
 * Holds one lookup-table descriptor row, keyed by LookupTablesID. It pairs a table name with two
 * key-name strings, the module it is used in and two string-typed flags.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_LookupTables
    {
        [Key]
        public int LookupTablesID { get; set; }
        public string KeyNameE { get; set; }
        public string KeyNameF { get; set; }
        public string TableName { get; set; }
        public string ExcludeYN { get; set; }
        public string ModuleUsedIn { get; set; }
        public string CustomTableAllowedYN { get; set; }
    }
}
