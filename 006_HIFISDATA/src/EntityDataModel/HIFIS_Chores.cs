/*
 * Entity Framework entity for a chore assigned during a stay; only the stay has a navigation,
 * while ClientID is a plain column, and a null DateEnd leaves the chore ongoing.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Chores
    {
        [Key]
        public int ChoreID { get; set; }
        public int ClientID { get; set; }
        public long StayID { get; set; }
        public short ChoreTypeID { get; set; }
        public System.DateTime DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        /// <summary>
        /// Nullable running total of minutes.
        /// </summary>
        public Nullable<int> MinutesToDate { get; set; }
        public string Description { get; set; }

        [ForeignKey("StayID")]
        public virtual HIFIS_Stays HIFIS_Stays { get; set; }
    }
}
