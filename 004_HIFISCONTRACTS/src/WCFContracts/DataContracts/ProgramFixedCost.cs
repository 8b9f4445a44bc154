/*
 * Records one fixed cost of a program: a required description of up to 200 characters, an optional
 * amount, an optional date range and a ShowOnReports flag.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ProgramFixedCost : BaseDataContract
    {
        [DataMember]
        [Required]
        public int ProgramFixedCostID { get; set; }


        [DataMember]
        [Required]     //Required
        public int ProgramID { get; set; }

        [DataMember]
        [Required]
        [StringLength(200)]
        public string Description { get; set; }

        [DataMember]
        public decimal? Amount { get; set; }

        [DataMember]
        public int? OwnerOrgID { get; set; }  //the organization that paid for the fixed cost

        /// <summary>
        /// DateFrom and DateTo are both nullable, and nothing here checks that DateFrom comes
        /// before DateTo.
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateFrom { get; set; }

        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateTo { get; set; }

        [DataMember]
        [Required]
        public bool ShowOnReports { get; set; }
    }
}
