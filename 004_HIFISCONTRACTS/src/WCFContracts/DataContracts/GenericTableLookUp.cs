using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using HIFIS.CONTRACTS.WCFContracts.MessageContracts;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Generic Lookup Table value Datacontract
    /// </summary>
    [DataContract]
    public class GenericTableLookUp : BaseDataContract
    {
        /// <summary>
        /// Constructor to set the Default Value of Stratum to 1
        /// </summary>
        public GenericTableLookUp()
        {
            // A new instance starts at stratum 1, not 0. DataContractSerializer skips this
            // constructor, so a received value keeps whatever the message carried.
            Stratum = 1;
            // SelectedSPs is never null right after construction. A deserialized instance can
            // still hold null if the field was absent, because this constructor does not run then.
            SelectedSPs = new List<int>();
        }

        /// <summary>
        /// ID of the Generic Table Value
        /// </summary>
        [DataMember]
        public short ID { get; set; }
        /// <summary>
        /// French Name of the Generic Table Value
        /// </summary>
        [DataMember]
        public string NameF { get; set; }
        /// <summary>
        /// English Name of the Generic Table Value
        /// </summary>
        [DataMember]
        public string NameE { get; set; }
        /// <summary>
        /// Sequence of corresponding Generic Table Value
        /// </summary>
        [DataMember]
        public System.Nullable<short> Sequence { get; set; }
        /// <summary>
        /// Stratum of corresponding Generic Table Value
        /// </summary>
        [DataMember]
        public byte Stratum { get; set; }
        /// <summary>
        /// ID of the current Parent of corresponding Generic Table Value
        /// </summary>
        [DataMember]
        public System.Nullable<int> RollUpID { get; set; }
        /// <summary>
        /// Current Parent of Corresponding Generic Table Value
        /// </summary>
        [DataMember]
        public string RollUpName { get; set; }
        /// <summary>
        /// Organization ID in which Entry in Lookup/Generic table was created
        /// </summary>
        [DataMember]
        public System.Nullable<int> OwnerOrgID { get; set; }
       
        /// <summary>
        /// OrgID for per Org Tables
        /// </summary>
        [DataMember]
        public System.Nullable<int> OrgID { get; set; }

        /// <summary>
        /// Subscribed Organizations List only if IsSubscribed is true
        /// </summary>
        [DataMember]
        public List<OrgLookupDetails> SubscribedOrgs { get; set; }

        [DataMember]
        public List<int> SelectedSPs { get; set; }

        /// <summary>
        /// Active YN
        /// </summary>
        [DataMember]
        public string ActiveYN { get; set; }

        /// <summary>
        /// Indicates is corresponding Generic Table Value is Subscribed with an Organization(SubscribedYN)
        /// </summary>
        public bool IsSubscribed
        {
            // Null and 0 both count as not subscribed. This property has no [DataMember], so it is
            // not sent and each side works it out from OrgID.
            get { return ((OrgID != null) && (OrgID != 0)); }
        }

        /// <summary>
        /// Refers to what field is PlaceableYN (_PlaceableYN)
        /// </summary>
        [DataMember]
        public string placeableYN { get; set; }

        /// <summary>
        /// Desired Outcome Type (_DesiredOutcomeTypeID)
        /// </summary>
        [DataMember]
        public Nullable<short> DesiredOutcomeTypeID { get; set; }

        /// <summary>
        /// Group Type (_GroupTypeID)
        /// </summary>
        [DataMember]
        public Nullable<short> GroupTypeID { get; set; }
    }
}
