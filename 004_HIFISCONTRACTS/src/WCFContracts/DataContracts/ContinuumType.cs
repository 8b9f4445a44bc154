using System;
using System.Runtime.Serialization;
using HIFIS.CONTRACTS.WCFContracts.HelperClasses;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Class contains a type of Housing Continuum type
    /// </summary>
    [DataContract]
    public class ContinuumType : BaseDataContract
    {
        /// <summary>
        /// ID of Housing Type
        /// </summary>
        [DataMember]
        public int ContinuumTypeId { get; set; }

        /// <summary>
        /// Housing Type in English
        /// </summary>
        [DataMember]
        public string NameEn { get; set; }

        /// <summary>
        /// Housing Type in French
        /// </summary>
        [DataMember]
        public string NameFr { get; set; }
    }
}
