/*
 * Records one attempt to secure housing for a placement. It holds the placement and organization,
 * the case worker, the code for why housing was not secured, the date, a final-attempt flag and a
 * comment of up to 2000 characters. HousingPlacement carries a list of these in PlacementAttempts.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class HousingPlacementAttempt : BaseDataContract
    {
        [DataMember]
        public int HousingPlacementAttemptID { get; set; }

        [DataMember]
        [Required]
        public int HousingPlacementID { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        [Required]
        public int CaseWorkerID { get; set; }

        [DataMember]
        [Required]
        public Int16 ReasonHousingNotSecuredTypeID { get; set; }

        [DataMember]
        [Required]
        public DateTime AttemptedDate { get; set; }

        [DataMember]
        public bool IsFinalAttempt { get; set; }

        [DataMember]
        public string CaseWorkerName { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string Comment { get; set; }
    }
}
