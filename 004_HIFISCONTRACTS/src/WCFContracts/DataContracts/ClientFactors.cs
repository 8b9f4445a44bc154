/*
 * Describes one factor recorded against a client, identified by ClientFactorID and typed by
 * FactorTypeID, with a start date, an optional end date, comments of at most 2000 characters and
 * flags for whether it contributes and whether it may be deleted.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientFactors : BaseDataContract
    {

        [DataMember]
        [Required]
        public int ClientFactorID { get; set; }

        [DataMember]
        [Required]
        public int ClientID { get; set; }

        [DataMember]
        //probability type will be nullable cause it won't apply to all factor types
        public short? ProbabilityTypeID { get; set; }
        
        [DataMember]
        public short FactorTypeID { get; set; }

        [DataMember]
        public string FactorName { get; set; }

        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }

        /// <summary>
        /// DateEnd may be null, unlike DateStart, so a factor can be sent with no end date.
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string Comments { get; set; }

        [DataMember]
        public bool isContributingFactor { get; set; }

        [DataMember]
        public bool Deletable { get; set; }

    }
}
