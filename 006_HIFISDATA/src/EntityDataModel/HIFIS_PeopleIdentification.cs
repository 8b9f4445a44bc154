/*
 * Describes one identification document of a person, typed by IdentificationTypeID, with a name,
 * document number, description, optional photo year and optional expiry. A set of attachment rows
 * links it to stored documents.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_PeopleIdentification
    {
        public HIFIS_PeopleIdentification()
        {
            // The collection is created empty so attachments can be added to a new identification
            // before saving.
            this.HIFIS_PeopleIdentificationAttachments = new HashSet<HIFIS_PeopleIdentificationAttachments>();
        }

        [Key]
        public int PeopleIdentificationID { get; set; }
        public int PersonID { get; set; }
        public short IdentificationTypeID { get; set; }
        public string Name { get; set; }
        public string DocumentNo { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// YearOfPhoto is a nullable int, so its type enforces no calendar range.
        /// </summary>
        public Nullable<int> YearOfPhoto { get; set; }
        public Nullable<System.DateTime> ExpiryDate { get; set; }
        public int LastUpdatedBy { get; set; }

        [ForeignKey("PersonID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        public virtual ICollection<HIFIS_PeopleIdentificationAttachments> HIFIS_PeopleIdentificationAttachments { get; set; }
    }
}
