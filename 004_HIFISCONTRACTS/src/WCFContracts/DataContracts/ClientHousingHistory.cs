/*
 * Describes one housing stay of a client: the house ID with an optional nested HousingUnit, start
 * and end dates, the placement and retention records and organizations attached to it, last rent,
 * contact numbers and email, subsidies and income. Flags such as ActiveHousingPlacement,
 * HasActiveHousingRetention and MostRecentHistory are plain values set by whoever fills the
 * object; nothing here derives them from the dates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientHousingHistory : BaseDataContract
    {
        [DataMember]
        public int ClientHouseID { get; set; }

        [DataMember]
        public int? HouseID { get; set; }

        [DataMember]
        public HousingUnit HouseDetails { get; set; }
        
        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        [Required]
        public DateTime DateStart { get; set; }

        [DataMember]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        public int? HousePlacementID { get; set; }

        [DataMember]
        public int? HouseRetentionID { get; set; }

        /// <summary>
        /// HousePlacementServiceID is a long, the same width as GoodsAndServices.ServiceID.
        /// </summary>
        [DataMember]
        public long? HousePlacementServiceID { get; set; }

        [DataMember]
        public bool HousePlacementFollowUpCompleted { get; set; }

        [DataMember]
        public int? HousePlacementOrgID { get; set; }

        [DataMember]
        public decimal? LastRent { get; set; }

        [DataMember]
        public string Telephone1 { get; set; }

        [DataMember]
        public string Telephone1Ext { get; set; }

        [DataMember]
        public string Telephone2 { get; set; }

        [DataMember]
        public string MobilePhone { get; set; }

        [DataMember]
        public bool ActiveHousingPlacement { get; set; }

        [DataMember]
        public bool HasActiveHousingRetention { get; set; }

        /// <summary>
        /// ActiveDateStart and ActiveDateEnd are separate nullable values and are not tied to
        /// DateStart and DateEnd by this class.
        /// </summary>
        [DataMember]
        public DateTime? ActiveDateStart { get; set; }

        [DataMember]
        public DateTime? ActiveDateEnd { get; set; }

        [DataMember]
        public string Email { get; set; }

        /// <summary>
        /// With no constructor, Subsidies is null on a new instance until something assigns a list.
        /// </summary>
        [DataMember]
        public List<HousingSubsidy> Subsidies { get; set; }

        [DataMember]
        public decimal ClientIncome { get; set; }

        [DataMember]
        public bool HasDependencies { get; set; }

        [DataMember]
        public bool MostRecentHistory { get; set; }

        [DataMember]
        public int? HouseRetentionOrgID { get; set; }
    }
}
