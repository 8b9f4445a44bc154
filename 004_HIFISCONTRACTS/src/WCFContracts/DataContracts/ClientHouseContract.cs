/*
 * Carries one client-to-house link across a WCF boundary as integer identifiers plus a start and
 * optional end date; each property is serialized because it is marked as a data member.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientHouseContract : BaseDataContract
    {
        [DataMember]
        public int ClientHouseID { get; set; }

        [DataMember]
        public int HouseID { get; set; }

        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        public int HousePlacementID { get; set; }

        [DataMember]
        public int ClientHouseRelationTypeID { get; set; }

        [DataMember]
        [Required]
        public System.DateTime DateStart { get; set; }

        /// <summary>
        /// Nullable, so a link can be sent with no end date.
        /// </summary>
        [DataMember]
        public System.DateTime? DateEnd { get; set; }


    }
}
