/*
 * Holds a lookup label under a string key, with NameE and NameF text.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Labels
    {
        /// <summary>
        /// DatabaseGenerated(None) means the database does not create the key, so each new label
        /// must carry its own SearchKey.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public string SearchKey { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }
    }
}
