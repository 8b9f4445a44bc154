using System;
using System.Runtime.Serialization;
using NHIS.Models.Export;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class IndicatorExportTableData
    {
        [DataMember]
        public string ClientID { get; set; }

        /// <summary>
        /// This property is excluded from the message. TypeValue below carries it under the fixed
        /// name Type, so renaming either property leaves the wire format unchanged.
        /// </summary>
        [IgnoreDataMember]
        public IndicatorType Type { get; set; }

        // The type travels as its code, so a value the enum does not name still reaches the caller.
        [DataMember(Name = "Type")]
        public int TypeValue { get { return (int)Type; } set { Type = (IndicatorType)value; } }

        [DataMember]
        public int? TypeID { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }
    }
}
