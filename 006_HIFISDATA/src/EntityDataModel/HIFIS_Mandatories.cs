/*
 * Identifies one field on a named view model, with two display names. The field is grouped under a
 * section type and an optional subsection type.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Mandatories
    {
        [Key]
        public int MandatoriesID { get; set; }
        /// <summary>
        /// SectionTypeID has no navigation here. SubSectionTypeID does, and its nullable type makes
        /// the subsection link optional.
        /// </summary>
        public short SectionTypeID { get; set; }
        public Nullable<short> SubSectionTypeID { get; set; }
        public string ViewModel { get; set; }
        public string Field { get; set; }
        public string FieldNameE { get; set; }
        public string FieldNameF { get; set; }

        [ForeignKey("SubSectionTypeID")]
        public virtual HIFIS_MandatorySubSectionTypes HIFIS_MandatorySubSectionTypes { get; set; }
    }
}
