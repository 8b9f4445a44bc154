using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// CustomTable and CustomTableRecord can point at each other. These contracts are not marked
    /// IsReference, so an object graph that loops back to an object already written cannot be
    /// serialized.
    /// </summary>
    [DataContract]
    public class CustomTable : BaseDataContract
    {
        [DataMember]
        public int CustomTableID { get; set; }
        [DataMember]
        public short ModuleTypeID { get; set; }
        [DataMember]
        public short LayoutTypeID { get; set; }
        [DataMember]
        public string NameE { get; set; }
        [DataMember]
        public string NameF { get; set; }
        [DataMember]
        public string DisplayName { get; set; }
        [DataMember]
        public Nullable<short> Sequence { get; set; }
        [DataMember]
        public bool ActiveYN { get; set; }
        [DataMember]
        public bool AutoWidth { get; set; }
        [DataMember]
        public bool One2Many { get; set; }
        /// <summary>
        /// This property has no [DataMember], so the data contract serializer never sends it. It
        /// arrives empty whatever the sender set.
        /// </summary>
        public string ClientID { get; set; }
        [DataMember]
        public List<int> SelectedSPs { get; set; }

        [DataMember]
        public List<CustomTableField> Fields { get; set; }

        /// <summary>
        /// Holds Records assosciated with this table
        /// </summary>
        [DataMember]
        public CustomTablesForModuleAndRecord Records { get; set; }

    }

    [DataContract]
    public class CustomTableRecord : BaseDataContract
    {
        [DataMember]
        public int CustomTableLinkID { get; set; }
        [DataMember]
        public int RecordID { get; set; }
        /// <summary>
        /// Null means no client is set. The int IDs around it cannot be null and arrive as 0 when
        /// unset.
        /// </summary>
        [DataMember]
        public Nullable<int> ClientID { get; set; }
        [DataMember]
        public Nullable<int> PersonID { get; set; }
        [DataMember]
        public int CustomTableID { get; set; }

        /// <summary>
        /// CustomTable holds the definition of the custom table that this record is tied to. Check here for name and other definition values
        /// </summary>
        [DataMember]
        public CustomTable CustomTable { get; set; }

        /// <summary>
        /// RecordData holds the value associated to the definition in the CustomTable property
        /// </summary>
        [DataMember]
        public List<CustomTableFieldData> RecordData { get; set; }

        /// <summary>
        /// Client data class for the UI -  to know what fields go where, and with what special properties
        /// </summary>
        [DataMember]
        public List<CustomTableFieldDisplay> CustomTableFields { get; set; }
    }
}
