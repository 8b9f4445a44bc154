using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{    
    /// <summary>
    /// Maintenance Filter class used in filtering results returned to the user
    /// </summary>
    [DataContract]
    public class HousingMaintenanceFilter 
    {
        /// <summary>
        /// Every date bound is nullable and set on its own. The type does not check that a start
        /// falls before its end, or that MinActualStartDate is below MaxActualEndDate.
        /// </summary>
        [DataMember]
        public DateTime? ActualStartDate { get; set; }
        [DataMember]
        public DateTime? ActualEndDate { get; set; }
        [DataMember]
        public DateTime? ScheduledStartDate { get; set; }
        [DataMember]
        public DateTime? ScheduledEndDate { get; set; }
        [DataMember]
        public DateTime? MinActualStartDate { get; set; }
        [DataMember]
        public DateTime? MaxActualEndDate { get; set; }
        [DataMember]
        public DateTime? MinScheduledStartDate { get; set; }
        [DataMember]
        public DateTime? MaxScheduledEndDate { get; set; }


        /// <summary>
        /// Contractor id for filtering
        /// </summary>
        [DataMember]
        public int? ContractorID { get; set; }
        /// <summary>
        /// Service provider id for filtering
        /// </summary>
        [DataMember]
        public int? ServiceProviderID { get; set; }
        /// <summary>
        /// True to return completed, false to return not completed
        /// </summary>
        [DataMember]
        public bool? WorkCompleted { get; set; }

        /// <summary>
        /// List of MaintenanceTypes for filtering results
        /// </summary>
        [DataMember]
        public List<short> MaintenanceTypes { get; set; }

    }
}
