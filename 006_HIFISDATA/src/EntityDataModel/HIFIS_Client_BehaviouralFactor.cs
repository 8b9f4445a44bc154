/*
 * Entity Framework entity for a behavioural factor noted on a client, with optional dates and
 * probability; only the factor type has a navigation.
 */
namespace HIFIS.DATA.EntityDataModel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class HIFIS_Client_BehaviouralFactor
    {
        [Key]
        public int ClientBehaviouralFactorID { get; set; }
        public int ClientID { get; set; }
        /// <summary>
        /// The property is spelled BehavioralTypeID while the navigation type is spelled
        /// Behavioural; the ForeignKey attribute links them by this exact name.
        /// </summary>
        public short BehavioralTypeID { get; set; }
        public Nullable<System.DateTime> DateStart { get; set; }
        public Nullable<System.DateTime> DateEnd { get; set; }
        public string Comments { get; set; }
        public Nullable<short> ProbabilityTypeID { get; set; }

        [ForeignKey("BehavioralTypeID")]
        public virtual HIFIS_BehaviouralFactorTypes HIFIS_BehaviouralFactorTypes { get; set; }
    }
}
