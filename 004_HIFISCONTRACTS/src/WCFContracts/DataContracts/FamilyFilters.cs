using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Class contains values that are used as a filter when getting list of Families for the FamilyFinder form. If value has no default then all possibles options will be considered for filter.
    /// </summary>
    [DataContract]
    public class FamilyFilters : BaseFilters
    {

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FamilyFilters()
        {
            
        }

        /// <summary>
        /// Determines whether search result includes inactive families and groups.
        /// </summary>
        [DataMember]
        public bool GetFullHistory { get; set; }

        /// <summary>
        /// The ID of inactivie group where Family Finder should list families from.
        /// </summary>
        [DataMember]
        public int? GroupID { get; set; }

        /// <summary>
        /// ID of the <see cref="PeopleGroup"/>.
        /// </summary>
        [DataMember]
        public int? PeopleGroupID { get; set; }

        /// <summary>
        /// ID of the person whose families are listed.
        /// </summary>
        [DataMember]
        public int? PersonID { get; set; }
    }
}
