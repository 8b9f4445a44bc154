/*
 * One selectable value of a survey drop-down question, with bilingual names, roll-up and legacy
 * IDs, behaviour flags and the questions it affects, tied to a template or questionnaire.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [Serializable]
    [DataContract()]
    public class PitQuestionDropDown : BaseDataContract
    {
        /// <summary>
        /// Both affected-question lists start empty, so callers can add to them without a null
        /// check; a DataContractSerializer skips constructors, so a deserialized entry without
        /// these members has null lists instead.
        /// </summary>
        public PitQuestionDropDown() : base()
        {
            this.AffectedQuestions = new List<PitQuestion>();
            this.AffectedQuestionsIDs = new List<int>();
        }
        [DataMember()]
        public int QuestionPickListID { get; set; }
        [DataMember()]
        public int QuestionID { get; set; }
        [DataMember()]
        public int? RollupID { get; set; }
        [DataMember()]
        public string NameE { get; set; }
        [DataMember()]
        public string NameF { get; set; }
        [DataMember()]
        public string PitDropDownName { get; set; }
        [DataMember()]
        public Boolean ActiveYN { get; set; }
        [DataMember()]
        public bool IsRollupTo { get; set; }
        [DataMember()]
        public bool EmptyBehaviourYN { get; set; }
        [DataMember()]
        public bool AnsweredBehaviourYN { get; set; }
        [DataMember()]
        public short? DropDownActionTypeID { get; set; }
        [DataMember()]
        public short? Sequence { get; set; }
        [DataMember()]
        public int? LegacyID { get; set; }
        [DataMember()]
        public List<int> AffectedQuestionsIDs { get; set; }
        /// <summary>
        /// Holds full PitQuestion objects, and each of them may hold drop-downs with further
        /// affected questions, so the graph must not loop back on itself when it is serialized.
        /// </summary>
        [DataMember()]
        public List<PitQuestion> AffectedQuestions { get; set; }
        [DataMember()]
        public int? PitQuestionnaireID { get; set; }
        [DataMember()]
        public short? PitTemplateID { get; set; }
        [DataMember()]
        public string Question { get; set; }
        [DataMember()]
        public Byte QuestionNo { get; set; }
        [DataMember()]
        public Boolean IsLiveSurveyYN { get; set; }
    }
}
