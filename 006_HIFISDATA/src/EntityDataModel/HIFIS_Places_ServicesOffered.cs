/*
 * Maps which service types a place offers, as a two-part key with no other data.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Places_ServicesOffered
    {
        /// <summary>
        /// Column Order fixes the key order, so DbSet.Find takes (PlaceID, ServicesOfferedTypeID),
        /// for example Find(12, (short)3).
        /// </summary>
        [Key, Column(Order = 0)]
        public int PlaceID { get; set; }
        [Key, Column(Order = 1)]
        public short ServicesOfferedTypeID { get; set; }
    }
}
