/*
 * Logs one attempt within a house placement, with the case worker, the attempt date, a
 * reason-housing-not-secured type and a comment. The placement and case worker links are both
 * required.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_HousePlacementAttempt
    {
        [Key]
        public int HousePlacementAttemptID { get; set; }
        public int HousePlacementID { get; set; }
        public int CaseWorkerID { get; set; }
        public short ReasonHousingNotSecuredTypeID { get; set; }
        public System.DateTime AttemptedDate { get; set; }
        public string Comment { get; set; }

        [ForeignKey("HousePlacementID")]
        public virtual HIFIS_HousePlacements HIFIS_HousePlacements { get; set; }
        /// <summary>
        /// The case worker is a HIFIS_People row, not a separate worker type.
        /// </summary>
        [ForeignKey("CaseWorkerID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
    }
}
