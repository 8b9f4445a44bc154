/*
 * Extends Service with one SPDAT intake: its header details, the answers given and a score
 * summary. The constructor fixes the inherited service type and creates the answer list and the
 * summary, so a freshly built intake is ready to fill. Each answer links back to the intake
 * through its own IntakeID, which nothing here keeps equal to this one.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;


namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class SPDATIntake : Service
    {
        /// <summary>
        /// DataContractSerializer skips constructors, so these defaults apply only to instances
        /// created in code; a deserialized intake keeps whatever the payload held, and an omitted
        /// list or summary stays null.
        /// </summary>
        public SPDATIntake()
        {
            this.ScoreSummary = new ScoreSummary();
            ServiceTypeID = 39;//SPDAT
            QuestionsAnswered = new System.Collections.Generic.List<SPDATQuestionAnswered>();
        }

        [Required]
        [DataMember]
        public System.Int64 IntakeID { get; set; }
        /// <summary>
        /// Validation rejects a Description longer than 250 characters; null passes, since the
        /// member is not marked required.
        /// </summary>
        [DataMember]
        [StringLength(250)]
        public string Description { get; set; }
        [DataMember]
        public System.Nullable<short> AssessmentPeriodTypeID { get; set; }
        [DataMember]
        public string AssessmentPeriodTypeName { get; set; }
        [DataMember]
        public string AssessmentPeriodText { get; set; }
        [DataMember]
        public System.Nullable<int> CaseworkerID { get; set; }
        [DataMember]
        public string CaseworkerName { get; set; }
        [DataMember]
        public bool ConsentYN { get; set; }
        [DataMember]
        public bool LGBTYN { get; set; }
        [DataMember]
        public bool PetsYN { get; set; }
        [DataMember]
        public bool SingleParentYN { get; set; }
        [DataMember]
        public System.Nullable<short> PreScreenPeriodTypeID { get; set; }
        [DataMember]
        public string PreScreenPeriodTypeName { get; set; }
        [DataMember]
        public bool PregnancyYN { get; set; }
        /// <summary>
        /// Stored as free text of at most 25 characters rather than as a number or duration, so no
        /// arithmetic is done on it here.
        /// </summary>
        [DataMember]
        [StringLength(25)]
        public string LengthOfIncarceration { get; set; }
        [DataMember]
        public DateTime? ReleaseDate { get; set; }
        [DataMember]
        public short IntakeTypeID { get; set; }
        [DataMember]
        public string IntakeTypeName { get; set; }
        [DataMember]
        public string IntakeVersion { get; set; }

        [DataMember]
        public List<SPDATQuestionAnswered> QuestionsAnswered { get; set; }

        [DataMember]
        public ScoreSummary ScoreSummary { get; set; }
    }

}
