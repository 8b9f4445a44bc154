/*
 * Criteria for querying a custom table by field position rather than by column name. They include
 * text and boolean search strings, arrays of field types and positions, a maximum position, and a
 * sort position and direction.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class CustomTableFilters
    {
        [DataMember]
        public string StringSearch { get; set; }

        [DataMember]
        public int MaxFieldPosition { get; set; }

        [DataMember]
        public string BoolSearch { get; set; }

        [DataMember]
        public int[] FieldTypesArray { get; set; }

        [DataMember]
        public int[] FieldPositionArray { get; set; }

        [DataMember]
        public int OrderFieldPosition { get; set; }

        [DataMember]
        public bool? OrderDescending { get; set; }

        [DataMember]
        public int OrderColumnPosition { get; set; }
    }
}
