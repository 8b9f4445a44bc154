/*
 * Links a person's identification record to a stored document, so one identification can have
 * several attachment rows. DefaultYN is a string flag on each attachment.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_PeopleIdentificationAttachments
    {
        [Key]
        public int PeopleDocAttachmentID { get; set; }
        public int PeopleIdentificationID { get; set; }
        public int DocumentID { get; set; }
        public string DefaultYN { get; set; }
        public int LastUpdatedBy { get; set; }

        /// <summary>
        /// Both foreign keys are non-nullable ints, so neither relationship is optional.
        /// </summary>
        [ForeignKey("DocumentID")]
        public virtual HIFIS_Documents HIFIS_Documents { get; set; }
        [ForeignKey("PeopleIdentificationID")]
        public virtual HIFIS_PeopleIdentification HIFIS_PeopleIdentification { get; set; }
    }
}
