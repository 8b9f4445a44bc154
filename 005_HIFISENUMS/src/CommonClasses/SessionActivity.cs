/*
 * Declares General = 1 as the single activity. A default value of 0 matches no named member.
 */
using System.Xml.Serialization;

namespace HIFIS.ENUMS.CommonClasses
{
    public enum SessionActivities
    {
        General = 1
    }
}
