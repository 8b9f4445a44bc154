/*
 * Maps a link from a place to an optional person, with creation and last-update audit columns.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Places_PeopleContacts
    {
        [Key]
        public int PlacesPeopleContactID { get; set; }
        public int PlaceID { get; set; }
        /// <summary>
        /// PersonID is nullable, so a contact row may exist without a person, and the HIFIS_People
        /// link is then empty.
        /// </summary>
        public Nullable<int> PersonID { get; set; }
        /// <summary>
        /// The audit columns are non-nullable, and nothing in this class fills them in.
        /// </summary>
        public int CreatedBy { get; set; }
        public System.DateTime CreatedDate { get; set; }
        public int LastUpdatedBy { get; set; }
        public System.DateTime LastUpdatedDate { get; set; }

        [ForeignKey("PersonID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
    }
}
