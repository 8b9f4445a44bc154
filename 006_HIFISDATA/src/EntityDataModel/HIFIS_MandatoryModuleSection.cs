/*
 * Assigns section types to module types. The composite key orders ModuleTypeID before
 * SectionTypeID, so each pair is stored once.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_MandatoryModuleSection
    {
        [Key, Column(Order = 0)]
        public short ModuleTypeID { get; set; }
        [Key, Column(Order = 1)]
        public short SectionTypeID { get; set; }

        /// <summary>
        /// Only the section side of the pair has a navigation property.
        /// </summary>
        [ForeignKey("SectionTypeID")]
        public virtual HIFIS_MandatorySectionTypes HIFIS_MandatorySectionTypes { get; set; }
    }
}
