/*
 * Stores one house photo as raw bytes with its MIME type, file name, date and comments.
 * HIFIS_Houses exposes these rows through its HIFIS_HousePhotos collection.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_HousePhotos
    {
        [Key]
        public long HousePhotoID { get; set; }
        public int HouseID { get; set; }
        public System.DateTime PhotoDate { get; set; }
        public byte[] PhotoImage { get; set; }
        public string MIMEType { get; set; }
        public string FileName { get; set; }
        public string Comments { get; set; }
    }
}
