/*
 * Tracks one maintenance job on a house. Scheduled and actual start dates, end dates and costs are
 * kept side by side, along with the maintenance type, contractor details, comments and a
 * completion flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class HousingMaintenance : BaseDataContract
    {
        [DataMember]
        public int HouseMaintenanceID { get; set; }
        [DataMember]
        public int HouseID { get; set; }
        [DataMember]
        public short MaintenanceTypeID { get; set; }
        [DataMember]
        public String MaintenanceType { get; set; }
        /// <summary>
        /// Scheduled and actual values are separate nullable fields. Nothing here requires actual
        /// dates to fall within the scheduled range, or CompletedYN to agree with a set
        /// ActualEndDate.
        /// </summary>
        [DataMember]
        public DateTime? ScheduledStartDate { get; set; }
        [DataMember]
        public DateTime? ScheduledEndDate { get; set; }
        [DataMember]
        public decimal? ScheduledCost { get; set; }
        [DataMember]
        public string ContractingCompany { get; set; }
        [DataMember]
        public int? PersonID { get; set; }
        [DataMember]
        public string Comments { get; set; }
        [DataMember]
        public DateTime? ActualStartDate { get; set; }
        [DataMember]
        public DateTime? ActualEndDate { get; set; }
        [DataMember]
        public decimal? ActualCost { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string ContractorName { get; set; }
        [DataMember]
        public bool CompletedYN { get; set; }
    }
}
