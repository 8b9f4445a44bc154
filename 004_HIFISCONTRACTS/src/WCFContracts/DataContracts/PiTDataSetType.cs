using System.Runtime.Serialization;
using System.Web;

namespace HIFIS.CONTRACTS.WCFContracts.DataContracts
{
    /// <summary>
    /// This enum is used to differentiate which dataset we want to export for PiT.
    /// </summary>
    [DataContract]
    public enum PiTDataSetType
    {
        /// <summary>
        /// Simple all new data
        /// </summary>
        [EnumMember]
        Full,

        /// <summary>
        /// Capture a week of active registry data
        /// Used for Global Count Day
        /// </summary>
        [EnumMember]
        RegistryWeek,

        /// <summary>
        /// Simple all basic data needed for Ontario PiT
        /// No ids and so forth
        /// </summary>
        [EnumMember]
        Ontario,

        /// <summary>
        /// The full (complete) data set
        /// </summary>
        [EnumMember]
        HPSI = Full,

        /// <summary>
        /// The registry week data set
        /// </summary>
        [EnumMember]
        RWD = RegistryWeek,

        /// <summary>
        /// The Ontario data set
        /// </summary>
        [EnumMember]
        Complete = Ontario
    }
}
