using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class SideMenuListContract
    {
        [DataMember]
        public List<SideMenuContract> SideMenuList { get; set; }
    }
}
