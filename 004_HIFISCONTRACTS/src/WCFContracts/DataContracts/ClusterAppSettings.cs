/*
 * Pairs a list of application settings with a dictionary of cluster settings keyed by string,
 * whose values are typed as object.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class ClusterAppSettings
    {
        [DataMember]
        public List<AppSetting> ApplicationSettingsList { get; set; }

        [DataMember]
        public Dictionary<string, object> ClusterSettingsList { get; set; }
    }
}
