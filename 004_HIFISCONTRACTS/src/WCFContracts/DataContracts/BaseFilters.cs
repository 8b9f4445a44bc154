/*
 * Common query criteria inherited by the filter contracts. They cover an inactive toggle,
 * free-text search, sort column and direction, client, organization and region IDs, and a date
 * window given as days past or as from/to dates.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class BaseFilters
    {
        [DataMember]
        public bool GetInactive { get; set; }

        [DataMember]
        public string StringSearch { get; set; }

        [DataMember]
        public string OrderColumn { get; set; }

        /// <summary>
        /// OrderDescending is nullable, so a caller can leave the sort direction unset.
        /// </summary>
        [DataMember]
        public bool? OrderDescending { get; set; }

        [DataMember]
        public int? ClientID { get; set; }

        [DataMember]
        public int? OrganizationID { get; set; }

        [DataMember]
        public int? GeoRegionID { get; set; }

        [DataMember]
        public double? DaysPast { get; set; }

        [DataMember]
        public DateTime? FromDate { get; set; }

        [DataMember]
        public DateTime? ToDate { get; set; }
    }
}
