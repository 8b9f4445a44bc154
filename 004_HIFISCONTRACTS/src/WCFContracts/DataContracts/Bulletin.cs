/*
 * Carries one bulletin across the WCF service boundary: its priority, subject, text and date
 * range, the owning organization and person with their display names, and the linked client
 * records, service provider IDs and client IDs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Bulletin : BaseDataContract
    {
        public Bulletin()
        {
            // Only BulletinsClient starts as an empty list; ServiceProviders and ClientIDs start
            // null. DataContractSerializer skips constructors when deserializing, so a received
            // Bulletin may still hold a null list.
            BulletinsClient = new List<BulletinsClient>();
        }

        [DataMember]
        public List<int> ServiceProviders { get; set; }

        [DataMember]
        public int BulletinID { get; set; }

        [DataMember]
        public short BulletinPriorityTypeID { get; set; }

        [DataMember]
        public string BulletinPriorityTypeName { get; set; }

        [DataMember]
        public string Subject { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DateTime DateStart { get; set; }

        /// <summary>
        /// DateEnd may be null, while DateStart always holds a value.
        /// </summary>
        [DataMember]
        public DateTime? DateEnd { get; set; }

        [DataMember]
        public int? OwnerOrgID { get; set; }

        [DataMember]
        public string OwnerOrgName { get; set; }

        [DataMember]
        public int? OnBehalfOfPersonID { get; set; }

        [DataMember]
        public string OnBehalfOfPersonName { get; set; }

        [DataMember]
        public List<BulletinsClient> BulletinsClient { get; set; }

        [DataMember]
        public int NewServiceProviderID { get; set; }

        [DataMember]
        public List<int> ClientIDs { get; set; }
    }
}
