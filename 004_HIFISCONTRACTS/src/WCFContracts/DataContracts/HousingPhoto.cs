/*
 * Carries one photo of a housing unit over WCF. It includes the image bytes, their MIME type and
 * file name, the photo and unit identifiers, the date, and comments of up to 2000 characters.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class HousingPhoto : BaseDataContract
    {
        [DataMember]
        public Byte[] PhotoImage { get; set; }

        [DataMember]
        public long HousePhotoID { get; set; }

        [DataMember]
        public int HouseID { get; set; }

        [DataMember]
        public DateTime PhotoDate { get; set; }

        [DataMember]
        [StringLength(2000)]
        public string Comments { get; set; }

        [DataMember]
        public string MimeType { get; set; }

        [DataMember]
        public string FileName { get; set; }
    }
}
