/*
 * Records one schooling entry for a client: the place and school, education level, start and
 * optional end dates, completion flag and comments. Display names and the Place object travel
 * alongside the IDs.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientEducationLevel : BaseDataContract
    {
        /// <summary>
        /// Required on the int, short and DateTime members here cannot fail, because these values
        /// are never null. So 0 and DateTime.MinValue both pass.
        /// </summary>
        [DataMember]
        [Required]
        public int ClientEducationLevelID { get; set; }

        [DataMember]
        [Required]
        public int ClientID { get; set; }

        [DataMember]
        [Required]
        public int PlaceID { get; set; }

        [DataMember]
        public string SchoolName { get; set; }

        [DataMember]
        [Required]
        public short EducationLevelTypeID { get; set; }

        [DataMember]
        public string EducationLevelTypeName { get; set; }

        [DataMember]
        [Required]
        [DataType(DataType.DateTime)]
        public DateTime DateStart { get; set; }

        [DataMember]
        public bool CompletedYN { get; set; }

        /// <summary>
        /// Comments longer than 2000 characters fail validation, while null passes.
        /// </summary>
        [DataMember]
        [StringLength(2000)]
        public string Comments { get; set; }

        [DataMember]
        public string PlaceName { get; set; }

        [DataMember]
        [DataType(DataType.DateTime)]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        public Place Place { get; set; }

    }
}
