/*
 * Holds a client's birthplace as country, province and city identifiers, plus free-text province
 * and city values of up to 50 characters each.
 */
using HIFIS.CONTRACTS.WCFContracts.HelperClasses;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientCountry : BaseDataContract
    {
        [DataMember]
        public int ClientID { get; set; }
        [DataMember]
        public short? CountryOfBirth { get; set; }
        /// <summary>
        /// The RequiredIf expression demands ProvinceOfBirth only when CountryOfBirth equals the
        /// Canada or UnitedStates property. For any other country it stays optional.
        /// </summary>
        [DataMember]
        [RequiredIf("(CountryOfBirth == UnitedStates || CountryOfBirth ==  Canada)", "msgMissingProvinceOfBirth")] 
        public int? ProvinceOfBirth { get; set; }

        /// <summary>
        /// Not a DataMember, so it is never serialized. The RequiredIf expression above refers to
        /// it and to UnitedStates by name.
        /// </summary>
        public int Canada { get { return 1; } }

        public int UnitedStates { get { return 2; } }
        [DataMember]
        [StringLength(50)]
        public string ProvinceFreeText { get; set; }
        [DataMember]
        public int? CityOfBirth { get; set; }
        [DataMember]
        [StringLength(50)]
        public string CityFreeText { get; set; }

    }
}
