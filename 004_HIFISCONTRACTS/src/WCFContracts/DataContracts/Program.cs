/*
 * Describes a program with its type, dates, funding limits, rate, owner and related collections,
 * as a data contract derived from BaseDataContract. Required, StringLength and DataType take
 * effect only when DataAnnotations validation is run.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Program : BaseDataContract
    {
        /// <summary>
        /// Starting the four lists empty lets in-process code add items without a null check.
        /// DataContractSerializer does not run this constructor when it deserializes, so a list
        /// absent from the message stays null.
        /// </summary>
        public Program()
        {
            this.FixedCosts = new List<ProgramFixedCost>();
            this.ServiceProviders = new List<ProgramServiceProvider>();
            this.ServiceTypeIDs = new List<short>();
            this.Payments = new List<Payment>();
        }

        [DataMember]
        public string OrganizationName { get; set; }

        [DataMember]
        public int ProgramID { get; set; }

        [DataMember]
        public long ServiceProgramID { get; set; }

        [DataMember]
        [Required]     //Required
        public short ProgramTypeID { get; set; }

        /// <summary>
        /// ServiceTypeID holds a single type while ServiceTypeIDs holds a list; both are serialized
        /// independently and nothing here keeps them in step.
        /// </summary>
        [DataMember]
        public short ServiceTypeID { get; set; }

        [DataMember]
        public List<short> ServiceTypeIDs { get; set; }

        [DataMember]
        public string ServiceTypeName { get; set; }

        [DataMember]
        public string OwnerOrgName { get; set; }

        [DataMember]
        [Required]        //Required
        [StringLength(100)]
        public string Name { get; set; }

        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }

        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        [Required]
        public bool IsActive { get; set; }

        [DataMember]
        public bool mandatory { get; set; }

        [DataMember]
        public int? OwnerOrgID { get; set; }

        [DataMember]
        public bool? DefaultYN { get; set; }

        [DataMember]
        public string ProgramTypeName { get; set; }

        /// <summary>
        /// Nullable&lt;short&gt; is the same type as short?. Rate, MaxFundingPerPeriod and
        /// MaxBedsPerPeriod are likewise optional and have no default here.
        /// </summary>
        [DataMember]
        public Nullable<short> TimeUnitTypeID { get; set; }

        [DataMember]
        public string TimeUnitTypeName { get; set; }

        [DataMember]
        public decimal? Rate { get; set; }

        [DataMember]
        public decimal? MaxFundingPerPeriod { get; set; }

        [DataMember]
        public int? MaxBedsPerPeriod { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string Comments { get; set; }

        [DataMember]
        public List<ProgramFixedCost> FixedCosts { get; set; }

        [DataMember]
        public List<ProgramServiceProvider> ServiceProviders { get; set; }


        [DataMember]
        public List<Payment> Payments { get; set; }
    }
}
