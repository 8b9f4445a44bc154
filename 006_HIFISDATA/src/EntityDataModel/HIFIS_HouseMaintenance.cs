/*
 * Tracks one maintenance job on a house: its type, an optional person, the contractor and
 * comments. Separate scheduled and actual start dates, end dates and costs let planned and real
 * figures sit side by side. The house and maintenance type links are required, and the person link
 * is optional.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_HouseMaintenance
    {
        [Key]
        public int HouseMaintenanceID { get; set; }
        public int HouseID { get; set; }
        public short MaintenanceTypeID { get; set; }
        public Nullable<int> PersonID { get; set; }
        public string Description { get; set; }
        public string ContractingCompany { get; set; }
        public string Comments { get; set; }
        public Nullable<System.DateTime> ScheduledStartDate { get; set; }
        public Nullable<System.DateTime> ScheduledEndDate { get; set; }
        public Nullable<decimal> ScheduledCost { get; set; }
        public Nullable<System.DateTime> ActualStartDate { get; set; }
        public Nullable<System.DateTime> ActualEndDate { get; set; }
        public Nullable<decimal> ActualCost { get; set; }
        /// <summary>
        /// Completion is a string flag kept apart from ActualEndDate, and this class does not tie
        /// the two together.
        /// </summary>
        public string CompletedYN { get; set; }

        [ForeignKey("HouseID")]
        public virtual HIFIS_Houses HIFIS_Houses { get; set; }
        [ForeignKey("MaintenanceTypeID")]
        public virtual HIFIS_MaintenanceTypes HIFIS_MaintenanceTypes { get; set; }
        [ForeignKey("PersonID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
    }
}
