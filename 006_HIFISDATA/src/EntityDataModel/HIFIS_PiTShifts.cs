/*
 * Maps one shift within a point-in-time questionnaire. It links the shift to a reporting
 * organization and, optionally, to another organization, a place and a person, with optional start
 * and end times. It needs no constructor because it holds no collections.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_PiTShifts
    {
        [Key]
        public int PitShiftID { get; set; }
        /// <summary>
        /// ReportingOrgID is required, while OrgID is nullable.
        /// </summary>
        public int PiTQuestionnaireID { get; set; }
        public int ReportingOrgID { get; set; }
        public Nullable<int> OrgID { get; set; }
        public Nullable<int> PlaceID { get; set; }
        public Nullable<int> PersonID { get; set; }
        /// <summary>
        /// Both times are nullable, and nothing here checks that the end comes after the start.
        /// </summary>
        public Nullable<System.DateTime> StartDateTime { get; set; }
        public Nullable<System.DateTime> EndDateTime { get; set; }
        public string Comments { get; set; }

        [ForeignKey("PiTQuestionnaireID")]
        public virtual HIFIS_PiTQuestionnaires HIFIS_PiTQuestionnaires { get; set; }
        /// <summary>
        /// Two navigations point at HIFIS_Organizations. The ForeignKey attributes tell Entity
        /// Framework that HIFIS_Organizations follows ReportingOrgID and that HIFIS_Organizations1
        /// follows OrgID; swapping the attributes would swap the links.
        /// </summary>
        [ForeignKey("ReportingOrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        [ForeignKey("OrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations1 { get; set; }
        [ForeignKey("PlaceID")]
        public virtual HIFIS_Places HIFIS_Places { get; set; }
        [ForeignKey("PersonID")]
        public virtual HIFIS_People HIFIS_People { get; set; }
    }
}
