/*
 * Maps one point-in-time questionnaire row for Entity Framework. Its scalar columns describe the
 * event, its place, its contacts and its flags. Its navigation properties join it to city,
 * province and owning-organization rows and to its questions and surveys. The constructor seeds
 * both child collections, so a newly built questionnaire can take questions and surveys before it
 * is saved. The questions and surveys point back here through their own PiTQuestionnaireID
 * columns.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_PiTQuestionnaires
    {
        /// <summary>
        /// Both collections start empty rather than null, so code can Add to them on a new instance
        /// before anything is loaded.
        /// </summary>
        public HIFIS_PiTQuestionnaires()
        {
            this.HIFIS_PiTQuestions = new HashSet<HIFIS_PiTQuestions>();
            this.HIFIS_PiTSurvey = new HashSet<HIFIS_PiTSurvey>();
        }

        [Key]
        public int PiTQuestionnaireID { get; set; }
        public System.Guid GUID { get; set; }
        /// <summary>
        /// Both event dates are non-nullable and must be set; if left unassigned they hold
        /// DateTime.MinValue.
        /// </summary>
        public System.DateTime EventStartDate { get; set; }
        public System.DateTime EventEndDate { get; set; }
        public short ProvinceID { get; set; }
        public int CityID { get; set; }
        public string CommunityName { get; set; }
        /// <summary>
        /// Nullable columns like this one may stay empty, while non-nullable ones such as
        /// ProvinceID and CityID always carry a value.
        /// </summary>
        public Nullable<int> MinSurveyAge { get; set; }
        public Nullable<int> OwnerOrgID { get; set; }
        public Nullable<short> PitTemplateID { get; set; }
        public string TemplateName { get; set; }
        /// <summary>
        /// The YN columns are plain strings, and this class puts no limit on the text they hold.
        /// </summary>
        public string ActiveYN { get; set; }
        public string LockedYN { get; set; }
        public string HiddenHomelessnessYN { get; set; }
        public string RegistryWeekYN { get; set; }
        public string PeriodPrevalenceCountYN { get; set; }
        public string IntervieweeIdYN { get; set; }
        public Nullable<int> LiveSurveyOffsetNo { get; set; }
        public string Comments { get; set; }
        public string QuickInfo { get; set; }
        public string ContactName { get; set; }
        public string ContactEmail { get; set; }
        public string DPAName { get; set; }
        public string DPAEMail { get; set; }
        public System.DateTime RegistrationDate { get; set; }
        public string Status { get; set; }
        public bool MobileUsage { get; set; }
        public string ActivationCode { get; set; }
        public string PiTExportID { get; set; }

        /// <summary>
        /// CityID and ProvinceID are non-nullable, so the city and province links below are
        /// required for every questionnaire.
        /// </summary>
        [ForeignKey("CityID")]
        public virtual HIFIS_CityTypes HIFIS_CityTypes { get; set; }
        [ForeignKey("ProvinceID")]
        public virtual HIFIS_ProvinceTypes HIFIS_ProvinceTypes { get; set; }
        /// <summary>
        /// OwnerOrgID is nullable, so the owning-organization link is optional.
        /// </summary>
        [ForeignKey("OwnerOrgID")]
        public virtual HIFIS_Organizations HIFIS_Organizations { get; set; }
        /// <summary>
        /// Holds HIFIS_PiTQuestions rows whose nullable PiTQuestionnaireID matches this key; a
        /// question whose value is null belongs to no questionnaire.
        /// </summary>
        public virtual ICollection<HIFIS_PiTQuestions> HIFIS_PiTQuestions { get; set; }
        /// <summary>
        /// Each survey's PiTQuestionnaireID is a required int, so every survey belongs to exactly
        /// one questionnaire.
        /// </summary>
        public virtual ICollection<HIFIS_PiTSurvey> HIFIS_PiTSurvey { get; set; }
    }
}
