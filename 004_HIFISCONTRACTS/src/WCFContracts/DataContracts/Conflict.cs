using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Conflict : HIFIS.CONTRACTS.WCFContracts.DataContracts.BaseDataContract
    {
        /// <summary>
        /// [Required] on the non-nullable ints, shorts and bools in this type always passes, so 0
        /// or false are accepted.
        /// </summary>
        [DataMember]
        [Required]
        public int ConflictID { get; set; }

        /// <summary>
        /// REQUIRED upon querying the conflict module.  this is the "LoginOrgID" upon login.  
        /// If one does not exist, it does not hurt to just pass in "OrganizationID" of the person
        /// using this client app.
        /// </summary>
        [DataMember]
        public int? OrgID { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }

        /// <summary>
        /// list of selected values for ID type
        /// </summary>
        [DataMember]
        public List<short> ConflictTypeIDs
        {
            // Neither list is initialized by this type, so callers must handle null.
            get;
            set;
        }

        /// <summary>
        /// list of selected values for location type IDs
        /// </summary>
        [DataMember]
        public List<short> LocationTypeIDs
        {
            get;
            set;
        }

        /// <summary>
        /// FirstClientID is not [Required] while FirstPersonID is. An unset FirstClientID arrives
        /// as 0.
        /// </summary>
        [DataMember]
        public int FirstClientID { get; set; }

        [DataMember]
        [Required]
        public int FirstPersonID { get; set; }

        [DataMember]
        public string FirstPersonName { get; set; }

        [DataMember]
        [Required]
        public bool FirstIsVictimYN { get; set; }

        [DataMember]
        [Required]
        public int SecondPersonID { get; set; }

        [DataMember]
        public string SecondPersonName { get; set; }

        [DataMember]
        [Required]
        public bool SecondIsVictimYN { get; set; }

        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }

        /// <summary>
        /// DateEnd may be null, and nothing here checks that it is after DateStart.
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        [Required]
        public short IntensityTypeID { get; set; }

        [DataMember]
        public short? ProbabilityTypeID { get; set; }

        [DataMember]
        public short? RelationshipTypeID { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string Comments { get; set; }

        /// <summary>
        /// These four referral lists are independent; this type enforces no matching length or
        /// order between IDs and names.
        /// </summary>
        [DataMember]
        public List<int> ReferredToIDs { get; set; }

        [DataMember]
        public List<int> ReferredByIDs { get; set; }

        [DataMember]
        public List<string> ReferredToNames { get; set; }

        [DataMember]
        public List<string> ReferredByNames { get; set; }

        [DataMember]
        public short? FromReferrerGeoID { get; set; }

        [DataMember]
        public short? ToReferrerGeoID { get; set; }
        
    }
}
