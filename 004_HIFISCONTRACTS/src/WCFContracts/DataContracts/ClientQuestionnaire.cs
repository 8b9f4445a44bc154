using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using HIFIS.CONTRACTS.WCFContracts.MessageContracts;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Client Questionnaire Data Contract
    /// </summary>
    [DataContract]
    public class ClientQuestionnaire : BaseDataContract
    {

        /// <summary>
        /// Client ID
        /// </summary>
        [DataMember]
        public int ClientID { get; set; }

        /// <summary>
        /// Client Name
        /// </summary>
        [DataMember]
        public String ClientName { get; set; }

        /// <summary>
        /// Client Questionnaire ID
        /// </summary>
        [DataMember]
        public int ClientQuestionnaireID { get; set; }

        /// <summary>
        /// Questionnaire ID
        /// </summary>
        [DataMember]
        public int QuestionnaireID { get; set; }

        /// <summary>
        /// Date Answered
        /// </summary>
        [DataMember]
        public Nullable<DateTime> DateAnswered { get; set; }

        /// <summary>
        /// Questionnaire
        /// </summary>
        [DataMember]
        public Questionnaire Questionnaire { get; set; }

        /// <summary>
        /// Questionnaire Name
        /// </summary>
        [DataMember]
        public String QuestionnaireName { get; set; }

        /// <summary>
        /// Organization Name
        /// </summary>
        [DataMember]
        public String OrgName { get; set; }

        /// <summary>
        /// Organization ID
        /// </summary>
        [DataMember]
        public int OrgID { get; set; }

        /// <summary>
        /// Client Answers
        /// </summary>
        [DataMember]
        public List<QuestionnaireAnswer> ClientAnswers { get; set; }
    }
}
