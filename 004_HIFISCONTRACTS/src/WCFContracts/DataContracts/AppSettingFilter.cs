/*
 * Two flags that choose settings by their active and editable state.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class AppSettingFilter
    {
        [DataMember]
        public bool GetActive { get; set; }

        [DataMember]
        public bool GetEditable { get; set; }
    }
}
