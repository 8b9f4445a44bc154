/*
 * Names two follow-up counts; UpcomingFollowUp differs from UpcomingFollowup only by case and
 * shares value 2.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    public enum DiversionCountTypes
    {
        PastFollowUp = 1,
        UpcomingFollowup = 2,
        UpcomingFollowUp = UpcomingFollowup
    }
}
