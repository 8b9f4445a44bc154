/*
 * A dated address assignment for a person. DateStart is required and DateEnd is nullable, so a row
 * may have no end date. Only the address side has a navigation.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_People_Addresses
    {
        [Key]
        public int PeopleAddressID { get; set; }
        public int PersonID { get; set; }
        public int AddressID { get; set; }
        public System.DateTime DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }

        [ForeignKey("AddressID")]
        public virtual HIFIS_Addresses HIFIS_Addresses { get; set; }
    }
}
