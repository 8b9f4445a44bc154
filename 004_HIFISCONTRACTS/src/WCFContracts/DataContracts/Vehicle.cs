using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// PersonID is Required but non-nullable, so an omitted value arrives as 0 and passes. Make is
    /// the only Required string, so it must not be empty or whitespace. Year is a string capped at
    /// 4 characters, so only its length is checked, not that it is a valid year.
    /// </summary>
    [DataContract]
    public class Vehicle : BaseDataContract
    {
        /// <summary>
        /// Gets or sets the vehicle identifier.
        /// </summary>
        [DataMember]
        public int PeopleCarID { get; set; }

        /// <summary>
        /// Gets or sets the person identifier.
        /// </summary>
        [DataMember]
        [Required]
        public int PersonID { get; set; }

        /// <summary>
        /// Gets or sets the client identifier.
        /// </summary>
        [DataMember]
        public int ClientID { get; set; }

        /// <summary>
        /// Gets or sets the make.
        /// </summary>
        [DataMember]
        [Required]
        [StringLength(50)]
        public string Make { get; set; }

        /// <summary>
        /// Gets or sets the model.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        public string Model { get; set; }

        /// <summary>
        /// Gets or sets the year.
        /// </summary>
        [DataMember]
        [StringLength(4)]
        public string Year { get; set; }

        /// <summary>
        /// Gets or sets the colour.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        public string Colour { get; set; }

        /// <summary>
        /// Gets or sets the licence plate.
        /// </summary>
        [DataMember]
        [StringLength(15)]
        public string LicencePlate { get; set; }

        /// <summary>
        /// Gets or sets the date began.
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateStart { get; set; }

        /// <summary>
        /// Gets or sets the date ended.
        /// </summary>
        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }
    }
}
