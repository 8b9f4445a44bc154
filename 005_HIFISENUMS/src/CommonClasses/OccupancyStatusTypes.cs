/*
 * Names five occupancy states valued 1 to 5.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum OccupancyStatusTypes
    {
        Available = 1,
        Secured = 2,
        OccupiedByClient = 3,
        OccupiedByOther = 4,
        TemporarilyUnavailable = 5
    }
}
