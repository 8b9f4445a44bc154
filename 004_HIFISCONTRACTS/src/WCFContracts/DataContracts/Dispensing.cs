/*
 * Carries one dispensing record over WCF: the date, the person it was given on behalf of, the
 * medication, and optional pill count, recurrence and type ids, with display names beside several
 * ids. Every property is a DataMember with no explicit Name, so renaming one changes its name on
 * the wire.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Dispensing : BaseDataContract
    {
        [DataMember]
        [Required]
        public long DispensingID { get; set; }

        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime DispensingDate { get; set; }

        [DataMember]
        public int ServiceProviderID { get; set; }

        [DataMember]
        [Required]
        public int OnBehalfOfPersonID { get; set; }

        [DataMember]
        public string OnBehalfOfPersonFullName { get; set; }

        [DataMember]
        public int MedicationID { get; set; }

        [DataMember]
        public Int16? RecurrenceTypeID { get; set; }

        [DataMember]
        public Int16? NumberOfPills { get; set; }

        [DataMember]
        public string MedicationName { get; set; }

        [DataMember]
        public Int16? DispensingTypeID { get; set; }

        [DataMember]
        public string DispensingTypeName { get; set; }
    }
}
