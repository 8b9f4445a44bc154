/*
 * Links a person record to a group activity as a contact. PersonID is a required link to
 * HIFIS_People, while GroupActivityID has no navigation here.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_GroupActivities_Contacts
    {
        [Key]
        public int GroupActivitiesContactID { get; set; }
        public int GroupActivityID { get; set; }
        public int PersonID { get; set; }

        [ForeignKey("PersonID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
    }
}
