/*
 * Defines a lookup table description with its list of generic entries, and a container that groups
 * custom table records and available custom tables for one record and module type.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class LookupTable : BaseDataContract
    {

        /// <summary>
        /// The constructor starts Lookups as an empty list so entries can be added without a null
        /// check. Deserialization skips constructors, so a received instance may still hold a null
        /// Lookups.
        /// </summary>
        public LookupTable() 
        {
            Lookups = new List<GenericTableLookUp>();
        }

        [DataMember]
        public int LookupTablesID { get; set; }

        [DataMember]
        public string KeyNameE { get; set; }

        [DataMember]
        public string KeyNameF { get; set; }

        [DataMember]
        public string TableName { get; set; }

        [DataMember]
        public string ExcludedYN { get; set; }

        [DataMember]
        public string ModuleUsedIn { get; set; }


        [DataMember]
        public List<GenericTableLookUp> Lookups { get; set; }
    }

    [DataContract]
    public class CustomTablesForModuleAndRecord
    {


        [DataMember]
        public int RecordID { get; set; }

        [DataMember]
        public short ModuleType { get; set; }

        [DataMember]
        public List<CustomTableRecordList> RecordsList { get; set; }

        [DataMember]
        public List<ListItem> CustomTablesList { get; set; }

    }
}
