/*
 * Carries one client's link to an encampment, with the name, gender and age shown for that client.
 */
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Runtime.Serialization;

    [DataContract()]
    public class EncampmentClient : BaseDataContract 
    {
        [Required()]
        [DataMember()]
        public int EncampmentID { get; set; }

        [Required()]
        [DataMember()]
        public int ClientID { get; set; }

        /// <summary>
        /// Required rejects null, empty and whitespace-only strings, so StillPresentYN and both
        /// names must hold text when validated.
        /// </summary>
        [DataMember()]
        [System.ComponentModel.DataAnnotations.Required]
        public string StillPresentYN { get; set; }

        [DataMember()]
        [System.ComponentModel.DataAnnotations.Required]
        public string FirstName { get; set; }

        [DataMember()]
        [System.ComponentModel.DataAnnotations.Required]
        public string LastName { get; set; }

        [DataMember()]
        [System.ComponentModel.DataAnnotations.Required]
        public short GenderTypeID { get; set; }

        /// <summary>
        /// Age is nullable, so Required does take effect here and rejects a missing age.
        /// </summary>
        [DataMember()]
        [System.ComponentModel.DataAnnotations.Required]
        public Nullable<short> Age { get; set; }
    }
}
