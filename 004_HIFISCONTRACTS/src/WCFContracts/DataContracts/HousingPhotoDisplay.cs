/*
 * Carries a housing photo's identifiers, date and comments, but none of HousingPhoto's image
 * bytes, MIME type or file name.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class HousingPhotoDisplay : BaseDataContract
    {
        [DataMember]
        public long HousePhotoID { get; set; }

        [DataMember]
        public int HouseID { get; set; }

        [DataMember]
        public DateTime PhotoDate { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string Comments { get; set; }
    }
}
