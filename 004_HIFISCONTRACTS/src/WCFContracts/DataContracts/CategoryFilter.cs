using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Class contains a category of Housing Continuum Catetory
    /// </summary>
    [DataContract]
    public class CategoryFilter
    {
        /// <summary>
        /// Constructor that just sets the default values
        /// </summary>
        public CategoryFilter()
        {
            // Matches the bool default, so a deserialized filter, which skips this constructor,
            // also reads false when the flag is omitted.
            ShowInactive = false;
        }

        /// <summary>
        /// A flag indicates inactive housing category
        /// </summary>
        [DataMember]
        public bool ShowInactive { get; set; }
    }
}
