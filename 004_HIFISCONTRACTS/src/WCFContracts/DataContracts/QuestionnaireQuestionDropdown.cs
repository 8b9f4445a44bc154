/*
 * Describes one pick-list entry for a questionnaire question: its own id, the QuestionID, two
 * names, an ActiveYN flag, and the questionnaire name, question number and question text.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class QuestionnaireQuestionDropdown : BaseDataContract
    {
        [DataMember]
        public int QuestionPickListID { get; set; }

        [DataMember]
        public int QuestionID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string NameF { get; set; }

        [DataMember]
        public string DDName { get; set; }

        [DataMember]
        public bool ActiveYN { get; set; }

        [DataMember]
        public string QuestionaireName { get; set; }

        /// <summary>
        /// QuestionNo is a byte, so it holds only values from 0 to 255.
        /// </summary>
        [DataMember]
        public byte QuestionNo { get; set; }

        [DataMember]
        public string Question { get; set; }

    }

}
