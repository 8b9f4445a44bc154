/*
 * Extends BaseFilters with user-list criteria, mostly nullable lists of IDs plus a filter type and
 * a template flag.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    [DataContract]
    public class UsersFilter : BaseFilters
    {
        [DataMember]
        public short? UserListFilterTypeID { get; set; }

        [DataMember]
        public List<int> ServiceProvidersIDs { get; set; }

        [DataMember]
        public List<int> DefaultProvidersIDs { get; set; }

        [DataMember]
        public List<short> ReportCategoryIDs { get; set; }

        [DataMember]
        public List<short> RoleTypeIDs { get; set; }

        [DataMember]
        public bool IsTemplate { get; set; }

        /// <summary>
        /// GenderTypeIDs holds ints while the other type ID lists hold shorts, so a
        /// List&lt;short&gt; cannot be assigned to it directly.
        /// </summary>
        [DataMember]
        public List<int> GenderTypeIDs { get; set; } = null;

        [DataMember]
        public List<short> CultureIDs { get; set; } = null;
    }
}
