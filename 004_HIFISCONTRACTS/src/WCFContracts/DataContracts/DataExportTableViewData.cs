/*
 * Bundles the tables of a data export for viewing. It holds a count, organization, custom
 * indicator and bed count history lists from the export models, and lists of admission, client,
 * turnaway and indicator rows.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class DataExportTableViewData
    {
        /// <summary>
        /// Only the four row lists start empty here. Organizations, CustomIndicators and
        /// BedCountHistory stay null until set, and DataContractSerializer does not run this
        /// constructor when it deserializes.
        /// </summary>
        public DataExportTableViewData()
        {
            Admissions = new List<AdmissionExportTableData>();
            Clients = new List<ClientExportTableData>();
            Turnaways = new List<TurnawayExportTableData>();
            Indicators = new List<IndicatorExportTableData>();
        }

        [DataMember]
        public int Count { get; set; }

        [DataMember]
        public List<NHIS.Models.Export.Organization> Organizations { get; set; }

        [DataMember]
        public List<NHIS.Models.Export.CustomIndicators> CustomIndicators { get; set; }

        [DataMember]
        public List<NHIS.Models.Export.BedCountHistory> BedCountHistory { get; set; }

        [DataMember]
        public List<AdmissionExportTableData> Admissions { get; set; }

        [DataMember]
        public List<ClientExportTableData> Clients { get; set; }

        [DataMember]
        public List<TurnawayExportTableData> Turnaways { get; set; }

        [DataMember]
        public List<IndicatorExportTableData> Indicators { get; set; }
    }
}
