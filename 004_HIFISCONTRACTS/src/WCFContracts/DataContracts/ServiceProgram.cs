/*
 * Links a service to a program over a dated period, with optional funding and bed caps, a time
 * unit, a rate and comments.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class ServiceProgram : BaseDataContract
    {
        [DataMember()]
        [Required()]
        public long ServiceID { get; set; }

        [DataMember()]
        [Required()]
        public long ProgramID { get; set; }

        [DataMember()]
        [Required()]
        public long ServiceProgramID { get; set; }

        /// <summary>
        /// Required cannot fail on a non-nullable DateTime, so an unset start date passes as
        /// DateTime.MinValue; DataType only marks the kind of value for display and does not check
        /// it.
        /// </summary>
        [DataMember()]
        [Required()]
        [DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }

        [DataMember()]
        [DataType(DataType.DateTime)]
        public Nullable<DateTime> DateEnd { get; set; }

        [DataMember()]
        public Decimal? MaxFundingPerPeriod { get; set; }

        [DataMember()]
        public Nullable<int> MaxBedsPerPeriod { get; set; }

        [DataMember()]
        public Nullable<short> TimeUnitTypeID { get; set; }

        [DataMember()]
        public Nullable<decimal> Rate { get; set; }

        /// <summary>
        /// Validation fails for comments longer than 2000 characters.
        /// </summary>
        [DataMember()]
        [StringLength(2000)]
        public string Comments { get; set; }

        public ServiceProgram() : base()
        {

        }
    }
}
