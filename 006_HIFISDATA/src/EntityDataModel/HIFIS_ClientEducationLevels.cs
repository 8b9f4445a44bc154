/*
 * Entity Framework entity for one education level a client holds or pursued at a place, with
 * required place and level type navigations and an open-ended period when DateEnd is null.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ClientEducationLevels
    {
        [Key]
        public int ClientEducationLevelID { get; set; }
        public int ClientID { get; set; }
        public int PlaceID { get; set; }
        public short EducationLevelTypeID { get; set; }
        public System.DateTime DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// Completion is tracked separately from DateEnd, so an ended period need not be marked
        /// completed.
        /// </summary>
        public string CompletedYN { get; set; }

        [ForeignKey("PlaceID")]
        public virtual HIFIS_Places HIFIS_Places { get; set; }
        [ForeignKey("EducationLevelTypeID")]
        public virtual HIFIS_EducationLevelTypes HIFIS_EducationLevelTypes { get; set; }
    }
}
