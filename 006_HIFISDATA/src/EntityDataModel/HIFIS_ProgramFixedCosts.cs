/*
 * Maps a fixed-cost entry for a program, with a description, an optional amount, an optional date
 * range and a report flag.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_ProgramFixedCosts
    {
        [Key]
        public int ProgramFixedCostID { get; set; }
        public int ProgramID { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Amount and both dates are nullable, and nothing here requires DateFrom to come before
        /// DateTo.
        /// </summary>
        public Nullable<decimal> Amount { get; set; }
        public Nullable<System.DateTime> DateFrom { get; set; }
        public Nullable<System.DateTime> DateTo { get; set; }
        public string ShowOnReportsYN { get; set; }

        /// <summary>
        /// This link is required and is the inverse of HIFIS_Programs.HIFIS_ProgramFixedCosts.
        /// </summary>
        [ForeignKey("ProgramID")]
        public virtual HIFIS_Programs HIFIS_Programs { get; set; }
    }
}
