/*
 * Describes one recurrence slot of a medication with today's taken state and pill count; the
 * property name Recurrance is also its serialized name, so a rename changes the contract.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class MedicationRecurrence : BaseDataContract
    {
        [DataMember]
        public Int16 Recurrance { get; set; }

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public bool WasTakenToday { get; set; }

        [DataMember]
        public Int16? NumberOfPillsTakenToday { get; set; }

        [DataMember]
        public long? DispensingID { get; set; }
    }
}
