using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Serialization;
using System;
namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Read Only Vitals of People.
    /// This read only vitals do not save, load or display metadata. Intentionally left off to reduce memory footprint.
    /// </summary>
    [DataContract]
    public class PeopleReadOnlyVitals
    {
        // ========VITALS========
        // ========VITALS========
        /// <summary>
        /// Person Identifier - calculated.
        /// </summary>
        [DataMember]
        public int  PersonID { get; set; }
        
        /// <summary>
        /// First Name of the person – string(50).
        /// </summary>
        [DataMember]
        public string FirstName { get; set; }
        
        /// <summary>
        /// Last Name of the person – string(50).
        /// </summary>
        [DataMember]
        public string LastName { get; set; }
        
        /// <summary>
        /// Middle Name of the person – string(100)
        /// </summary>
        [DataMember]
        public string MiddleName { get; set; }

        /// <summary>
        /// Gender of client's type identifier.  This is a value to be picked from  a hardcoded  list created by business by calling getLookup() API (_GenderType_SEL) using appropriate identifier.
        /// </summary>
        [DataMember]
        public short GenderID { get; set; }

        /// <summary>
        /// Cluster this person knows they are in.
        /// </summary>
        [DataMember]
        public short ClusterID { get; set; }

        /// <summary>
        /// Alias – string (50) – to capture any alias person identifies themselves by.
        /// </summary>
        [DataMember]

        public string Aka1 { get; set; }

        /// <summary>
        /// Alias – string (50) – to capture any alias person identifies themselves by.
        /// </summary>
        [DataMember]

        public string Aka2 { get; set; }

        /// <summary>
        /// Date of birth – DateTime
        /// </summary>
        [DataMember]
        public DateTime? DOB { get; set; }

        /// <summary>
        /// Date of Birth is firm
        /// </summary>
        [DataMember]
        public Boolean DOBDateFirmYNbool { get; set; }

        /// <summary>
        /// If DOB is unknown then stick in this aprox age.
        /// </summary>
        [DataMember]
        public short? AproximativeAge { get; set; }

        /// <summary>
        /// Only a flag travels here, not the image. This type has no DataAnnotations attributes, so
        /// the string lengths given in the summaries are not checked on it. Unlike PeopleVitals, it
        /// does not derive from BaseDataContract, and it names the gender field GenderID rather
        /// than GenderTypeID.
        /// </summary>
        [DataMember]
        public bool HasPicture { get; set; }

        // ========END VITALS========
        // ========END VITALS========

        /// <summary>
        /// Active YN value
        /// </summary>
        [DataMember]
        public string ActiveYN { get; set; }
    }
}
