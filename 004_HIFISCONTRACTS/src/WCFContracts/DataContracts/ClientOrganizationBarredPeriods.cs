/*
 * Wrapper holding a list of organization links for client barred periods.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientOrganizationBarredPeriods : BaseDataContract
    {
        [DataMember]
        public List<ClientOrganizationBarredPeriod> ClientOrganizationBarredPeriodList { get; set; }

        /// <summary>
        /// The list starts empty so code can add to it directly. A deserialized instance skips this
        /// constructor.
        /// </summary>
        public ClientOrganizationBarredPeriods()
        {
            ClientOrganizationBarredPeriodList = new List<ClientOrganizationBarredPeriod>();
        }
    }
}
