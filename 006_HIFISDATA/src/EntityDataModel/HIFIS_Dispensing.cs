/*
 * Entity recording a dispensing event with a long key. It holds the date, the required person who
 * dispensed, an optional medication, a pill count, a recurrence type and a dispensing type.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Dispensing
    {
        [Key]
        public long DispensingID { get; set; }
        public System.DateTime DateOfDispensing { get; set; }
        public int DispensingDoneByID { get; set; }
        public Nullable<int> MedicationID { get; set; }
        /// <summary>
        /// NumberOfPills is a nullable short, so counts above 32767 cannot be stored.
        /// </summary>
        public Nullable<short> NumberOfPills { get; set; }
        /// <summary>
        /// RecurrenceTypeID has no navigation, while DispensingTypeID and MedicationID each back
        /// one.
        /// </summary>
        public Nullable<short> RecurrenceTypeID { get; set; }
        public Nullable<short> DispensingTypeID { get; set; }

        [ForeignKey("DispensingDoneByID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
        [ForeignKey("MedicationID")]
        public virtual HIFIS_Medications HIFIS_Medications { get; set; }
        [ForeignKey("DispensingTypeID")]
        public virtual HIFIS_DispensingTypes HIFIS_DispensingTypes { get; set; }
    }
}
