using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Used to hold custom table links.
    /// </summary>
    [DataContract]
    public class CustomTableLink : BaseDataContract
    {
        /// <summary>
        /// Used to hold CustomTableLinkID.
        /// </summary>
        [DataMember]
        public int CustomTableLinkID { get; set; }

        /// <summary>
        /// A null list and an empty list serialize differently, so a link with no values can arrive
        /// either way. CustomTableRecordList.RecordData holds these links, and each link holds its
        /// own rows, which gives two levels of lists per table.
        /// </summary>
        [DataMember]
        public List<CustomTableFieldData> RecordData { get; set; }
    }

    /// <summary>
    /// Used to hold custom table record list.
    /// </summary>
    [DataContract]
    public class CustomTableRecordList
    {
        /// <summary>
        /// Used to hold RecordID.
        /// </summary>
        [DataMember]
        public int RecordID { get; set; }

        /// <summary>
        /// Used to hold CustomTableID.
        /// </summary>
        [DataMember]
        public int CustomTableID { get; set; }

        /// <summary>
        /// Used to hold CustomTableDisplayName.
        /// </summary>
        [DataMember]
        public string CustomTableDisplayName { get; set; }

        /// <summary>
        /// Used to hold CustomTableFields.
        /// </summary>
        [DataMember]
        public List<CustomTableFieldDisplay> CustomTableFields { get; set; }

        /// <summary>
        /// Used to hold CustomTableData.
        /// </summary>
        [DataMember]
        public List<CustomTableLink> RecordData { get; set; }

        /// <summary>
        /// Used to hold IsOneToMany.
        /// </summary>
        [DataMember]
        public bool IsOneToMany { get; set; }

        /// <summary>
        /// Used to hold ModuleTypeID.
        /// </summary>
        [DataMember]
        public short ModuleTypeID { get; set; }

        /// <summary>
        /// Used to hold Sequence.
        /// </summary>
        [DataMember]
        public Nullable<short> Sequence { get; set; }
    }
}
