/*
 * Describes one point-in-time count event: its dates, location, owning organization, template,
 * option flags, contacts, status, mobile activation data and question list. Most fields are plain
 * values; Questions holds nested PitQuestion objects with their own drop-downs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class PitQuestionnaire : BaseDataContract
    {
        [DataMember()]
        public int PitQuestionnaireID { get; set; }
        /// <summary>
        /// Event dates are nullable, so an event may carry no start or no end.
        /// </summary>
        [DataMember()]
        public DateTime? EventStartDate { get; set; }
        [DataMember()]
        public DateTime? EventEndDate { get; set; }
        /// <summary>
        /// Province and city IDs are non-nullable and read as 0 when unset, unlike the nullable
        /// minimum age and owner organization.
        /// </summary>
        [DataMember()]
        public short ProvinceID { get; set; }
        [DataMember()]
        public int CityID { get; set; }
        [DataMember()]
        public string CityName { get; set; }
        [DataMember()]
        public int? MinSurveyAge { get; set; }
        [DataMember()]
        public int? OwnerOrgID { get; set; }
        [DataMember()]
        public string OwnerOrgName { get; set; }
        [DataMember()]
        public Boolean ActiveYN { get; set; }
        [DataMember()]
        public Boolean LockedYN { get; set; }
        [DataMember()]
        public short PitTemplateID { get; set; }
        [DataMember()]
        public string PitTemplateName { get; set; }
        [DataMember()]
        public int? LiveSurveyOffsetNo { get; set; }
        [DataMember()]
        public bool HasSurveys { get; set; }
        [DataMember()]
        public bool HiddenHomelessnessYN { get; set; }
        [DataMember()]
        public bool RegistryWeekYN { get; set; }
        [DataMember()]
        public bool PeriodPrevalenceCountYN { get; set; }
        [DataMember()]
        public bool IntervieweeIdYN { get; set; }
        /// <summary>
        /// StringLength(2000) makes validation fail for longer text; null passes, because the
        /// attribute only checks strings that are present.
        /// </summary>
        [DataMember()]
        [StringLength(2000)]
        public string Comments { get; set; }
        [DataMember()]
        [StringLength(2000)]
        public string QuickInfo { get; set; }
        /// <summary>
        /// Questions stays null until assigned, because the constructor creates no list.
        /// </summary>
        [DataMember()]
        public List<PitQuestion> Questions { get; set; }
        [DataMember()]
        public string ContactName { get; set; }
        [DataMember()]
        public string ContactEmail { get; set; }
        [DataMember()]
        public string DPAName { get; set; }
        [DataMember()]
        public string DPAEmail { get; set; }
        /// <summary>
        /// This date is non-nullable, like the Guid below, so unset values read as their type
        /// defaults instead of null.
        /// </summary>
        [DataMember()]
        public DateTime RegistraDateTime { get; set; }
        [DataMember()]
        public string Status { get; set; }
        [DataMember()]
        public bool Mobile { get; set; }
        [DataMember()]
        public string ActivationCode { get; set; }
        [DataMember()]
        public string ExportID { get; set; }
        [DataMember()]
        public Guid GUID { get; set; }
        public PitQuestionnaire() : base()
        {

        }
    }
}
