/*
 * Holds a client id and an optional country of birth, which becomes required when a sibling flag
 * is set.
 */
using HIFIS.CONTRACTS.WCFContracts.HelperClasses;
using System.Runtime.Serialization;
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    public class TestDataContract : BaseDataContract
    {
        [DataMember]
        public int ClientID { get; set; }

        /// <summary>
        /// The condition names CountryOfBirthMandatory as text, so renaming that property means
        /// changing this string too.
        /// </summary>
        [DataMember]
        [RequiredIf("(CountryOfBirthMandatory == true)", "msgMissingCountryOfBirth")]
        public int? CountryOfBirth { get; set; }

        [DataMember]
        public bool CountryOfBirthMandatory { get; set; }
    }
}
