/*
 * Serializable data contract for one activity recorded under a service: its activity type and
 * display name, a start time with an optional end, an optional duration in minutes, and optional
 * unit cost and price.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Activity : BaseDataContract
    {
        [DataMember]
        public long ServiceID { get; set; }

        [DataMember]
        public int ActivitiesID { get; set; }

        [DataMember]
        public int? Minutes { get; set; }

        [DataMember]
        public short ActivitiesTypeID { get; set; }

        [DataMember]
        public DateTime DateStart { get; set; }

        [DataMember]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        public int GoodsActivitiesID { get; set; }

        /// <summary>
        /// Cost and price are nullable, so an absent value stays distinct from a zero amount.
        /// </summary>
        [DataMember]
        public decimal? UnitCost { get; set; }

        [DataMember]
        public decimal? UnitPrice { get; set; }

        [DataMember]
        public string ActivitiesTypeName { get; set; }
    }
}
