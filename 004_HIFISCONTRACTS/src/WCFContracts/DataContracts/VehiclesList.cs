/*
 * Returns the vehicles of one person and client as a list of Vehicle entries named Cars.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class VehiclesList
    {
        [DataMember]
        public int PersonID { get; set; }
        [DataMember]
        public int ClientID { get; set; }
        [DataMember]
        public List<Vehicle> Cars { get; set; }
    }
}
