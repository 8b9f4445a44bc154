/*
 * Names nine bed statuses valued 1 to 9 without gaps; a field never assigned holds 0, which
 * matches none of them.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum BedStatusTypes
    {
        InService = 1,
        StatusBroken = 2,
        StatusNeedsCleaning = 3,
        StatusHealthIssue = 4,
        SharingFamily = 5,
        SharingSafetyViolence = 6,
        SharingGender = 7,
        RemovedFromService = 8,
        StatusBedBugs = 9
    }
}
