/*
 * Holds optional criteria for selecting reservations: a client, an organization and a status type
 * id. Each is nullable so it can be left unset.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ReservationFilter
    {
        [DataMember]
        public int? ClientID { get; set; }
        [DataMember]
        public int? OrganizationID { get; set; }
        [DataMember]
        public short? FilterByStatusTypeID { get; set; }
    }
}
