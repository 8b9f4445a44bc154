/*
 * Names the four reservation outcomes as 1 to 4. No member is 0, so an unset value names no
 * status.
 */
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum ReservationStatusTypes
    {
        Pending = 1,
        Canceled = 2,
        NoShow = 3,
        Arrived = 4
    }
}
