/*
 * Link row placing one question in one template, identified by its own integer ID and holding the
 * short template ID and the question ID.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [Serializable]
    [DataContract()]
    public class PitTemplateQuestion : BaseDataContract
    {
        [DataMember()]
        public int PitTemplateQuestionID { get; set; }
        [DataMember()]
        public short PitTemplateID { get; set; }
        [DataMember()]
        public int QuestionID { get; set; }
        public PitTemplateQuestion() : base()
        {

        }
    }
}
