/*
 * Names overdue and upcoming placement events as integer codes. Three members are aliases of
 * earlier ones, so four distinct values carry seven names.
 */
using System.Xml.Serialization;
namespace HIFIS.ENUMS.CommonClasses
{
    public enum PlacementNotificationTypes
    {
        PastTargetDate =1,
        UpcomingTargetDate =2,
        PastMoveInDate =3,
        UpcomingFollowup=4,
        /// <summary>
        /// Equal to PastMoveInDate (3). ToString on 3 may give either name, so code that compares
        /// values works, but code that compares names may not.
        /// </summary>
        PastMoveDate = PastMoveInDate,
        PastPlacementDate = PastTargetDate,
        UpcomingPlacementDate = UpcomingTargetDate
     }
}
