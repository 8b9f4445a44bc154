using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Vitals of People
    /// </summary>
    [DataContract]
    public class PeopleVitals : BaseDataContract
    {
        // ========VITALS========
        // ========VITALS========
        /// <summary>
        /// Person Identifier - calculated.
        /// </summary>
        [DataMember]
        [Required]
        public int  PersonID { get; set; }
        
        /// <summary>
        /// First Name of the person – string(50).
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(50)]
        public string FirstName { get; set; }
        
        /// <summary>
        /// Last Name of the person – string(50).
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(50)]
        public string LastName { get; set; }
        
        /// <summary>
        /// Middle Name of the person – string(50)
        /// </summary>
        [DataMember]
        [StringLength(50)]
        public string MiddleName { get; set; }

        /// <summary>
        /// FirstName + LastName + Middle Name + AKA1 + AKA2
        /// </summary>
        [DataMember]
        public string MetaDataSearch { get; set; }
        
        /// <summary>
        /// Gender of client's type identifier.  This is a value to be picked from  a hardcoded  list created by business by calling getLookup() API (_GenderType_SEL) using appropriate identifier.
        /// </summary>
        [DataMember]
        [Required]
        public short GenderTypeID { get; set; }

        /// <summary>
        /// Alias – string (50) – to capture any alias person identifies themselves by.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        public string Aka1 { get; set; }

        /// <summary>
        /// Alias – string (50) – to capture any alias person identifies themselves by.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        public string Aka2 { get; set; }

        /// <summary>
        /// Date of birth – DateTime
        /// </summary>
        [DataMember]
        public DateTime? DOB { get; set; }

        /// <summary>
        /// This is a non-nullable bool, so an omitted value reads as false: "not firm" and "not
        /// supplied" look the same. Nothing here links it to DOB or AproximativeAge, so a firm flag
        /// can arrive with a null DOB. [Required] on PersonID and GenderTypeID does not reject 0,
        /// as both are value types. MetaDataSearch is not built from the names in this class.
        /// </summary>
        [DataMember]
        public Boolean DOBDateFirmYNbool { get; set; }

        /// <summary>
        /// If DOB is unknown then stick in this aprox age.
        /// </summary>
        [DataMember]
        public short? AproximativeAge { get; set; }

        /// <summary>
        /// Role identifiers of the person
        /// </summary>
        [DataMember]
        public List<short> RolesID { get; set; }

        // ========END VITALS========
        // ========END VITALS========

        /// <summary>
        /// Active YN value
        /// </summary>
        [DataMember]
        public string ActiveYN { get; set; }
    }
}
