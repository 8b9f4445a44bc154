/*
 * Maps a settings row that holds a key and a value as strings, along with a type ID and two flag
 * strings.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Settings
    {
        /// <summary>
        /// DatabaseGenerated None means the database does not create SettingID. Every insert must
        /// therefore set it, and two new settings with the same ID clash on save.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int SettingID { get; set; }
        public string SettingKey { get; set; }
        public string SettingValue { get; set; }
        public int SettingTypeID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }
        public string ActiveYN { get; set; }
        public string EditableYN { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }
    }
}
