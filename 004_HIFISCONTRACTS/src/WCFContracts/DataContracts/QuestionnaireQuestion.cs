using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using HIFIS.CONTRACTS.WCFContracts.MessageContracts;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Questionnaire Question
    /// </summary>
    [DataContract]
    public class QuestionnaireQuestion : BaseDataContract
    {
        /// <summary>
        /// Question ID
        /// </summary>
        [DataMember]
        public int QuestionID { get; set; }

        /// <summary>
        /// Corresponding Questionnaire ID
        /// </summary>
        [DataMember]
        public int QuestionnaireID { get; set; }

        /// <summary>
        /// Questionnaire Name - used for display only
        /// </summary>
        [DataMember]
        public String QuestionaireName { get; set; }

        /// <summary>
        /// Question Number
        /// </summary>
        [DataMember]
        public byte QuestionNo { get; set; }

        /// <summary>
        /// Question Type ID
        /// </summary>
        [DataMember]
        public short QuestionTypeID { get; set; }

        /// <summary>
        /// Question Type Name
        /// </summary>
        [DataMember]
        public String QuestionTypeName { get; set; }

        /// <summary>
        /// Question
        /// </summary>
        [DataMember]
        public String Question { get; set; }

        /// <summary>
        /// Question in French
        /// </summary>
        [DataMember]
        public String QuestionF { get; set; }

        /// <summary>
        /// Question Name, used to display either in English or French
        /// </summary>
        [DataMember]
        public String QuestionName { get; set; }

        /// <summary>
        /// Active YN
        /// </summary>
        [DataMember]
        public Boolean ActiveYN { get; set; }
        /// <summary>
        /// Available only for when selecting options from dropdown allowing multiple answers. 
        /// </summary>
        [DataMember]
        public Nullable<Boolean> MultipleAnswersYN { get; set; }

        /// <summary>
        /// Available only for Questionnaire Entry - mapped to query which returns this property
        /// </summary>
        [DataMember]
        public Boolean QuestionAnswered { get; set; }

        /// <summary>
        /// Dropdown values list
        /// </summary>
        [DataMember]
        public List<QuestionnaireQuestionDropdown> DropdownValues { get; set; }

        /// <summary>
        /// Questionnaire Answer entered for the ClientQuestionnaire
        /// </summary>
        [DataMember]
        public virtual QuestionnaireAnswer ClientAnswer { get; set; }
    }
}
