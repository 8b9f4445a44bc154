/*
 * Extends BaseFilters with organization, module and reason type lists and a show-all flag for
 * barred period queries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class BarredFilter : BaseFilters
    {
        [DataMember]
        public List<int> SelectedOrganizationIDs { get; set; }

        [DataMember]
        public bool ShowAll { get; set; }

        [DataMember]
        public List<short> SelectedModules { get; set; }

        /// <summary>
        /// Holds a list of reason type IDs, so several reasons can be selected at once.
        /// </summary>
        [DataMember]
        public List<short> ReasonBarredTypeID { get; set; }
    }
}
