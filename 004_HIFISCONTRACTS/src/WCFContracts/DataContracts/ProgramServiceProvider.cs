/*
 * Ties an organization to a program as a service provider over a date range, with its own funding
 * limits, rate, time unit, comments and default flag. The class has no constructor, so
 * ProgramServiceTypes and ProgramServiceValues start null until assigned.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ProgramServiceProvider : BaseDataContract
    {
        [DataMember]
        [Required]
        public int ProgramServiceProviderID { get; set; }


        [DataMember]
        [Required]     //Required
        public int OrganizationID { get; set; }

        [DataMember]
        [Required]         //Required
        public int ProgramID { get; set; }


        /// <summary>
        /// DateStart is required and always holds a value, while DateEnd may be left open.
        /// </summary>
        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }

        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        public decimal? MaxFundingPerPeriod { get; set; }

        [DataMember]
        //Shall be set to 'day'
        public int? MaxBedsPerPeriod { get; set; }

        [DataMember]
        public Nullable<short> TimeUnitTypeID { get; set; }

        [DataMember]
        public decimal? Rate { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string Comments { get; set; }

        [DataMember]
        public System.Nullable<int> OwnerOrgID { get; set; }

        [DataMember]

        public string ProgramServiceProviderName { get; set; }

        [DataMember]
        public string ProgramName { get; set; }

        [DataMember]
        public bool DefaultYN { get; set; }

        [DataMember]
        public List<int> ProgramServiceTypes { get; set; }

        /// <summary>
        /// XmlIgnore keeps the dictionary out of XmlSerializer output, which cannot handle
        /// Dictionary types. DataMember still includes it for DataContractSerializer.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        public Dictionary<int, string> ProgramServiceValues { get; set; }

    }
}
