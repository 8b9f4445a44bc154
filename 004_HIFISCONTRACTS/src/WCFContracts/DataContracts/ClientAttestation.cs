/*
 * Records a client attestation. It holds the client, organization and user, the date, a linked
 * audit log ID, an active flag and the inherited audit fields.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientAttestation : BaseDataContract
    {
        [DataMember]
        public int AttestationID { get; set; }

        [DataMember]
        public int ClientID { get; set; }

        [DataMember]
        public DateTime Date { get; set; }

        [DataMember]
        public int OrganizationID { get; set; }

        [DataMember]
        public int UserID { get; set; }

        [DataMember]
        public int AuditLogID { get; set; }

        [DataMember]
        public bool IsActive { get; set; }
    }
}
