/*
 * Link record tying one client barred period, by ClientBarredPeriodID, to one organization, under
 * its own OrganizationClientBarredPeriodID.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClientOrganizationBarredPeriod : BaseDataContract
    {
        [DataMember]
        public int OrganizationClientBarredPeriodID
        { get; set; }

        [DataMember]
        public int ClientBarredPeriodID
        { get; set; }
        [DataMember]
        public int OrganizationID
        { get; set; }

    }
}
