/*
 * Holds one gang affiliation record tied by PeopleLifeEventID to a life event. No navigation is
 * declared, so the link is only the raw key value.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_GangAffiliation
    {
        [Key]
        public int GangAffiliationID { get; set; }
        public int PeopleLifeEventID { get; set; }
        public string GangName { get; set; }
        public string DirectInvolvementYN { get; set; }
        public string Comments { get; set; }
    }
}
