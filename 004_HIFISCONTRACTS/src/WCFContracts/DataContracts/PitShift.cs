/*
 * One volunteer shift for a point-in-time questionnaire, linking a reporting organization with an
 * optional organization, place and person, each ID paired with a display name, plus a start and
 * end time.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class PitShift : BaseDataContract
    {
        [DataMember()]
        public int PitShiftID { get; set; }
        /// <summary>
        /// These IDs are non-nullable ints that read 0 when unset, while the optional links below
        /// are nullable and stay null; the names travel alongside the IDs and are not derived from
        /// them here.
        /// </summary>
        [DataMember()]
        public int PiTQuestionnaireID { get; set; }
        [DataMember()]
        public string PitQuestionnaireName { get; set; }
        [DataMember()]
        public int ReportingOrgID { get; set; }
        [DataMember()]
        public string ReportingOrgName { get; set; }
        [DataMember()]
        public int? OrgID { get; set; }
        [DataMember()]
        public string OrgName { get; set; }
        [DataMember()]
        public int? PlaceID { get; set; }
        [DataMember()]
        public string PlaceName { get; set; }
        [DataMember()]
        public int? PersonID { get; set; }
        [DataMember()]
        public string PersonFullName { get; set; }
        [DataMember()]
        public DateTime? StartDateTime { get; set; }
        [DataMember()]
        public DateTime? EndDateTime { get; set; }
        [DataMember()]
        public string Comments { get; set; }
        public PitShift() : base() { }
    }
}
