/*
 * One language entry for a person, linking person and language IDs with a usage type and a flag
 * for whether it is the language of service.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class PeopleLanguage : BaseDataContract
    {
        /// <summary>
        /// Required on these non-nullable numbers and on the bool can never fail, since they cannot
        /// be null, so zero or false passes validation.
        /// </summary>
        [DataMember()]
        [Required()]
        public int PersonLanguageID { get; set; }

        [DataMember()]
        [Required()]
        public short LanguageUsageTypeID { get; set; }

        [DataMember()]
        public string LanguageUsageType { get; set; }

        [DataMember()]
        [Required()]
        public int PersonID { get; set; }

        [DataMember()]
        [Required()]
        public bool IsLanguageOfService { get; set; }

        [DataMember()]
        [Required()]
        public short LanguageID { get; set; }

        [DataMember()]
        public string Language { get; set; }

        public PeopleLanguage()
            : base()
        {
            this.IsLanguageOfService = false;
        }
    }
}
