/*
 * Link row tying a drop-down pick-list entry to a question it affects, keyed by a short ID and
 * holding both integer IDs.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;

    [DataContract()]
    public class PitDropDownAffectedQuestions : BaseDataContract
    {
        [DataMember()]
        public short DropDownAffectedQuestionID { get; set; }
        [DataMember()]
        public int QuestionID { get; set; }
        [DataMember()]
        public int QuestionPickListID { get; set; }
        public PitDropDownAffectedQuestions()
            : base()
        {
        }
    }
}
