using System.Collections.Generic;
using System.Runtime.Serialization;
using HIFIS.CONTRACTS.WCFContracts.MessageContracts;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Api results return ClientQuestionnaireHistory wrapper for all client Questionnaires for the specified Client 
    /// </summary>
    [DataContract]
    public class ClientQuestionnaireHistory : BaseDataContract
    {
        /// <summary>
        /// Client ID
        /// </summary>
        [DataMember]
        public int ClientID { get; set; }

        /// <summary>
        /// List of Client Questionnaire
        /// </summary>
        [DataMember]
        public List<ClientQuestionnaire> ClientQuestionnaires { get; set; }
    }
}
