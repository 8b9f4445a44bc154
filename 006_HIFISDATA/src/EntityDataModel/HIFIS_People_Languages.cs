/*
 * Records one language for a person, with its usage type and a string flag. It carries both
 * PersonID and ClientID as required ints but declares navigations only to the language and
 * usage-type lookups.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_People_Languages
    {
        [Key]
        public int PeopleLanguageID { get; set; }
        public int PersonID { get; set; }
        public int ClientID { get; set; }
        public short LanguageID { get; set; }
        public short LanguageUsageTypeID { get; set; }
        public string LanguageOfServiceYN { get; set; }

        [ForeignKey("LanguageID")]
        public virtual HIFIS_LanguageTypes HIFIS_LanguageTypes { get; set; }
        [ForeignKey("LanguageUsageTypeID")]
        public virtual HIFIS_LanguageUsageTypes HIFIS_LanguageUsageTypes { get; set; }
    }
}
