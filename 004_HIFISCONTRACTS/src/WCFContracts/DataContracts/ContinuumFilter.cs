using System.Runtime.Serialization;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// Class contains a category of Housing Continuum
    /// </summary>
    [DataContract]
    public class ContinuumFilter
    {
        /// <summary>
        /// Constructor that just sets the default values
        /// </summary>
        public ContinuumFilter()
        {
            // Same as the bool default, so a deserialized filter skips this constructor yet still
            // reads false if the flag is absent.
            ShowInactive = false;
        }

        /// <summary>
        /// A flag indicates inactive housing continuum
        /// </summary>
        [DataMember]
        public bool ShowInactive { get; set; }
    }
}
