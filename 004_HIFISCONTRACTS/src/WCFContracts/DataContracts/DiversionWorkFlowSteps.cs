/*
 * Describes one diversion workflow step by ID. It gives the title and description in English and
 * French and also as single Title and Description values, and nothing here sets one from the
 * others.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class DiversionWorkFlowSteps : BaseDataContract
    {
        [DataMember]
        public short StepID { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string TitleE { get; set; }

        [DataMember]
        public string TitleF { get; set; }

        [DataMember]
        public string DescriptionE { get; set; }

        [DataMember]
        public string DescriptionF { get; set; }
    }
}
