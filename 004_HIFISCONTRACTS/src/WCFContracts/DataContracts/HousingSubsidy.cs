/*
 * Carries one housing subsidy record across the WCF boundary as a data contract. Every property is
 * a data member, so each one is serialized, and the nullable ones, such as DateEnd or PaymentDate,
 * may arrive empty.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class HousingSubsidy : BaseDataContract
    {
        [DataMember]
        public int HousingSubsidyID { get; set; }
        [DataMember]
        public int ClientID { get; set; }
        [DataMember]
        public Nullable<long> ServiceID { get; set; }
        [DataMember]
        public int ServiceProviderID { get; set; }
        [DataMember]
        public Nullable<short> ReasonForServiceTypeID { get; set; }
        [DataMember]
        public string ServiceProviderName { get; set; }
        /// <summary>
        /// DateStart is not nullable, so an unset value is still sent, as DateTime.MinValue.
        /// </summary>
        [DataMember]

        public DateTime DateStart { get; set; }
        [DataMember]

        public Nullable<DateTime> DateEnd { get; set; }
        [DataMember]
        public int ProgramID { get; set; }
        /// <summary>
        /// ProgramIDs is an independent property alongside the single ProgramID, and nothing in
        /// this contract keeps the two consistent.
        /// </summary>
        [DataMember]
        public List<int> ProgramIDs { get; set; }
        [DataMember]
        public string ProgramName { get; set; }
        [DataMember]
        public decimal Amount { get; set; }
        [DataMember]
        public int ClientHouseID { get; set; }
        [DataMember]
        public Nullable<DateTime> PaymentDate { get; set; }
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public Nullable<short> PayFrequencyType { get; set; }
    }
}
