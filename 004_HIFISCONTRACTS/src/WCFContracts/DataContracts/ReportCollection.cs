/*
 * Groups report lists for transfer, with archived reports also held in a dictionary of lists keyed
 * by string, plus a marketplace availability flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract()]
    public class ReportCollection : BaseDataContract
    {
        [DataMember()]
        public List<Report> HIFISReportList { get; set; }
        [DataMember()]
        public List<Report> CustomReportList { get; set; }
        [DataMember()]
        public List<Report> HIFISReportArchivedList { get; set; }
        /// <summary>
        /// No constructor creates any of the lists or the dictionary, so each stays null until it
        /// is assigned.
        /// </summary>
        [DataMember()]
        public Dictionary<string, List<Report>> ArchivedReportList { get; set; }
        [DataMember()]
        public Boolean IsReportMarketplaceAvailableYN { get; set; }
    }
}
