/*
 * One stored application setting: its key and value as strings, its ID and type, names in English
 * and French, and the active and editable flags, which are kept as strings rather than bool.
 */
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class AppSetting : BaseDataContract
    {
        [DataMember]
        public string SettingKey { get; set; }

        [DataMember]
        public string SettingValue { get; set; }

        [DataMember]
        public int SettingID { get; set; }

        [DataMember]
        public short SettingTypeID { get; set; }

        [DataMember]
        public string NameE { get; set; }

        [DataMember]
        public string NameF { get; set; }

        [DataMember]
        public string ActiveYN { get; set; }

        [DataMember]
        public string EditableYN { get; set; }
    }
}
