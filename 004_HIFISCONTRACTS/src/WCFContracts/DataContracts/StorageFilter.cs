/*
 * Nullable criteria for filtering stored items by client, organization and days past.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class StorageFilter
    {
        [DataMember]
        public int? ClientID { get; set; }

        [DataMember]
        public int? OrganizationID { get; set; }

        [DataMember]
        public bool? ShowAll { get; set; }

        [DataMember]
        public double? DaysPast { get; set; }

        /// <summary>
        /// Deserialization skips this constructor, so a received filter without ShowAll holds null,
        /// not true.
        /// </summary>
        public StorageFilter()
        {
            ShowAll = true;
        }
    }
}
