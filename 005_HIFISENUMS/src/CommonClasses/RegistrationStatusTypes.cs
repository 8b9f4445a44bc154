/*
 * Names registration and data-agreement states as integer codes in the 34000–34014 block. No
 * member is 0, so an unset value matches none of them.
 */
using System.Xml.Serialization;

using HIFIS.ENUMS;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum RegistrationStatusTypes
    {
        PendingJoinRegApproval = 34000,
        EULA_not_Accepted = 34001,
        Unregistered = 34002,
        PendingApproval = 34003,
        DPA_Required = 34004,
        DPA_Exempt = 34005,
        DPA_Signed = 34006,
        DPA_Received = 34007,
        DPA_Verified = 34008,
        DPA_CounterSigned = 34009,
        DPA_Downloaded = 34010,
        SiteActivated = 34011,
        /// <summary>
        /// This alias and the next reuse 34002 and 34003. For those two numbers ToString may return
        /// either name.
        /// </summary>
        Unregistered_Registration = Unregistered,
        Pending_Registration_Approval = PendingApproval,
        /// <summary>
        /// Numbering resumes at 34012 after SiteActivated (34011), because the two aliases above
        /// take no new value.
        /// </summary>
        Local_Registration = 34012,
        Removed_Registration = 34013,
        Unrecognised_Instance = 34014
    }
}
