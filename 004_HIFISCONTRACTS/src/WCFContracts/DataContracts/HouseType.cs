using System;
using System.Runtime.Serialization;
using HIFIS.CONTRACTS.WCFContracts.HelperClasses;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Class contains a type of Housing type
    /// </summary>
    [DataContract]
    public class HouseType : BaseDataContract
    {
        /// <summary>
        /// Housing Type Name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// ID of Housing Type
        /// </summary>
        [DataMember]
        public int ID { get; set; }
    }
}
