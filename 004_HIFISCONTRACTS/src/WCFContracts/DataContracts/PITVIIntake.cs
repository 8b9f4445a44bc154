/*
 * PITVIIntake is one intake record built on Service. A single payload carries survey answers, a
 * score summary, the client's identity and demographics, and consent details. Validation
 * attributes mark which values must be present and cap string lengths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class PITVIIntake : Service
    {
        /// <summary>
        /// Sets the ServiceTypeID inherited from Service to 39 and creates an empty answer list and
        /// a ScoreSummary, so a new intake can be filled without null checks. Deserialization skips
        /// this constructor, so received objects do not get these defaults.
        /// </summary>
        public PITVIIntake()
        {
            this.ScoreSummary = new ScoreSummary();
            this.ServiceTypeID = 39;
            QuestionsAnswered = new List<SPDATQuestionAnswered>();
        }

        [DataMember]
        [Required]
        public long IntakeID { get; set; }

        [DataMember]
        [Required]
        public int PITSurveyID { get; set; }

        /// <summary>
        /// StringLength(250) fails validation for longer text, and null passes because the member
        /// is not required.
        /// </summary>
        [DataMember]
        [StringLength(250)]
        public string Description { get; set; }

        [DataMember]
        public short? AssessmentPeriodTypeID { get; set; }
      
        [DataMember]
        public string AssessmentPeriodTypeName { get; set; }
      
        [DataMember]
        public int? CaseworkerID { get; set; }
     
        [DataMember]
        public string CaseworkerName { get; set; }

        [DataMember]
        public bool ConsentYN { get; set; }

        [DataMember]
        public short? PreScreenPeriodTypeID { get; set; }

        [DataMember]
        public string PreScreenPeriodTypeName { get; set; }

        [DataMember]
        public bool PregnancyYN { get; set; }
      
        /// <summary>
        /// Free text capped at 25 characters, not a numeric count.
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


        [DataMember]
        public int ClientID { get; set; }
      
        [DataMember]
        [Required]
        [StringLength(50)]
        public string FirstName { get; set; }

        [DataMember]
        [Required]
        [StringLength(50)] 
        public string LastName { get; set; }
       
        [DataMember]
        [Required]
        public short GenderTypeID { get; set; }

        [DataMember]
        [Required]
        public short ClientStateTypeID { get; set; }

        [DataMember]
        public short ClusterID { get; set; }

        [DataMember]
        [StringLength(50)] 
        public string Aka1 { get; set; }

        /// <summary>
        /// Nullable but [Required], so null fails validation; the same holds for the nullable ids
        /// below that are marked [Required].
        /// </summary>
        [DataMember]
        [Required]
        public DateTime? DOB { get; set; }

        /// <summary>
        /// These flags are bools, while DisabilityYN and IsStealthYN are strings. The string and
        /// bool forms of stealth are separate members, and nothing here keeps them in step.
        /// </summary>
        [DataMember]
        public bool DOBDateFirmYNbool { get; set; }

        [DataMember]
        public short? AproximativeAge { get; set; }

        [DataMember]
        public string DisabilityYN { get; set; }
 
        [DataMember]
        [Required]
        public short? CitizenshipTypeID { get; set; }
      
        [DataMember]
        [Required]
        public short? AboriginalIndicatorID { get; set; }
      
        [DataMember]
        [Required]
        public short? VeteranStateID { get; set; }

        [DataMember]
        [Required]
        public string IsStealthYN { get; set; }
        [DataMember]
        public bool IsStealthYNbool { get; set; }

        [DataMember]
        public short? ConsentTypeID { get; set; }
       
        /// <summary>
        /// [Required] on a bool, or on the non-nullable ConsentStartDate, is met by the type's
        /// default, so false or DateTime.MinValue still passes validation.
        /// </summary>
        [DataMember]
        [Required]
        public bool AcceptYN { get; set; }

        [DataMember]
        [DataType(DataType.DateTime)]
        [Required]
        public DateTime ConsentStartDate { get; set; }
       
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? ConsentExpiryDate { get; set; }
       
        [DataMember]
        public int? DocumentID { get; set; }


        [DataMember]
        public string Comment { get; set; }
        
        /// <summary>
        /// A nested Document that is null unless assigned; DocumentID is a separate nullable
        /// member.
        /// </summary>
        [DataMember]
        public Document Attachment { get; set; }
    }
}
