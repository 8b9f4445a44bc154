/*
 * Records a vehicle tied to a person through PersonID, with no navigation back. Year is a string,
 * so its type does not range-check it as a number, and both dates are optional.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_PeopleCars
    {
        [Key]
        public int PeopleCarID { get; set; }
        public int PersonID { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Year { get; set; }
        public string Colour { get; set; }
        public string LicencePlate { get; set; }
        public Nullable<System.DateTime> DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
    }
}
