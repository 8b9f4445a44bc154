/*
 * Carries one audit log entry between the service and its callers as a WCF data contract. It
 * records who acted (user, person, organization and client, by ID and by name), where the action
 * happened (module, URL, controller, action and IP address), and what happened (message, success
 * flag and search value). It also inherits the creation and update fields from BaseDataContract.
 */
using System;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class Audit : BaseDataContract
    {
        [DataMember]
        public int AuditLogID { get; set; }

        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string OrgName { get; set; }

        [DataMember]
        public string ClientName { get; set; }

        [DataMember]
        public string ModuleName { get; set; }

        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// Timestamp is a non-nullable DateTime, so an entry built without setting it serializes
        /// DateTime.MinValue instead of being absent.
        /// </summary>
        [DataMember]
        public DateTime Timestamp { get; set; }

        [DataMember]
        public int? UserID { get; set; }

        [DataMember]
        public int? ClientID { get; set; }

        [DataMember]
        public int? OrgID { get; set; }

        [DataMember]
        public int? PersonID { get; set; }

        [DataMember]
        public string PersonName { get; set; }

        [DataMember]
        public string IPAddress { get; set; }

        [DataMember]
        public string URL { get; set; }

        [DataMember]
        public string Controller { get; set; }

        [DataMember]
        public string Action { get; set; }

        [DataMember]
        public int? AuditMessageID { get; set; }

        [DataMember]
        public short? ModuleTypeID { get; set; }

        [DataMember]
        public bool SuccessYN { get; set; }

        [DataMember]
        public string SearchValue { get; set; }
    }
}
