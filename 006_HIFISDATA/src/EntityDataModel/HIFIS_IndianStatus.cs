/*
 * Holds a client's treaty number along with optional province, band name and home reserve values
 * stored as bare keys. None of these links has a navigation property here.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_IndianStatus
    {
        [Key]
        public int IndianStatusID { get; set; }
        public int ClientID { get; set; }
        public string TreatyNumber { get; set; }
        public Nullable<short> ProvinceID { get; set; }
        public Nullable<short> BandNameType { get; set; }
        public Nullable<short> HomeReserveType { get; set; }
    }
}
