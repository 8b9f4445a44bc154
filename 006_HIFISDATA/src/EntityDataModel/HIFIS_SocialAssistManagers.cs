/*
 * Maps a table that, in this class, has only its integer key and no other columns or links.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_SocialAssistManagers
    {
        [Key]
        public int SocialAssistManagerID { get; set; }
    }
}
