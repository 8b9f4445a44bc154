using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Uses the same member types as Medication for name, pills per day and dosage. Where
    /// Medication holds bare Int16 recurrences, this holds MedicationRecurrence objects.
    /// </summary>
    [DataContract]
    public class MedicationInfoForDispensing : BaseDataContract
    {
        /// <summary>
        /// Recurrences starts empty only when built in code, because deserialization skips
        /// constructors.
        /// </summary>
        public MedicationInfoForDispensing()
        {
            Recurrences = new List<MedicationRecurrence>();
        }

        [DataMember]
        public int MedicationID { get; set; }
        //
        // Summary:
        //     Gets or sets the medication name.
        //
        // Returns:
        //     The medication name.
        [DataMember]
        [StringLength(255)]
        public string MedicationName { get; set; }
        //
        // Summary:
        //     Gets or sets the quantity of medication pills to be taken in a day.
        //
        // Returns:
        //     The quantity to be taken daily
        [DataMember]
        public Byte? MaxNoOfPillsPerDay { get; set; }
        //
        // Summary:
        //     Gets or sets the dosage per pill taken.
        //
        // Returns:
        //     The dosage
        [DataMember]
        public Int16 Dosage { get; set; }

        [DataMember]
        public List<MedicationRecurrence> Recurrences { get; set; }
    }
}
