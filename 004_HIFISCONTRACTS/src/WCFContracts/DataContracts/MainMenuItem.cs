/*
 * Describes one main menu entry. It holds English and French names and positions, an active flag
 * string, tab and right IDs, a URL, a clickable flag string, and its parent and child items.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class MainMenuItem
    {
        [DataMember]
        public short? PositionE { get; set; }

        [DataMember]
        public short? PositionF { get; set; }

        [DataMember]
        public string ActiveYN { get; set; }

        [DataMember]
        public string NameE { get; set; }

        [DataMember]
        public string NameF { get; set; }

        [DataMember]
        public int ApplicationTabID { get; set; }

        [DataMember]
        public int? RightID { get; set; }

        /// <summary>
        /// Child items nest the same type, so a menu serializes as a tree; nothing here checks
        /// ParentItemID against the containing item.
        /// </summary>
        [DataMember]
        public List<MainMenuItem> ChildMenuItems { get; set; }

        [DataMember]
        public int? ParentItemID { get; set; }

        [DataMember]
        public string IsClickableYN { get; set; }

        [DataMember]
        public string URL { get; set; }
    }
}
