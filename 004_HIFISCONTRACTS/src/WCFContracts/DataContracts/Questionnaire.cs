using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using HIFIS.CONTRACTS.WCFContracts.MessageContracts;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Questionnaire Data Contract
    /// </summary>
    [DataContract]
    public class Questionnaire : BaseDataContract
    {

        /// <summary>
        /// Questionnaire ID
        /// </summary>
        [DataMember]
        public int QuestionnaireID { get; set; }

        /// <summary>
        /// Questionnaire Name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Questionnaire French Name
        /// </summary>
        [DataMember]
        public String NameF { get; set; }

        /// <summary>
        /// Used as a DisplayAs in Client Medical/Service Path History Pages
        /// </summary>
        [DataMember]
        public String QuestionnaireName { get; set; }

        /// <summary>
        /// Active YN
        /// </summary>
        [DataMember]
        public Boolean ActiveYN { get; set; }

        /// <summary>
        /// Date Taken is used to retrieve that particular version of the questionnaire
        /// </summary>
        [DataMember]
        public DateTime DateTaken { get; set; }

        /// <summary>
        /// Number of Questions installed or build for this questionnaire.
        /// </summary>
        [DataMember]
        public int NumberOfQuestions { get; set; }
       
        /// <summary>
        /// Service Presences IDs for the Entry
        /// </summary>
        [DataMember]
        public List<int> SelectedSPs { get; set; }

        /// <summary>
        /// List of Questionnaire Questions
        /// </summary>
        [DataMember]
        public List<QuestionnaireQuestion> Questions { get; set; }

        /// <summary>
        /// Lookup Organization ID where the Lookup was created
        /// </summary>
        [DataMember]
        public Nullable<int> OwnerOrgID { get; set; }

        /// <summary>
        /// Lookup Organization Name where the Lookup was created
        /// </summary>
        [DataMember]
        public String OwnerOrgName { get; set; }

        /// <summary>
        /// Determines whether a questionnaire has any client survey responses.
        /// </summary>
        [DataMember]
        public Boolean HasCompletedSurveys { get; set; }
    }
}
