/*
 * Entity for one digital contact value with its type and an optional numeric extension, tied to a
 * person or an organization through two nullable IDs. Only the contact type has a navigation, and
 * nothing here requires either owner ID to be set.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_DigitalContacts
    {
        [Key]
        public int DigitalContactID { get; set; }
        public Nullable<int> PersonID { get; set; }
        public Nullable<int> OrganizationID { get; set; }
        public short DigitalContactTypeID { get; set; }
        public string DigitalContactValue { get; set; }
        public Nullable<int> DigitalContactExt { get; set; }

        [ForeignKey("DigitalContactTypeID")]
        public virtual HIFIS_DigitalContactTypes HIFIS_DigitalContactTypes { get; set; }
    }
}
