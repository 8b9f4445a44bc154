/*
 * Groups a client's read-only vitals, bed and room placement, and the medications to dispense into
 * one WCF contract; each MedicationInfoForDispensing in MedicationList carries its own
 * MedicationRecurrence entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using HIFIS.CONTRACTS.WCFContracts.DataContracts;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class MedicationDispensingClientInfo : BaseDataContract
    {
        public MedicationDispensingClientInfo()
        {
            // Starts the list empty so a new instance can be filled without a null check.
            MedicationList = new List<MedicationInfoForDispensing>();
        }

        [DataMember]
        public ClientReadOnlyVitals Client { get; set; }

        [DataMember]
        public string BedName { get; set; }

        [DataMember]
        public string RoomName { get; set; }

        [DataMember]
        public Decimal? RoomNo { get; set; }

        [DataMember]
        public List<MedicationInfoForDispensing> MedicationList { get; set; }
    }
}
