using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Used as Filter while searching Client Questionnaire Responses.
    /// </summary>
    [DataContract]
    public class QuestionnaireFilter
    {
        /// <summary>
        /// Client ID
        /// </summary>
        [DataMember]
        public Nullable<int> ClientID { get; set; }
        /// <summary>
        /// Organization ID
        /// </summary>
        [DataMember]
        public Nullable<int> OrganizationID { get; set; }
        /// <summary>
        /// Questionnaire ID
        /// </summary>
        [DataMember]
        public Nullable<int> QuestionnaireID { get; set; }
    }
}
