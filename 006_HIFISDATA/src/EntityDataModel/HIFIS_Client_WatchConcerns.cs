/*
 * Entity Framework entity for a watch concern on a client, with a required type, an optional
 * probability and an open-ended period while DateEnd is null.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Client_WatchConcerns
    {
        [Key]
        public int ClientWatchConcernID { get; set; }
        public int ClientID { get; set; }
        public short WatchConcernTypeID { get; set; }
        /// <summary>
        /// No navigation is declared for the probability type.
        /// </summary>
        public Nullable<short> ProbabilityTypeID { get; set; }
        public System.DateTime DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public string Comments { get; set; }

        [ForeignKey("WatchConcernTypeID")]
        public virtual HIFIS_WatchConcernTypes HIFIS_WatchConcernTypes { get; set; }
    }
}
