/*
 * A text comment on one person-group link row, found through PeopleGroupID. DateEntered is
 * optional, while LastUpdatedBy is required.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_PeopleGroupsComments
    {
        [Key]
        public int PeopleGroupCommentID { get; set; }
        public int PeopleGroupID { get; set; }
        public string TextBody { get; set; }
        public Nullable<System.DateTime> DateEntered { get; set; }
        public int LastUpdatedBy { get; set; }
    }
}
