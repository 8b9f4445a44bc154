using System;
using System.Runtime.Serialization;
using NHIS.Models.Export;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class IndicatorExportTableData
    {
        [DataMember]
        public IndicatorType Type { get; set; }

        [DataMember]
        public int? TypeID { get; set; }

        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }
    }
}
