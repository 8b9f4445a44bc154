/*
 * Data contract linking one client to one language. It carries an ID and text for the usage type,
 * and a flag for whether that language is used for service.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientLanguage : BaseDataContract
    {
        [DataMember]
        [Required]
        public int ClientLanguageID { get; set; }

        [DataMember]
        [Required]
        public Int16 LanguageUsageTypeID { get; set; }

        [DataMember]
        public string LanguageUsageType { get; set; }

        [DataMember]
        [Required]
        public int ClientID { get; set; }
        
        [DataMember]
        [Required]
        public bool IsLanguageOfService { get; set; }

        [DataMember]
        [Required]
        public Int16 LanguageID { get; set; }

        [DataMember]
        public string Language { get; set; }

        /// <summary>
        /// Sets the flag explicitly. DataContractSerializer does not run this constructor when it
        /// rebuilds an instance from a message.
        /// </summary>
        public ClientLanguage()
        {
            IsLanguageOfService = false;
        }
    }
}
