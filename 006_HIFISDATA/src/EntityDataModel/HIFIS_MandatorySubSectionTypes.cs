/*
 * Lookup of subsection types with two names each, plus the HIFIS_Mandatories rows that reference a
 * type through their nullable SubSectionTypeID.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_MandatorySubSectionTypes
    {
        public HIFIS_MandatorySubSectionTypes()
        {
            this.HIFIS_Mandatories = new HashSet<HIFIS_Mandatories>();
        }

        [Key]
        public short ID { get; set; }
        public string NameE { get; set; }
        public string NameF { get; set; }

        public virtual ICollection<HIFIS_Mandatories> HIFIS_Mandatories { get; set; }
    }
}
