/*
 * Describes one survey question in a template or questionnaire: its bilingual text, type,
 * sequence, enable and lock flags, parent link, and the drop-down values and questions it affects.
 * Questions nest: a question lists affected PitQuestion objects directly, and also through each
 * PitQuestionDropDown in DropdownValues, which holds its own affected questions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [Serializable]
    [DataContract()]
    public class PitQuestion : BaseDataContract
    {
        [DataMember()]
        public Guid? QuestionGUID { get; set; }
        [DataMember()]
        public int QuestionID { get; set; }
        [DataMember()]
        public short QuestionCategorytTypeID { get; set; }
        [DataMember()]
        public byte QuestionNo { get; set; }
        [DataMember()]
        public short QuestionTypeID { get; set; }
        [DataMember()]
        public string QuestionTypeName { get; set; }
        [DataMember()]
        public string Question { get; set; }
        [DataMember()]
        public string QuestionF { get; set; }
        [DataMember()]
        public string PitQuestionName { get; set; }
        [DataMember()]
        public Boolean ActiveYN { get; set; }
        [DataMember()]
        public Boolean InitiallyEnabledYN { get; set; }
        /// <summary>
        /// Nullable, unlike the other flags, so an unset value stays null instead of false.
        /// </summary>
        [DataMember()]
        public Boolean? MultipleAnswersYN { get; set; }
        [DataMember()]
        public Boolean LockedYN { get; set; }
        [DataMember()]
        public short? QuestionActionTypeID { get; set; }
        /// <summary>
        /// Affected questions appear both as IDs and as objects. The contract does not set
        /// IsReference, so a question reached twice is written twice, and a cycle back to an
        /// ancestor makes serialization fail.
        /// </summary>
        [DataMember()]
        public List<int> AffectedQuestionsIDs { get; set; }
        [DataMember()]
        public List<PitQuestion> AffectedQuestions { get; set; }
        [DataMember()]
        public int? ParentOfQuestionID { get; set; }
        [DataMember()]
        public string ParentQuestionSequenceLabel { get; set; }
        [DataMember()]
        public int? FromTemplateQuestionID { get; set; }
        [DataMember()]
        public short? PitTemplateID { get; set; }
        [DataMember()]
        public int? PitQuestionnaireID { get; set; }
        [DataMember()]
        public string SequenceLabel { get; set; }
        [DataMember()]
        public short SequenceNo { get; set; }
        [DataMember()]
        public Boolean EventSelectable { get; set; }
        [DataMember()]
        public Boolean HiddenHomelessness { get; set; }
        [DataMember()]
        public List<PitQuestionDropDown> DropdownValues { get; set; }
        public PitQuestion() : base()
        {
        }
    }
}
