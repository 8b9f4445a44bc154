using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class SideMenuContract
    {
        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string ActionName { get; set; }

        [DataMember]
        public string ControllerName { get; set; }

        [DataMember]
        public string HasParamsYN { get; set; }

        [DataMember]
        public string HasShortcutYN { get; set; }

        [DataMember]
        public string ShortcutActionName { get; set; }

        [DataMember]
        public string ShortcutControllerName { get; set; }

        [DataMember]
        public int? ParrentItemID { get; set; }

        [DataMember]
        public int RightID { get; set; }

        [DataMember]
        public int MVCViewMenuItemID { get; set; }

        [DataMember]
        public short Position { get; set; }

        [DataMember]
        public short? PositionF { get; set; }

        [DataMember]
        public List<SideMenuParameter> Parameters { get; set; }

        [DataMember]
        public List<SideMenuContract> SubMenutItems { get; set; }
    }
}
