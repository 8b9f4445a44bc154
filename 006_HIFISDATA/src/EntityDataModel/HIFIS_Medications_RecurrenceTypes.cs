/*
 * Links a medication to a recurrence type. A medication can hold several types, but each pair only
 * once.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Medications_RecurrenceTypes
    {
        /// <summary>
        /// Order 0 and 1 fix the composite key as MedicationID then RecurrenceTypeID, which is the
        /// order in which key values are supplied.
        /// </summary>
        [Key, Column(Order = 0)]
        public int MedicationID { get; set; }
        [Key, Column(Order = 1)]
        public short RecurrenceTypeID { get; set; }

        [ForeignKey("MedicationID")]
        public virtual HIFIS_Medications HIFIS_Medications { get; set; }
        [ForeignKey("RecurrenceTypeID")]
        public virtual HIFIS_RecurrenceTypes HIFIS_RecurrenceTypes { get; set; }
    }
}
